/*
 * Reads and writes rows of the STATUS table through comm, the data command inherited from
 * DataItem. Each instance keeps its own QM dataset in ds. Lookups fill ds and build new Status
 * objects that share comm through SetDataCmd, so those objects can later call Delete or Update.
 * Writes reload ds, edit a row in memory, then push it through comm. Delete only clears the ACTIVE
 * flag.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using qm.db;

namespace qm
{
	public class Status:DataItem
	{
		/// <summary>
		/// Column captions in the same order as the four columns ViewStatus selects: id, name,
		/// description and active flag.
		/// </summary>
		public static string[] statusFields = {"ID", "Status Name", "Description", "Active"}; 
		
		/// <summary>
		/// Members take the implicit values 0 to 7 in declaration order, so COMMENT is 0 and CLOSED
		/// is 7.
		/// </summary>
		public enum Id {COMMENT, UNCONFIRMED, NEW, ASSIGNED, REOPENED, FIXED, VERIFIED, CLOSED};
		
		private int statusId;
		private string statusName;
		private string statusDesc;
		private int active;
		
		/// <summary>
		/// Dataset reused by every method of this instance; ViewStatus, Delete and Update replace
		/// it with whatever SelectDataSet returns.
		/// </summary>
		QM ds = new QM();

		public Status()
		{		
		}

		public Status(string name, string desc)
		{
			statusName = name;
			statusDesc = desc;		
		}
		
		/// <summary>
		/// Loads the row with this id and builds a new Status from the first STATUS row, copying
		/// its id and active flag; the instance it is called on only supplies ds and comm.
		/// </summary>
		public Status GetFromKey(int id)
		{
			Status s = null;
			comm.SelectDataSet(ds, false, new String[4]{"STATUSID", "STATUSNAME", "STATUSDESC", "ACTIVE"},
												new String[1]{"Status   "},
												new String[1]{" StatusID =  "},
												new String[1]{Convert.ToString(id)},
												new String[0],
												"Status", true, true);

			s = new Status(ds.STATUS[0].STATUSNAME, ds.STATUS[0].STATUSDESC);
			s.SetDataCmd(comm);			
			s.active = ds.STATUS[0].ACTIVE;
			s.statusId = ds.STATUS[0].STATUSID;
			return s;
		}

		/// <summary>
		/// Returns the id of the first row whose name equals name, or -1 when no row matches.
		/// </summary>
		public int GetFromName(string name)
		{
			comm.SelectDataSet(ds, false, new String[1]{"STATUSID"},
												new String[1]{"STATUS   "},
												new String[1]{" STATUSNAME =  "},
												new String[1]{name},
												new String[0],
												"Status", true, true);
			if(ds.STATUS.Count > 0)
				return ds.STATUS[0].STATUSID;
			return -1;
		}

		/// <summary>
		/// Loads every row except id -1 and copies only id, name and description, so Active stays 0
		/// on the returned objects.
		/// </summary>
		public Status[] Get()
		{
			Status[] status = null;
			comm.SelectDataSet(ds, false, new String[3]{"STATUSID", "STATUSNAME", "STATUSDESC"},
												new String[1]{"STATUS   "},
												new String[1]{" STATUSID <> "},
												new String[1]{"-1"},
												new String[0],
												"STATUS", true, true);			
			status = new Status[ds.STATUS.Rows.Count];			
			for(int i = 0; i < ds.STATUS.Rows.Count; i++)
			{
				status[i] = new Status(ds.STATUS[i].STATUSNAME, ds.STATUS[i].STATUSDESC);
				status[i].statusId = ds.STATUS[i].STATUSID;
				status[i].SetDataCmd(comm);
			}
			return status;
		}

		public ArrayList Get(int id)
		{
			ArrayList values = comm.SelectArrayList(
									new String[4]{"StatusId", "StatusName", "StatusDesc", "Active"},
									new String[1]{"Status   "},
									new String[1]{"StatusId   = "},
									new String[1]{string.Concat(id)},
									0); 
			return values;
		}
		
		public DataTable ViewStatus()
		{
			ds = comm.SelectDataSet(ds, false, 
											new String[4]{"STATUS.STATUSID", "STATUS.STATUSNAME", "STATUS.STATUSDESC", "STATUS.ACTIVE"},
											new String[1]{"STATUS"},
											new String[1]{"STATUS.STATUSID <> "},
										new String[1]{"-1"},
											new String[0],
											"TEMP", true, true);
		 	return ds.Tables["TEMP"];
		}
		
		/// <summary>
		/// Returns -1 if an active status already has this name; otherwise stages a row with id 0
		/// and active 1 and keeps the id that Insert returns. For example, adding "NEW" while an
		/// active "NEW" exists returns -1 and leaves statusId unchanged.
		/// </summary>
		public int Add()
		{
			DataSet tempData = comm.SelectDataSet(ds, false, new String[1]{"*"},
													new String[1]{"STATUS"},
													new String[2]{"STATUSNAME = ", " AND ACTIVE   =  "},
													new String[2]{statusName, "1"},
													new String[0],
													"STATUS", true, true);
			if(tempData.Tables["STATUS"].Rows.Count == 0)
			{
				ds.STATUS.AddSTATUSRow(0, statusName, statusDesc, 1);
				statusId = (int)comm.Insert(ds, "STATUS",
											new String[4]{"STATUSID", "STATUSNAME", "STATUSDESC", "ACTIVE"},
											 new String[4]{string.Concat(0), statusName??"", statusDesc??"", "1"},
					 						null);
				return statusId;
			}	
			else
				return -1;
		}
		
		/// <summary>
		/// Needs statusId set first, by a lookup, by Add or by the StatusId setter. Returns true
		/// only when Update reports exactly 1.
		/// </summary>
		public bool Delete()
		{
			ds = comm.SelectDataSet(ds, false, new String[1]{"*"},
												new String[1]{"STATUS"},
												new String[0],
												new String[0],
												new String[0],
												"STATUS", true, true);
			ds.STATUS.FindBySTATUSID(statusId)["Active"] = 0;
			if (comm.Update(ds, "STATUS", 
								new String[1]{"ACTIVE"}, 
								new String[1]{"0"},
								new String[1]{" STATUSID = "}, 
								new String[1]{string.Concat(statusId)}, true, true) == 1)
				return true;
			else
				return false;
		}
		
		/// <summary>
		/// Edits the row for statusId between BeginEdit and EndEdit before the update. The object's
		/// own fields are not changed.
		/// </summary>
		public bool Update(string name, string desc, int active)
		{
			ds = comm.SelectDataSet(ds, false, new String[1]{"*"},
												new String[1]{"STATUS"},
												new String[0],
												new String[0],
												new String[0],
												"STATUS", true, true);
			DataRow row = ds.STATUS.FindBySTATUSID(statusId); // FIND ROW
			row.BeginEdit();
			row["STATUSNAME"] = name;
			row["STATUSDESC"] = desc;
			row["ACTIVE"] = active;
			row.EndEdit();
			
			if (comm.Update(ds, "STATUS", 
								new String[3]{"STATUSNAME", "STATUSDESC", "ACTIVE"}, 
								new String[3]{"", "", ""}, 
								new String[1]{"STATUSID = "}, 
								new String[1]{statusId.ToString()}, true, true) == 1)
				return true;
			else
				return false;
		}
		
		public override string ToString()
		{
			return statusName;
		}

		public int StatusId
		{
			get{return statusId;}
			set{statusId = value;}
		}

		public string Name
		{
			get{return statusName;}
			set{statusName = value;}
		}

		public string Description
		{
			get{return statusDesc;}
			set{statusDesc = value;}
		}

		public int Active
		{
			get{return active;}
			set{active = value;}
		}
	}
}
