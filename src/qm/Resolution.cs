/*
 * Maps the RESOLUTION table to Resolution objects. It supports lookups by id, by name, all rows or
 * only active ones, and adding, renaming and deleting a row. Every method runs its query through
 * comm into the per-object QM dataset ds, then reads or changes the typed RESOLUTION rows there.
 * Objects built from rows receive the same comm through SetDataCmd so they can run their own
 * queries. Before Edit or Delete, an object must carry the id of an existing active row, set by a
 * loader or through ResolutionId.
 */
using System;
using System.Data;
using System.Data.SQLite;

using dormetro.db;

namespace qm
{
	public class Resolution : DataItem
	{
		public enum Id
		{
			FIXED = 1,
			NOT_REPRODUCIBLE = 2,
			INVALID = 3,
			DUPLICATE = 4,
			POSTPONE = 5
		};

		private int resolutionId;
		private string resolutionName;
		private string resoltuionDesc;

		QM ds = new QM ();
		
		public Resolution()
		{
			resolutionName = "";
			resoltuionDesc = "";
		}
		public Resolution( string name, string desc)
		{
			resolutionName = name;
			resoltuionDesc = desc;
		}

		/// <summary>
		/// Expects an active row with this id. The query matches on both id and ACTIVE = 1, and row
		/// 0 of the result is read without a count check, so an empty result throws.
		/// </summary>
		public Resolution GetFromKey (int id)
		{
			Resolution auth = null;
			ds = comm.SelectDataSet (ds, false, new String[]{"*"}, 
				new String[]{"RESOLUTION"}, new String[]{"RESOLUTIONID = ", "AND ACTIVE = "}, 
				new String[]{Convert.ToString (id), "1"}, new String[0], "RESOLUTION", true, true);
			auth = new Resolution (ds.RESOLUTION [0].RESOLUTIONNAME, 
				ds.RESOLUTION [0].RESOLUTIONDESC);
			auth.resolutionId = ds.RESOLUTION [0].RESOLUTIONID;
			auth.SetDataCmd (comm);
			return auth;
		}

		/// <summary>
		/// Matches on name alone, active or not, and returns the id of the first matching row, or
		/// -1 when none is found.
		/// </summary>
		public int GetFromName (String name)
		{
			comm.SelectDataSet (ds, false, new String[]{"RESOLUTIONID"}, new String[]{"RESOLUTION   "}, 
				new String[]{" RESOLUTIONNAME =  "}, new String[]{name}, new String[0], "RESOLUTION", true, true);

			if (ds.RESOLUTION.Count > 0)
				return ds.RESOLUTION [0].RESOLUTIONID;
			return -1;
		}
		/// <summary>
		/// GetAll reads every row, inactive ones included; Get below differs only in its ACTIVE = 1
		/// filter.
		/// </summary>
		public Resolution [] GetAll ()
		{
			Resolution [] auths = null;
			ds = comm.SelectDataSet (ds, false, new String[]{"*"}, new String[]{"RESOLUTION"}, 
				new String[0], new String[0], new String[0], "RESOLUTION", true, true);
			auths = new Resolution [ds.RESOLUTION.Rows.Count];
			for (int i = 0; i < ds.RESOLUTION.Rows.Count; i++) {
				auths [i] = new Resolution (ds.RESOLUTION [i].RESOLUTIONNAME, 
					ds.RESOLUTION [i].RESOLUTIONDESC);
				auths [i].resolutionId = ds.RESOLUTION [i].RESOLUTIONID;
				auths [i].SetDataCmd (comm);
			}
			return auths;
		}
		public Resolution [] Get ()
		{
			Resolution [] auths = null;
			ds = comm.SelectDataSet (ds, false, new String[]{"*"}, new String[]{"RESOLUTION"}, 
				new String[]{"ACTIVE = "}, new String[]{"1"}, new String[0], "RESOLUTION", true, true);
			auths = new Resolution [ds.RESOLUTION.Rows.Count];
			for (int i = 0; i < ds.RESOLUTION.Rows.Count; i++) {
				auths [i] = new Resolution (ds.RESOLUTION [i].RESOLUTIONNAME, 
					ds.RESOLUTION [i].RESOLUTIONDESC);
				auths [i].resolutionId = ds.RESOLUTION [i].RESOLUTIONID;
				auths [i].SetDataCmd (comm);
			}
			return auths;
		}
		/// <summary>
		/// Refuses a name already held by an active row and returns -1. Otherwise the new row gets
		/// placeholder id 0 and active 1, only the pending change from GetChanges is inserted, and
		/// the key comes back from Insert.
		/// </summary>
		private int Add()
		{
			if(comm.SelectDataSet(ds, false, new String[]{"*"}, new String[]{"RESOLUTION"},
				new String[]{"RESOLUTIONNAME = "," AND ACTIVE = "},new String[]{resolutionName,"1"},
				new String[0], "RESOLUTION", true, true).RESOLUTION.Rows.Count > 0)
				return -1;
			ds.RESOLUTION.AddRESOLUTIONRow(0,resolutionName, resoltuionDesc,1);
			resolutionId = (int)comm.Insert((QM)ds.GetChanges(), "RESOLUTION",
				new String[]{"RESOLUTIONID","RESOLUTIONNAME","RESOLUTIONDESC"},
				new String[]{"","",""}, null);
			return  resolutionId;
		}
		/// <summary>
		/// Renames the row found by this object's resolutionId among active rows. The new name and
		/// description go only to the row, not to this object's fields, and true means Update
		/// reported exactly one row.
		/// </summary>
		private bool Edit( string name, string desc)
		{
			ds = comm.SelectDataSet( ds, false, new String[]{"*"}, new String[]{"RESOLUTION"}, 
				new String[]{" ACTIVE = "}, new String[]{"1"}, new String[0], "RESOLUTION", true, true);
			DataRow dr = ds.RESOLUTION.FindByRESOLUTIONID(resolutionId);
			dr.BeginEdit();
			dr["RESOLUTIONNAME"] = name;
			dr["RESOLUTIONDESC"] = desc;
			dr.EndEdit();
			if(comm.Update(ds, "RESOLUTION", new String[]{},new String[]{},new String[]{},new String[]{}, true, true) == 1 )
				return true;
			return false;
			
		}
		/// <summary>
		/// The row is marked deleted in ds first, then removed by id. FindByRESOLUTIONID must find
		/// resolutionId among active rows, and true means exactly one row was deleted.
		/// </summary>
		public bool Delete()
		{
			ds = comm.SelectDataSet( ds, false, new String[]{"*"}, new String[]{"RESOLUTION"}, 
				new String[]{" ACTIVE = "}, new String[]{"1"}, new String[0], "RESOLUTION", true, true);
			ds.RESOLUTION.FindByRESOLUTIONID(resolutionId).Delete();
			if(comm.Delete(ds,"RESOLUTION",new String[]{"RESOLUTIONID = "}, new String[]{resolutionId+""}, true, true) == 1 )
				return true;
			return false;
		}
		public override string ToString()
		{
			return resolutionName;
		}
		public int ResolutionId { get{ return resolutionId; } set{ resolutionId = value;}}
		public string ResolutionName { get{ return resolutionName; } set{ resolutionName = value;}}
		public string ResolutionDesc { get{ return resoltuionDesc; } set{ resoltuionDesc = value;}}

	}
}
