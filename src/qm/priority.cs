/*
 * Wraps rows of the BTPRIORITY table as Priority objects, with lookup by key, listings, a
 * DataTable view, insert, update and a soft delete that sets ACTIVE to 0 rather than removing the
 * row. Each instance refills its own QM dataset ds on every query and runs its SQL through the
 * inherited comm. SetDataCmd passes comm on to objects built from rows, so their own Add, Delete
 * or Update calls can reach the database.
 */
using System;
using System.Data;

namespace qm
{
	public class Priority:DataItem
	{
		private int     priorityId;
		public  int     PriorityId
		{
			get
			{
				return priorityId;
			}
			set
			{
				priorityId=value;
			}

		}

		private string	priorityName;
		public  string  Name
		{
			get
			{
				return priorityName;
			}
			set
			{
				priorityName = value;
			}

		}

		private string	priorityDesc;
		public  string  Description
		{
			get
			{
				return priorityDesc;
			}
			set
			{
				priorityDesc = value;
			}

		}

		private int active;
		public  int Active
		{
			get
			{
				return active;
			}
			set{active = value;}
		}

		private QM ds = new QM();

		/// <summary>
		/// Column headers in the same order as the four columns that ViewPriority returns.
		/// </summary>
		public static string[] priorityFields = {"ID" ,"Priority Name", "Description","Active"};

		public Priority()
		{

		}

		public Priority(string name, string desc)
		{
			priorityName = name;
			priorityDesc = desc;
		}
		/// <summary>
		/// The first row is read unchecked, so id must exist.
		/// </summary>
		public Priority GetFromKey(int id)
		{
			Priority p = null;
			comm.SelectDataSet(ds,false, new string[] {"PRIORITYID","PRIORITYNAME","PRIORITYDESC","ACTIVE"},new string[] {"BTPRIORITY   "}, new string[]{" PRIORITYID =  "}, new string[]{System.Convert.ToString(id)}, new string[]{},"BTPRIORITY",true,true);
			p = new Priority(ds.BTPRIORITY[0].PRIORITYNAME, ds.BTPRIORITY[0].PRIORITYDESC);
			p.priorityId = ds.BTPRIORITY[0].PRIORITYID;
			p.active = Convert.ToInt32(ds.BTPRIORITY[0]["ACTIVE"]);
			p.SetDataCmd(comm);
			return p;
		}
		public Priority[] Get()
		{
			Priority[] pri = null;
			// The fragments and values pair up as PRIORITYID <> -1 AND ACTIVE = 1, so the row with
			// id -1 and inactive priorities are left out. ACTIVE is not selected, so each returned
			// object keeps Active at 0.
			comm.SelectDataSet(ds,false, new string[] {"PRIORITYID","PRIORITYNAME","PRIORITYDESC"},new string[] {"BTPRIORITY   "}, new string[]{" PRIORITYID <> ", " AND ACTIVE = "}, new string[]{"-1","1"}, new string[]{},"BTPRIORITY",true,true);
			pri = new Priority[ds.BTPRIORITY.Rows.Count];
			for(int i = 0 ; i < ds.BTPRIORITY.Rows.Count; i++)
			{
				pri[i] = new Priority(ds.BTPRIORITY[i].PRIORITYNAME, ds.BTPRIORITY[i].PRIORITYDESC);
				pri[i].priorityId = ds.BTPRIORITY[i].PRIORITYID;
				pri[i].SetDataCmd(comm);
			}
			return pri;
		}
		public System.Collections.ArrayList Get(int id)
		{
			System.Collections.ArrayList fields = comm.SelectArrayList(new string[] {"PriorityId","PriorityName","PriorityDesc","Active"}, new string[] { "BtPriority   " }, new string[] { "PriorityId   = " }, new string[] { "" + id });
			return fields;
		}
		public DataTable ViewPriority()
		{
			// Unlike Get, inactive rows are included, so the TEMP table lists every priority
			// except id -1.
			ds = comm.SelectDataSet(ds,false, new string[] {"BTPRIORITY.PRIORITYID","BTPRIORITY.PRIORITYNAME","BTPRIORITY.PRIORITYDESC","BTPRIORITY.ACTIVE"},new string[] {"BTPRIORITY  "}, new string[]{"BTPRIORITY.PRIORITYID <> "}, new string[]{"-1"}, new string[]{}, "TEMP",true, true);
			return ds.Tables["TEMP"];
		}

		public int Add()
		{

			// Inserts only when no active priority has this name, and a null name is compared as
			// an empty string. Example: with an active "High" already stored, Add on a new "High"
			// returns -1 and inserts nothing.
			if(comm.SelectDataSet(ds, false,new string[] {"*"},new string[] {"BTPRIORITY"}, new string[]{" PRIORITYNAME =  "," AND ACTIVE   =  "}, new string[]{priorityName??string.Empty, "1"}, new string[]{}, "BTPRIORITY" , true, true).BTPRIORITY.Rows.Count == 0)
			{
				ds.BTPRIORITY.AddBTPRIORITYRow(0,priorityName,priorityDesc,1);
				// Both the added row and the value list carry id 0; priorityId is then set from
				// what Insert returns, cast to int.
				priorityId = (int)comm.Insert (ds, "BTPRIORITY", new string[] {"PRIORITYID","PRIORITYNAME","PRIORITYDESC","ACTIVE"},new string[] {Convert.ToString(0), priorityName??string.Empty, priorityDesc??string.Empty , "1" }, null);
				return priorityId;
			}
			else
			{
				return -1;
			}
		}
		public bool Delete()
		{
			ds =  comm.SelectDataSet(ds, false,new string[] {"*"},new string[] {"BTPRIORITY"}, new string[]{" ACTIVE   =  "}, new string[]{"1"}, new string[]{}, "BTPRIORITY", true, true);
			// Only active rows were loaded, so this priority must be active, or FindByPRIORITYID
			// finds no row and indexing it throws. The method returns true only when Update
			// returns 1.
			ds.BTPRIORITY.FindByPRIORITYID(priorityId)["Active"] = 0;
			if(comm.Update (ds, "BTPRIORITY",new string[] { "ACTIVE"},new string[] { "0"}, new string[] {" PRIORITYID = "}, new string[] { priorityId + string.Empty},true, true) == 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public bool Update(string name, string desc, int active)
		{
			// Loads the whole table, active or not, so any priority can be edited. It changes the
			// row for priorityId in ds before Update is called and returns true only when Update
			// returns 1.
			ds =  comm.SelectDataSet(ds, false, new string[] {"*"},new string[] {"BTPRIORITY"}, new string[]{}, new string[]{}, new string[]{}, "BTPRIORITY", true, true);
			System.Data.DataRow dr = ds.BTPRIORITY.FindByPRIORITYID(priorityId);
			dr.BeginEdit();
			dr["PRIORITYNAME"] = name;
			dr["PRIORITYDESC"] = desc;
			dr["ACTIVE"] = active;
			dr.EndEdit();

			if(comm.Update (ds, "BTPRIORITY", new string[] {"PRIORITYNAME","PRIORITYDESC", "ACTIVE"},new string[] {string.Empty,string.Empty, string.Empty}, new string[] {"PRIORITYID = "}, new string[] {priorityId.ToString()},true, true) == 1)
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
			return priorityName;
		}
	}
}
