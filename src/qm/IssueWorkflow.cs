/*
 * Represents one workflow entry of an issue (status, filing user, assignee, date, version,
 * resolution, duration, notes) and moves such entries between objects and the ISSUEWORKFLOW table
 * through the DataCmd inherited from DataItem. SetDataCmd must be called before Get or Add, since
 * both query through it. Get loads all entries for an issue id into new objects and hands each the
 * same DataCmd. Add reloads the issue's entries, appends a row built from this object's fields,
 * inserts only the changed rows and keeps the new id.
 */
using System;

using dormetro.db;

namespace qm
{
	#region IssueWorkflow class

	public class IssueWorkflow : DataItem
	{
		private int id, issueId, issueStatus;
		private string user, assignedTo, fileDate, version, resolution, duration, notes;

		/// <summary>
		/// Typed data set shared by Get(int) and Add; each of those calls replaces it with what
		/// SelectDataSet returns.
		/// </summary>
		private QM ds = new QM();

		public IssueWorkflow() : base()
		{
			issueId = 0;
			issueStatus = -1;
			user = "";
			assignedTo = "";
			fileDate = "";
			version = "";
			resolution = "";
			duration = "";
			notes = "";
		}

		/// <summary>
		/// Leaves id at 0 and comm unset; Get fills id from the row after construction and then
		/// calls SetDataCmd.
		/// </summary>
		public IssueWorkflow(int issId, int issSt, string usr, string to, 
			string date, string ver, string res, string dur,
			string note)
		{
			issueId = issId;
			issueStatus = issSt;
			user = usr;
			assignedTo = to;
			fileDate = date;
			version = ver;
			resolution = res;
			duration = dur;
			notes = note;
		}

		#region Retrieval

		/// <summary>
		/// Filters on ISSUEID and appends ORDER BY ID, so entries come back in id order; an issue
		/// with no entries yields an empty array, not null.
		/// </summary>
		public IssueWorkflow[] Get(int issId)
		{
			IssueWorkflow[] rows = null;

			ds = comm.SelectDataSet(ds, false, 
				new string[] {"*"}, 
				new string[] {"ISSUEWORKFLOW"}, 
				new string[] {"ISSUEID = " }, 
				new string[] {issId.ToString() }, 
				new string[] { " ORDER BY ID" },
				"ISSUEWORKFLOW", true, true);

			rows = new IssueWorkflow[ds.ISSUEWORKFLOW.Rows.Count];

			for (int i = 0; i < ds.ISSUEWORKFLOW.Rows.Count; i++)
			{
				rows[i] = new IssueWorkflow(
					ds.ISSUEWORKFLOW[i].ISSUEID,
					ds.ISSUEWORKFLOW[i].ISSUESTATUS, 
					ds.ISSUEWORKFLOW[i].FILINGUSER, 
					ds.ISSUEWORKFLOW[i].ASSIGNEDTO,
					ds.ISSUEWORKFLOW[i].FILEDDATE, 
					ds.ISSUEWORKFLOW[i].VERSION,
					ds.ISSUEWORKFLOW[i].RESOLUTION,
					ds.ISSUEWORKFLOW[i].DURATION,
					ds.ISSUEWORKFLOW[i].NOTES
					);
				rows[i].id = ds.ISSUEWORKFLOW[i].ID;
				rows[i].SetDataCmd(comm);
			}
			return rows;
		}

		/// <summary>
		/// Selects the listed columns into a fresh data set rather than the shared one, and passes
		/// no ORDER BY, so row order is whatever the query returns.
		/// </summary>
		public IssueWorkflow[] Get(long issId)
		{
			IssueWorkflow[] rows = null;

			QM dataSet = comm.SelectDataSet(new QM(), false, 
				new string[] {"ID",
												"ISSUEID",
												"ISSUESTATUS",
												"FILINGUSER",
												"ASSIGNEDTO",
												"FILEDDATE",
												"VERSION",
												"RESOLUTION",
												"DURATION",
												"NOTES"}, 
				new string[] {"ISSUEWORKFLOW"}, 
				new string[] {"ISSUEWORKFLOW.ISSUEID = " }, 
				new string[] {issId.ToString() }, 
				new string[] { },
				"ISSUEWORKFLOW", true, true);

			rows = new IssueWorkflow[dataSet.ISSUEWORKFLOW.Rows.Count];

			for (int i = 0; i < dataSet.ISSUEWORKFLOW.Rows.Count; i++)
			{
				rows[i] = new IssueWorkflow(
					dataSet.ISSUEWORKFLOW[i].ISSUEID,
					dataSet.ISSUEWORKFLOW[i].ISSUESTATUS, 
					dataSet.ISSUEWORKFLOW[i].FILINGUSER, 
					dataSet.ISSUEWORKFLOW[i].ASSIGNEDTO,
					dataSet.ISSUEWORKFLOW[i].FILEDDATE, 
					dataSet.ISSUEWORKFLOW[i].VERSION,
					dataSet.ISSUEWORKFLOW[i].RESOLUTION,
					dataSet.ISSUEWORKFLOW[i].DURATION,
					dataSet.ISSUEWORKFLOW[i].NOTES
					);
				rows[i].id = dataSet.ISSUEWORKFLOW[i].ID;
				rows[i].SetDataCmd(comm);
			}
			return rows;
		}

		#endregion Retrieval


		#region Insert

		public int Add()
		{
			// Reloads the issue's rows first so the new row joins them in the same table;
			// GetChanges then passes only the added row to Insert.
			ds = comm.SelectDataSet(ds, false,
				new string[] {"*"}, 
				new string[] {"ISSUEWORKFLOW"}, 
				new string[] {"ISSUEID = "}, 
				new string[] {issueId.ToString()},
				new string[] {},
				"ISSUEWORKFLOW", true, true);

			//add new row to the data set..
			ds.ISSUEWORKFLOW.AddISSUEWORKFLOWRow(0, issueId, issueStatus, 
				user, assignedTo, fileDate, 
				version, resolution, duration, notes);

			// insert changes..
			this.id = (int)comm.Insert(
				(QM)ds.GetChanges(), "ISSUEWORKFLOW", 

				 new string[] {"ID", "ISSUEID", "ISSUESTATUS", 
							 "FILINGUSER", "ASSIGNEDTO", "FILEDDATE", "VERSION", 
							 "DURATION", "RESOLUTION", "NOTES"},

				 new string[] {"", "", "", 
							 "", "", "", "", 
							 "", "", ""},

				 null);

			// id comes from Insert's return value cast to int, not from the 0 given as the new
			// row's ID.
			return id;
		}
		
		#endregion Insert


		#region Accessors

		public int IssueId
		{
			get { return issueId; }
			set { issueId = value; }
		}

		public int IssueStatus
		{
			get { return issueStatus; }
			set { issueStatus = value; }
		}

		public String User
		{
			get { return user; }
			set { user = value; }
		}
		public string AssignedTo
		{
			get { return assignedTo; }
			set { assignedTo = value; }
		}

		public string FileDate
		{
			get { return fileDate; }
			set { fileDate = value; }
		}

		public string Version
		{
			get { return version; }
			set { version = value; }
		}

		public string Resolution
		{
			get { return resolution; }
			set { resolution = value; }
		}

		public string Duration
		{
			get { return duration; }
			set { duration = value; }
		}

		public string Notes
		{
			get { return notes; }
			set { notes = value; }
		}


		#endregion Accessors	
	}

	#endregion IssueWorkflow class
}
