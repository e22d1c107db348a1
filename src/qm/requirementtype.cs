/*
 * Wraps rows of the RequirementType table as RequirementType objects, with lookup by key, listings
 * of all types or only active ones, a DataTable view, insert, update and a soft delete that sets
 * ACTIVE to 0. Each instance refills its own QM dataset ds on every query and runs its SQL through
 * the inherited comm, which it hands to objects built from rows via SetDataCmd.
 */
using System.Data;

namespace qm
{
	public class RequirementType:DataItem
	{
		private int     requirementTypeId;
		public  int     RequirementTypeId
		{
			get
			{
				return requirementTypeId;
			}
			set{requirementTypeId = value;}
		}
		private string 	requirementTypeName;
		public  string  RequirementTypeName
		{
			get
			{
				return requirementTypeName;
			}
			set{requirementTypeName = value;}
		}
		private string 	requirementTypeDesc;
		public  string  RequirementTypeDesc
		{
			get
			{
				return requirementTypeDesc;
			}
			set{requirementTypeDesc = value;}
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
		/// Column headers matching the order of the four columns that ViewRequirementType returns.
		/// </summary>
		public static string[] requirementTypeFields = {"ID","Requirement Type","Description","Active"};

		public RequirementType()
		{
			// The two-argument constructor stores what it is given, but this one starts name and
			// description as empty strings rather than null.
			requirementTypeName = "" ;
			requirementTypeDesc = "";
		}
		public RequirementType(string name, string desc)
		{
			requirementTypeName = name;
			requirementTypeDesc = desc;
		}
		/// <summary>
		/// Reads row 0 without a check, so rId must exist. ACTIVE comes from the typed property,
		/// and the result is a new object rather than this one.
		/// </summary>
		public RequirementType GetFromKey(int rId)
		{
			RequirementType rt = null;
			ds= comm.SelectDataSet(ds, false, new string[] {"REQUIREMENTTYPEID","REQUIREMENTTYPENAME","REQUIREMENTTYPEDESC","ACTIVE"},new string[] {"RequirementType  "}, new string[]{"RequirementTypeId  = "},new string[]{System.Convert.ToString(rId)}, new string[]{}, "RequirementType", true, true);
			rt = new RequirementType(ds.REQUIREMENTTYPE[0].REQUIREMENTTYPENAME, ds.REQUIREMENTTYPE[0].REQUIREMENTTYPEDESC);
			rt.requirementTypeId = ds.REQUIREMENTTYPE[0].REQUIREMENTTYPEID;
			rt.active = ds.REQUIREMENTTYPE[0].ACTIVE;
			rt.SetDataCmd(comm);
			return rt;
		}
		public RequirementType[] GetAll()
		{
			RequirementType[] rt = null;
			// Has no filter, so inactive types and any row with id -1 are included. ACTIVE is not
			// selected, so each returned object keeps Active at 0.
			ds= comm.SelectDataSet(ds, false, new string[] {"REQUIREMENTTYPEID","REQUIREMENTTYPENAME","REQUIREMENTTYPEDESC"},new string[] {"REQUIREMENTTYPE  "}, new string[]{},new string[]{}, new string[]{}, "RequirementType", true, true);
			rt = new RequirementType[ds.REQUIREMENTTYPE.Rows.Count];
			for(int i = 0 ; i < ds.REQUIREMENTTYPE.Rows.Count; i++)
			{
				rt[i] = new RequirementType(ds.REQUIREMENTTYPE[i].REQUIREMENTTYPENAME, ds.REQUIREMENTTYPE[i].REQUIREMENTTYPEDESC);
				rt[i].requirementTypeId = ds.REQUIREMENTTYPE[i].REQUIREMENTTYPEID;
				rt[i].SetDataCmd(comm);
			}
			return rt;
		}
		public RequirementType[] Get()
		{
			RequirementType[] rt = null;
			// Keeps only ACTIVE = 1 rows, unlike GetAll; Active is likewise left at 0 on the
			// results.
			ds= comm.SelectDataSet(ds, false, new string[] {"REQUIREMENTTYPEID","REQUIREMENTTYPENAME","REQUIREMENTTYPEDESC"},new string[] {"REQUIREMENTTYPE  "}, new string[]{"ACTIVE   = "}, new string[]{"1"},new string[]{}, "RequirementType", true, true);
			rt = new RequirementType[ds.REQUIREMENTTYPE.Rows.Count];
			for(int i = 0 ; i < ds.REQUIREMENTTYPE.Rows.Count; i++)
			{
				rt[i] = new RequirementType(ds.REQUIREMENTTYPE[i].REQUIREMENTTYPENAME, ds.REQUIREMENTTYPE[i].REQUIREMENTTYPEDESC);
				rt[i].requirementTypeId = ds.REQUIREMENTTYPE[i].REQUIREMENTTYPEID;
				rt[i].SetDataCmd(comm);
			}
			return rt;
		}
		public System.Collections.ArrayList Get(int id)
		{
			System.Collections.ArrayList rt = comm.SelectArrayList(new string[] {"requirementtypeid","requirementtypename","requirementtypedesc","Active"}, new string[] { "RequirementType   " }, new string[] { "RequirementTypeId   = " }, new string[] { "" + id }, 0);
			return rt;
		}
		public DataTable ViewRequirementType()
		{
			// Includes inactive rows and leaves out only id -1; the results go to the TEMP table.
			ds = comm.SelectDataSet(ds, false, new string[] {"REQUIREMENTTYPEID","REQUIREMENTTYPENAME","REQUIREMENTTYPEDESC","ACTIVE"},new string[] {"REQUIREMENTTYPE"}, new string[]{"REQUIREMENTTYPEID <> "}, new string[]{"-1"}, new string[]{}, "TEMP",true, true);

			return ds.Tables["TEMP"];
		}

		public int Add()
		{
			// The name check ignores ACTIVE, so a name held by a deleted type also blocks the
			// insert. Example: if "Functional" exists with ACTIVE 0, Add on a new "Functional"
			// returns -1.
			if(comm.SelectDataSet(ds, false,new string[] {"*"},new string[] {"REQUIREMENTTYPE" }, new string[]{"REQUIREMENTTYPENAME = "}, new string[]{requirementTypeName}, new string[]{}, "REQUIREMENTTYPE" , true, true).REQUIREMENTTYPE.Rows.Count == 0)
			{
				ds.REQUIREMENTTYPE.AddREQUIREMENTTYPERow(0,requirementTypeName,requirementTypeDesc,1);
				// Both the row and the value list carry id 0. requirementTypeId is set from what
				// Insert returns, cast to int, and the new row is stored as active.
				requirementTypeId = (int)comm.Insert (ds, "REQUIREMENTTYPE", new string[] {"REQUIREMENTTYPEID","REQUIREMENTTYPENAME","REQUIREMENTTYPEDESC","ACTIVE"},new string[] {System.Convert.ToString(0), requirementTypeName, requirementTypeDesc , "1" }, null);
				return requirementTypeId;
			}
			else
			{
				return -1;
			}
		}
		public bool Delete()
		{
			ds =  comm.SelectDataSet(ds, false,new string[] {"*"},new string[] {"REQUIREMENTTYPE"}, new string[]{" ACTIVE   =  "}, new string[]{"1"}, new string[]{}, "REQUIREMENTTYPE", true, true);
			// Only active rows are loaded, so the type must be active, or FindByREQUIREMENTTYPEID
			// yields no row and indexing it throws. The method returns true only when Update
			// returns 1.
			ds.REQUIREMENTTYPE.FindByREQUIREMENTTYPEID(requirementTypeId)["Active"] = 0;
			if(comm.Update (ds, "REQUIREMENTTYPE",new string[] {"ACTIVE"},new string[] {"0"}, new string[] {" REQUIREMENTTYPEID = "}, new string[] {System.Convert.ToString(requirementTypeId)},true, true) == 1)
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
			// Loads all rows so inactive types can be edited too, changes the row for
			// requirementTypeId in ds, then calls Update; it returns true only when Update returns
			// 1.
			ds =  comm.SelectDataSet(ds, false, new string[] {"*"},new string[] {"REQUIREMENTTYPE"}, new string[]{}, new string[]{}, new string[]{}, "REQUIREMENTTYPE", true, true);
			DataRow dr = ds.REQUIREMENTTYPE.FindByREQUIREMENTTYPEID(requirementTypeId);
			dr.BeginEdit();
			dr["REQUIREMENTTYPENAME"] = name;
			dr["REQUIREMENTTYPEDESC"] = desc;
			dr["ACTIVE"] = active;
			dr.EndEdit();

			if(comm.Update (ds, "REQUIREMENTTYPE",new string[] {"REQUIREMENTTYPENAME","REQUIREMENTTYPEDESC","ACTIVE"},new string[] {string.Empty, string.Empty, string.Empty}, new string[] {"REQUIREMENTTYPEID = "}, new string[] {requirementTypeId.ToString()}, true, true) == 1)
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
			return requirementTypeName;
		}
	}
}
