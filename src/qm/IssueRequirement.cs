/*
 * Represents one link between an issue and a requirement, and reads, adds and removes such links
 * through comm and the QM dataset. Get looks up one side based on which id is set, checking the
 * requirement id first. Add refuses a pair that already exists. Delete removes the pair's rows and
 * reports whether the database removed exactly one.
 */
using System;
using dormetro.db;
using qm;

namespace qm
{
	public class IssueRequirement : DataItem
	{
		/// <summary>
		/// An id of -1 marks an object not yet stored; the other constructor uses 0 instead.
		/// </summary>
		public IssueRequirement()
		{
			id				= -1;
			requirementId	= 0;
			issueId			= 0;
		}

		public IssueRequirement(int reqId, int issId)
		{
			id				= 0;
			requirementId	= reqId;
			issueId			= issId;
		}

		private int		id;
		public int		IssueId 
		{ 
			get {
				return issueId;
			} 
			set {
				issueId = value;
			} 
		}
		private int		issueId;
		public int		RequirementId 
		{ 
			get {
				return requirementId;
			} 
			set {
				requirementId = value;
			} 
		}
		private int		requirementId;

		private QM ds = new QM();

		/// <summary>
		/// Returns Issue objects when the requirement id is above zero, otherwise Requirement
		/// objects when the issue id is above zero, and null when neither is positive. The arrays
		/// are created as Issue[] or Requirement[], so callers can cast the result back to those
		/// types.
		/// </summary>
		public object[] Get()
		{
			object[] results = null;

			if (requirementId > 0)
			{
				// Selects issues joined to the link table on issue id, filtered by this
				// requirement id.
				ds = comm.SelectDataSet(ds, false, new string[] {"ISSUE.*"},
					new string[] {"ISSUEREQUIREMENT", "ISSUE"},
					new string[] {"REQUIREMENTID = "}, new string[] {requirementId.ToString()},
					new string[] {" AND ISSUEREQUIREMENT.ISSUEID = ISSUE.ISSUEID"}, "ISSUE", true, true);
                
				results = new Issue[ds.ISSUE.Rows.Count];
				for (int i = 0; i < results.Length; i++)
				{
					results[i] =
						new Issue(ds.ISSUE[i].ISSUETYPEID,
						ds.ISSUE[i].CUSTOMIZEDNAME,
						ds.ISSUE[i].ISSUETITLE,
						ds.ISSUE[i].ISSUEDESC,
						ds.ISSUE[i].STEPSTOREP,
						ds.ISSUE[i].REPORTERID,
						ds.ISSUE[i].ASSIGNEDTOID,
						ds.ISSUE[i].CONFIGDESC,
						ds.ISSUE[i].STATUSID,
						ds.ISSUE[i].PRIORITYID,
						ds.ISSUE[i].SEVERITYID,
						ds.ISSUE[i].REFERENCEISSUEID,
						ds.ISSUE[i].BUILDID,
						ds.ISSUE[i].RELEASEID,
						ds.ISSUE[i].PROJID,
						ds.ISSUE[i].FREQUENCYID,
						ds.ISSUE[i].ASSIGNEDBYID,
						ds.ISSUE[i].LOCKEDBY,
						ds.ISSUE[i].VERSION,
						ds.ISSUE[i].PLATFORMID,
						ds.ISSUE[i].MODULEID,
						ds.ISSUE[i].ISSUESTATUS);
					((Issue)results[i]).IssueId = ds.ISSUE[i].ISSUEID;
					((Issue)results[i]).SetDataCmd(comm);
				}
			}
			else if (issueId > 0)
			{
				ds = comm.SelectDataSet(ds, false, new string[] {"REQUIREMENT.*"},
					new string[] {"ISSUEREQUIREMENT", "REQUIREMENT"},
					new string[] {"ISSUEID = "}, new string[] {issueId.ToString()},
					new string[] {" AND ISSUEREQUIREMENT.REQUIREMENTID = REQUIREMENT.REQUIREMENTID"}, "REQUIREMENT", true, true);
                
				results = new Requirement[ds.REQUIREMENT.Rows.Count];
				for (int i = 0; i < results.Length; i++)
				{
					results[i] = 
						new Requirement(ds.REQUIREMENT[i].REQUIREMENTTYPEID,
						ds.REQUIREMENT[i].OWNERID,
						ds.REQUIREMENT[i].CUSTOMIZEDNAME,
						ds.REQUIREMENT[i].STATUSID,
						ds.REQUIREMENT[i].PRIORITYID,
						ds.REQUIREMENT[i].REQUIREMENTDESC,
						ds.REQUIREMENT[i].PARENTID,
						ds.REQUIREMENT[i].PROJECTID,
						ds.REQUIREMENT[i].CREATIONDATE);
					((Requirement)results[i]).RequirmentId = ds.REQUIREMENT[i].REQUIREMENTID;
					((Requirement)results[i]).SetDataCmd(comm);
				}
			}

			return results;
		}

		/// <summary>
		/// Returns -1 without writing when the pair is already linked. Otherwise it adds a row with
		/// a placeholder id of 0 and returns the value from Insert.
		/// </summary>
		public int Add()
		{
			if (comm.SelectDataSet(ds, false, new string[] {"ID", "ISSUEID", "REQUIREMENTID"},
				new string[] {"ISSUEREQUIREMENT"},
				new string[] {"REQUIREMENTID = ", " AND ISSUEID = "},new string[] {requirementId.ToString(), issueId.ToString()},
				new string[] {}, "ISSUEREQUIREMENT", true, true).ISSUEREQUIREMENT.Rows.Count > 0)
			{
				return -1;
			}

			ds.ISSUEREQUIREMENT.AddISSUEREQUIREMENTRow(0, issueId, requirementId);
			id = (int)comm.Insert(ds, "ISSUEREQUIREMENT", new string[] {"ID", "ISSUEID", "REQUIREMENTID"},
				new string[] {"", "", ""}, null);

			Console.WriteLine(id);

			return id;
		}

		public bool Delete()
		{
			// Loads every link row and marks the ones matching this pair as deleted. It then asks
			// for a delete filtered by both ids and returns true only when that call reports 1.
			ds = comm.SelectDataSet(ds, false, new string[] {"ID", "REQUIREMENTID", "ISSUEID"},
				new string[] {"ISSUEREQUIREMENT"}, new string[] {},
				new string[] {}, new string[] {}, "ISSUEREQUIREMENT", true, true);
			for (int i = 0; i < ds.ISSUEREQUIREMENT.Rows.Count; i++)
			{
				if (requirementId == ds.ISSUEREQUIREMENT[i].REQUIREMENTID &&
					issueId == ds.ISSUEREQUIREMENT[i].ISSUEID)
				{
					ds.ISSUEREQUIREMENT[i].Delete();
				}
			}
			if (comm.Delete(ds, "ISSUEREQUIREMENT", new string[] {"REQUIREMENTID = ", " AND ISSUEID = "},
				new string[] {requirementId.ToString(), issueId.ToString()}, true, true) == 1)
			{
				return true;
			}
			return false;
		}
	}
}
