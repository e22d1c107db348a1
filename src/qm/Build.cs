using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;

namespace qm
{
	/// <summary>
	/// Create and manipulate the Build object. 
	/// <para>
	/// <strong>See also:</strong> <see address="Entity.cs"/>, <see address="qm.Release.cs"/>
	/// for other related classes
	/// </para>
	/// </summary>
	public class Build : DataItem
	{
		private int buildId;
		private int releaseId;
		private int projId;
		private int active;
		
		private string buildName;
		private string buildDesc;

		/// <summary>
		/// Every query refills this one shared dataset, so results from an earlier call can be
		/// overwritten.
		/// </summary>
		private QM ds = new QM();

		public static string[] buildFields = new string[] {"ID","Build Name","Description","Release","Project","Active"};

		/// <summary>
		/// Create an empty Build object
		/// </summary>
		public Build()
		{
			releaseId = 0;
			projId = 0;
			buildName = "";
			buildDesc = "";
		}
		/// <summary>
		/// Create an Build object with given release id, project id, name and description
		/// </summary>
		/// <param name="relId">release id</param>
		/// <param name="pId">project id</param>
		/// <param name="name">build name</param>
		/// <param name="desc">build description</param>
		public Build(int relId, int pId, string name, string desc)
		{
			releaseId = relId;
			projId = pId;
			buildName = name;
			buildDesc = desc;
		}

