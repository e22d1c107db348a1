/*
 * Keeps the PROJECTUSER table that links projects to user ids, running its queries through comm.
 * Get fills the QM data set with one project's rows and returns their USERID values in row order,
 * Update replaces a project's whole user list, and Delete removes every row for a project.
 */
using System.Data.SQLite;
using System.Web.Configuration;
using dormetro.db;

namespace qm
{
	public class ProjectUser : DataItem
	{
		private int projectId;
		private int userId;
		private QM ds = new QM();

		public ProjectUser()
		{
			projectId = 0;
			userId = 0;
		}

		public ProjectUser(int projId, int uId)
		{
			projectId = projId;
			userId = uId;
		}

		public int ProjectId { get {return projectId; } set {projectId = value;} }
		public int UserId { get {return userId; } set {userId = value;} }

		public int[] Get(int projId)
		{
			comm.SelectDataSet(ds,
								false,
								new string[] {"PROJECTID", "USERID" },
								new string[] {"PROJECTUSER"},
								new string[] {"PROJECTID = "},
								new string[] { projId.ToString() },
								new string[] { },
								"PROJECTUSER",
								true, 
								true);
			int[] uids = new int[ds.PROJECTUSER.Rows.Count];
			for (int i=0; i<uids.Length; i++)
			{
				uids[i] = ds.PROJECTUSER[i].USERID;
			}
			return (uids);
		}

		public bool Update(int projId, int[] users)
		{
			// Old rows are deleted first, so the inserts below form the full new list. Only the
			// insert results are tested: a negative count returns false and keeps the rows
			// inserted before it.
			string query = "DELETE FROM PROJECTUSER WHERE PROJECTID = " + projId;
			comm.ExecuteNonQuery(query);

			string t = "INSERT INTO PROJECTUSER (PROJECTID, USERID) VALUES ( {0}, {1} )";
			for (int i=0; i<users.Length; i++)
			{
				string q = string.Format(t, projId, users[i]);
				if (comm.ExecuteNonQuery(q) < 0)
				{
					return (false);
				}
			}

			return (true);
		}

		public bool Delete(int projId)
		{
			string query = "DELETE FROM PROJECTUSER WHERE PROJECTID = " + projId;
			if (comm.ExecuteNonQuery(query) < 0)
			{
				return (false);
			}

			return (true);
		}
	}
}
