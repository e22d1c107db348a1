/*
 * Wraps one row of the FREQUENCY table as an object and reads or writes that table through comm, a
 * member inherited from DataItem, using this instance's own QM data set in ds as the buffer for
 * each call. GetFromKey and Get build new Frequency objects from the selected rows and pass this
 * instance's comm to each through SetDataCmd before returning them. Add, Delete and Update all act
 * on frequencyId, which GetFromKey, Get or a successful Add fills in, so an object built with only
 * a name and description has id 0 until Add succeeds.
 */
using System;
using System.Data;

namespace qm
{
	/// <summary>
	/// One entry of the issue frequency lookup list kept in FREQUENCY. Deactivated entries stay in
	/// the table with ACTIVE 0.
	/// </summary>
	public class Frequency:DataItem
	{
		private int     frequencyId;
		public  int     FrequencyId
		{
			get
			{
				return frequencyId;
			}
			set
			{
				frequencyId=value;
			}

		}

		private string	frequencyName;
		public  string  Name
		{
			get
			{
				return frequencyName;
			}
			set
			{
				frequencyName = value;
			}

		}

		private string	frequencyDesc;
		public  string  Description
		{
			get
			{
				return frequencyDesc;
			}
			set
			{
				frequencyDesc = value;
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

		/// <summary>
		/// Each method loads FREQUENCY rows into this set through comm and then reads or edits them
		/// here; every instance has its own set.
		/// </summary>
		private QM ds = new QM();

		public Frequency()
		{

		}

		public Frequency(string name, string desc)
		{
			frequencyName = name;
			frequencyDesc = desc;
		}
		/// <summary>
		/// The first row is read unchecked, so id must exist.
		/// </summary>
		public Frequency GetFromKey(int id)
		{
			Frequency f = null;
			comm.SelectDataSet(ds,false, new string[] {"FREQUENCYID","FREQUENCYNAME","FREQUENCYDESC","ACTIVE"},new string[] {"FREQUENCY   "}, new string[]{" FREQUENCYID =  "}, new string[]{System.Convert.ToString(id)}, new string[]{},"FREQUENCY",true,true);
			f = new Frequency(ds.FREQUENCY[0].FREQUENCYNAME, ds.FREQUENCY[0].FREQUENCYDESC);
			f.frequencyId = ds.FREQUENCY[0].FREQUENCYID;
			f.active = ds.FREQUENCY[0].ACTIVE;
			f.SetDataCmd(comm);
			return f;
		}
		public Frequency[] Get()
		{
			Frequency[] fr = null;
			// Rows with FREQUENCYID -1 and inactive rows are left out, and no match gives an empty
			// array, not null. Active is not read, so it is not set on the returned items.
			comm.SelectDataSet(ds,false, new string[] {"FREQUENCYID","FREQUENCYNAME","FREQUENCYDESC"},new string[] {"FREQUENCY   "}, new string[]{" FREQUENCYID <> ", " AND ACTIVE = "}, new string[]{"-1","1"}, new string[]{},"FREQUENCY",true,true);
			fr = new Frequency[ds.FREQUENCY.Rows.Count];
			for(int i = 0 ; i < ds.FREQUENCY.Rows.Count; i++)
			{
				fr[i] = new Frequency(ds.FREQUENCY[i].FREQUENCYNAME, ds.FREQUENCY[i].FREQUENCYDESC);
				fr[i].frequencyId = ds.FREQUENCY[i].FREQUENCYID;
				fr[i].SetDataCmd(comm);
			}
			return fr;
		}

		public int Add()
		{
			// Only active entries count as duplicates, so a deactivated name can be added again as
			// a new row. Returns the id from Insert, or -1 for a duplicate.
			if(comm.SelectDataSet(ds, false,new string[] {"*"},new string[] {"FREQUENCY"}, new string[]{" FREQUENCYNAME =  "," AND ACTIVE   =  "}, new string[]{frequencyName??string.Empty, "1"}, new string[]{}, "FREQUENCY" , true, true).FREQUENCY.Rows.Count == 0)
			{
				ds.FREQUENCY.AddFREQUENCYRow(0,frequencyName,frequencyDesc,1);
				// A null name or description is sent as an empty string. The local row added just
				// before carries id 0, and the id kept is Insert's return value cast to int.
				frequencyId = (int)comm.Insert (ds, "FREQUENCY", new string[] {"FREQUENCYID","FREQUENCYNAME","FREQUENCYDESC","ACTIVE"},new string[] {Convert.ToString(0), frequencyName??string.Empty, frequencyDesc??string.Empty , "1" }, null);
				return frequencyId;
			}
			else
			{
				return -1;
			}
		}
		public bool Delete()
		{
			// Only active rows are loaded, so the row lookup finds this entry only while it is
			// still active.
			ds =  comm.SelectDataSet(ds, false,new string[] {"*"},new string[] {"FREQUENCY"}, new string[]{" ACTIVE   =  "}, new string[]{"1"}, new string[]{}, "FREQUENCY", true, true);
			ds.FREQUENCY.FindByFREQUENCYID(frequencyId)["Active"] = 0;
			// true only when comm.Update reports exactly one row; any other count gives false.
			if(comm.Update (ds, "FREQUENCY",new string[] { "ACTIVE"},new string[] { "0"}, new string[] {" FREQUENCYID = "}, new string[] { frequencyId + string.Empty},true, true) == 1)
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
			// No filter here, unlike Delete, so an inactive entry is found too, and passing active
			// 1 sets it back to active.
			ds =  comm.SelectDataSet(ds, false, new string[] {"*"},new string[] {"FREQUENCY"}, new string[]{}, new string[]{}, new string[]{}, "FREQUENCY", true, true);
			System.Data.DataRow dr = ds.FREQUENCY.FindByFREQUENCYID(frequencyId);
			dr.BeginEdit();
			dr["FREQUENCYNAME"] = name;
			dr["FREQUENCYDESC"] = desc;
			dr["ACTIVE"] = active;
			dr.EndEdit();

			if(comm.Update (ds, "FREQUENCY", new string[] {"FREQUENCYNAME","FREQUENCYDESC", "ACTIVE"},new string[] {string.Empty,string.Empty, string.Empty}, new string[] {"FREQUENCYID = "}, new string[] {frequencyId.ToString()},true, true) == 1)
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
			return frequencyName;
		}
	}
}