		/// <summary>
		/// Returns a build given the build id
		/// </summary>
		/// <param name="buildId">build id</param>
		/// <returns>build with given id</returns>
		public Build GetFromKey(int buildId)
		{
			Build build = null;
			// Throws IndexOutOfRange when no build has this id.
			comm.SelectDataSet(ds, false, new string[] {"BuildId","ReleaseId","ProjId","BuildName","BuildDesc","Active"},
				new string[] {"BUILD   "}, new string[] {"BUILDID =  "}, new string[]{Convert.ToString(buildId)}, new string[]{}, "BUILD", true, true);
			build = new Build(ds.BUILD[0].RELEASEID, ds.BUILD[0].PROJID,
				ds.BUILD[0].BUILDNAME, ds.BUILD[0].BUILDDESC);
			build.active = ds.BUILD[0].ACTIVE;
			build.buildId = ds.BUILD[0].BUILDID;
			build.SetDataCmd(comm);
			return	build;
		}
		/// <summary>
		/// Returns all builds present in the database
		/// </summary>
		/// <returns>an array of builds</returns>
		public Build[] GetAll()
		{
			Build[] builds = null;
			// A BuildId of -1 is excluded throughout, so that row is treated as a reserved entry
			// and never listed.
			comm.SelectDataSet(ds, false, new string[] {"BuildId","ReleaseId","ProjId","BuildName","BuildDesc"},
				new string[] {"BUILD   "}, new string[] {"BuildId <> "}, new string[]{"-1"}, new string[]{}, "BUILD", true, true);
			// Populate the array with builds
			builds = new Build[ds.BUILD.Rows.Count];
			for(int i = 0; i< ds.BUILD.Rows.Count; i++)		
			{
				builds[i] = new Build(ds.BUILD[i].RELEASEID, ds.BUILD[i].PROJID,
					ds.BUILD[i].BUILDNAME, ds.BUILD[i].BUILDDESC);
				builds[i].buildId = ds.BUILD[i].BUILDID;
				builds[i].SetDataCmd(comm);
			}	
			return builds;
		}
		/// <summary>
		/// Returns all active builds present in the database
		/// </summary>
		/// <returns>an array of active builds</returns>
		public Build[] Get()
		{
			Build[] builds = null;
			// Active is filtered but not selected, so the returned objects report Active as 0.
			comm.SelectDataSet(ds, false, new string[] {"BuildId","ReleaseId","ProjId","BuildName","BuildDesc"},
				new string[] {"BUILD   "}, new string[]{" ACTIVE =  "}, new string[]{"1"}, new string[]{}, "BUILD", true, true);
			// Populate the array with builds
			builds = new Build[ds.BUILD.Rows.Count];
			for(int i = 0; i< ds.BUILD.Rows.Count; i++)		
			{
				builds[i] = new Build(ds.BUILD[i].RELEASEID, ds.BUILD[i].PROJID,
					ds.BUILD[i].BUILDNAME, ds.BUILD[i].BUILDDESC);
				builds[i].buildId = ds.BUILD[i].BUILDID;
				builds[i].SetDataCmd(comm);
			}	
			return builds;
		}
		/// <summary>
		/// Returns the builds with the given id, active or not
		/// </summary>
		/// <param name="temp">not used</param>
		/// <param name="buildId">build id</param>
		/// <returns>an array of builds based on the input paramters</returns>
		public Build[] Get(bool temp, int buildId)
		{
			Build[] builds = null;

			comm.SelectDataSet(ds, false, new string[] {"BuildId","ReleaseId","ProjId","BuildName","BuildDesc","Active"},
				new string[] {"BUILD   "}, new string[] {"BUILDID =  "}, new string[]{buildId + ""}, new string[]{}, "BUILD", true, true);
			// Populate the array with builds
			builds = new Build[ds.BUILD.Rows.Count];
			for(int i = 0; i< ds.BUILD.Rows.Count; i++)		
			{
				builds[i] = new Build(ds.BUILD[i].RELEASEID, ds.BUILD[i].PROJID,
					ds.BUILD[i].BUILDNAME, ds.BUILD[i].BUILDDESC);
				builds[i].active = ds.BUILD[i].ACTIVE;
				builds[i].buildId = ds.BUILD[i].BUILDID;
				builds[i].SetDataCmd(comm);
			}	
			return builds;
		}
		/// <summary>
		/// Returns all active builds based on the release and project ids
		/// </summary>
		/// <param name="releaseId">release id</param>
		/// <param name="projID">project id</param>
		/// <returns>an array of builds based on the input parameters</returns>
		public Build[] Get(int releaseId, long projID)
		{
			Build[] builds = null;

			comm.SelectDataSet(ds, false, new string[] {"BuildId","ReleaseId","ProjId","BuildName","BuildDesc"},
				new string[] {"BUILD   "}, new string[] {"RELEASEID =  ", " AND PROJID =  ", 
				" AND ACTIVE  =  "}, new string[]{releaseId + "", projID + "", "1"}, new string[]{}, "BUILD", true, true);
			// Populate the array with builds
			builds = new Build[ds.BUILD.Rows.Count];
			for(int i = 0; i< ds.BUILD.Rows.Count; i++)		
			{
				builds[i] = new Build(ds.BUILD[i].RELEASEID, ds.BUILD[i].PROJID,
					ds.BUILD[i].BUILDNAME, ds.BUILD[i].BUILDDESC);
				builds[i].buildId = ds.BUILD[i].BUILDID;
				builds[i].SetDataCmd(comm);
			}	
			return builds;
		}
		/// <summary>
		/// Returns all active builds based on a release id
		/// </summary>
		/// <param name="releaseId">release id</param>
		/// <returns>an array of builds based on the input id</returns>
		public Build[] Get(int releaseId)
		{
			Build[] builds = null;

			comm.SelectDataSet(ds, false, new string[] {"BuildId","ReleaseId","ProjId","BuildName","BuildDesc"},
				new string[] {"BUILD   "}, new string[] {"ReleaseId    = ", 
				" AND ACTIVE =  "}, new string[]{releaseId + "", "1"}, new string[]{}, "BUILD", true, true);
			// Populate the array with builds
			builds = new Build[ds.BUILD.Rows.Count];
			for(int i = 0; i< ds.BUILD.Rows.Count; i++)		
			{
				builds[i] = new Build(ds.BUILD[i].RELEASEID, ds.BUILD[i].PROJID,
					ds.BUILD[i].BUILDNAME, ds.BUILD[i].BUILDDESC);
				builds[i].buildId = ds.BUILD[i].BUILDID;
				builds[i].SetDataCmd(comm);
			}	
			return builds;
		}
		/// <summary>
		/// Returns an array of active builds, based on a project id value
		/// </summary>
		/// <param name="projId">project id value</param>
		/// <returns>array of active builds based on the project id value</returns>
		public Build[] Get(long projId)
		{
			Build[] builds = null;

			comm.SelectDataSet(ds, false, new string[] {"BuildId","ReleaseId","ProjId","BuildName","BuildDesc"},
				new string[] {"BUILD   "}, new string[] {"ProjId    = ", 
				" AND ACTIVE =  ", " AND BuildId <> "}, new string[]{projId + "", "1", "-1"}, new string[]{}, "BUILD", true, true);
			// Populate the array with builds
			builds = new Build[ds.BUILD.Rows.Count];
			for(int i = 0; i< ds.BUILD.Rows.Count; i++)		
			{
				builds[i] = new Build(ds.BUILD[i].RELEASEID, ds.BUILD[i].PROJID,ds.BUILD[i].BUILDNAME, 
					ds.BUILD[i].BUILDDESC);
				builds[i].buildId = ds.BUILD[i].BUILDID;
				builds[i].SetDataCmd(comm);
			}	
			return builds;
		}
		/// <summary>
		/// Returns an arraylist of builds that satisfy the given criteria
		/// </summary>
		/// <param name="buildId">build id value</param>
		/// <param name="temp">not used</param>
		/// <returns>an array of builds based on the input parameters</returns>
		public ArrayList Get(int buildId, bool temp)
		{
			return comm.SelectArrayList( new string[] {
													  "BuildId","ReleaseId","ProjId","BuildName","BuildDesc", "Active" } ,
				new string[] { "Build" },
				new string[] { 
								 "BuildId    = " },
				new string[] { buildId+"" } ,
				0 );
		}

		/// <summary>
		/// Views a list of all builds
		/// </summary>
		/// <returns>data table of build fields</returns>
		public DataTable ViewBuild()
		{
			// Builds are joined to their release and project, so a build whose release or project
			// is missing drops out of the view.
			ds = comm.SelectDataSet(ds, false, new string[] {"BUILD.BUILDID", "BUILD.BUILDNAME", "BUILD.BUILDDESC",
													 "RELEASE.RELEASENAME", "PROJECT.PROJNAME", "BUILD.ACTIVE"},
				new string[] { "PROJECT", "RELEASE", "BUILD   " },
				new string[] { "BUILD.BUILDID <> " },
				new string[] {"-1"},
				new string[] { " AND RELEASE.RELEASEID = BUILD.RELEASEID ", 
								 " AND RELEASE.PROJID = PROJECT.PROJID " } ,
				"TEMP", true, true );
			DataTable temp = ds.Tables["TEMP"];

			return temp;
		}

		/// <summary>
		/// Add this build to the database
		/// </summary>
		/// <returns>
		/// -1 if build with the same name already exists
		/// build id if successful
		/// </returns>
		public int Add()
		{
			// Check if this name already exists. If so return -1
			DataSet dt = comm.SelectDataSet( ds, false, new string[] {"*"},
				new string[] { "BUILD  " },
				new string[] { "BUILDNAME = ", " AND RELEASEID =  ", 
								 " AND PROJID =  ", " AND ACTIVE  =  " },
				new string[] { buildName, releaseId+"", projId+"", "1" } ,
				new string[] { },
				"RELEASE", true, true );
			if (dt.Tables["RELEASE"].Rows.Count > 0)
			{
				return -1;	// Already exists	
			}

			// 0 stands in as the id until the insert returns the generated key; new builds always
			// start active.
			ds.BUILD.AddBUILDRow(0,releaseId,projId,buildName,buildDesc,1);
			this.buildId = (int) comm.Insert(ds.GetChanges(), "BUILD",
				new string[] {"BUILDID", "RELEASEID", "PROJID", "BUILDNAME", "BUILDDESC", "ACTIVE"},
				new string[] { },null);
			return buildId;
		}

		/// <summary>
		/// Deletes this build from the database. Marks it as inactive
		/// </summary>
		/// <returns>true if successful, false otherwise</returns>
		/// <seealso cref="qm.Build.ViewBuild()"/>
		public bool Delete()
		{
			// Deleting is a soft delete: the row stays and only ACTIVE becomes 0, so history that
			// points to the build still resolves.
			ds = comm.SelectDataSet(ds, false, new string[] {"*"}, 
				new string[] {"BUILD   "}, new string[] {"BUILDID   = "}, 
				new string[]{buildId+""}, new string[]{}, "BUILD", true, true);

			// FindByBUILDID returns null when the id is missing, and indexing it then throws.
			ds.BUILD.FindByBUILDID(buildId)["ACTIVE"] = 0;

			if (comm.Update(ds, "BUILD",
				new string[] {"ACTIVE"}, 
				new string[] {""}, 
				new string[] {"BUILDID = "},
				new string[] {buildId+""}, true, true) > 0) 
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Updates this build and refreshes the local data
		/// </summary>
		/// <param name="rId">release id</param>
		/// <param name="pId">project id</param>
		/// <param name="name">build name</param>
		/// <param name="desc">build description</param>
		/// <param name="active">active or not</param>
		/// <returns>true if exactly one build was updated, false otherwise</returns>
		public bool Update(int rId, int pId, string name, string desc, int active)
		{
			// Loads the whole BUILD table so the row can be found by key; this cost grows with the
			// number of builds.
			comm.SelectDataSet(ds, false, new string[] {"*"}, 
				new string[] {"BUILD   "}, new string[] {}, new string[]{}, 
				new string[]{}, "BUILD", true, true);

			DataRow row = ds.BUILD.FindByBUILDID(buildId);
			row.BeginEdit();
			row["RELEASEID"] = rId;
			row["PROJID"] = pId;
			row["BUILDNAME"] = name;
			row["BUILDDESC"] = desc;
			row["ACTIVE"] = active;
			row.EndEdit();

			// Only changed rows are sent. If every value equals the stored one, GetChanges returns
			// null, which the update has to cope with.
			if (comm.Update((QM)ds.GetChanges(),"BUILD", 
				new string[] {"RELEASEID", "PROJID", "BUILDNAME", "BUILDDESC", "ACTIVE"},
				new string[] {"", "", "", "", ""},new string[]{"BUILDID = "}, 
				new string[]{buildId.ToString()}, true, true) == 1)
			{
				return true;
			}
			else 
			{
				return false;
			}
		}

		public override string ToString()
		{
			return buildName;
		}
		public int BuildId
		{
			get { return buildId; }
			set { buildId = value; }
		}
		public int ReleaseId
		{
			get { return releaseId; }
			set { releaseId = value; }
		}
		public int ProjectId
		{
			get { return projId; }
			set { projId = value; }
		}
		public string BuildName
		{
			get { return buildName; }
			set { buildName = value; }
		}
		public string BuildDesc
		{
			get { return buildDesc; }
			set { buildDesc = value; }
		}
		public int Active
		{
			get { return active; }
			set { active = value; }
		}
	}
}
