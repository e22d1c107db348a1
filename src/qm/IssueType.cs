/*
 * Wraps one row of the ISSUETYPE table and reads or writes it through comm, a member inherited
 * from DataItem, keeping a private QM data set in ds as the buffer for each call. GetFromKey and
 * Get create IssueType objects from the selected rows and pass this instance's comm to each
 * through SetDataCmd before returning them. Add, Delete and Update all key on issueTypeId, which a
 * lookup or a successful Add sets.
 */
using System.Data;

namespace qm
{
	/// <summary>
	/// One entry of the issue type lookup list kept in ISSUETYPE. Rows are never removed: Active 1
	/// marks a listed entry and 0 a deactivated one.
	/// </summary>
	public class IssueType:DataItem
	{
		private int     issueTypeId;
		public  int     IssueTypeId
		{
			get
			{
				return issueTypeId;
			}
			set{issueTypeId = value;}
		}
		private string 	issueTypeName;
		public  string  IssueTypeName
		{
			get
			{
				return issueTypeName;
			}
			set{issueTypeName = value;}
		}
		private string 	issueTypeDesc;
		public  string  IssueTypeDesc
		{
			get
			{
				return issueTypeDesc;
			}
			set{issueTypeDesc = value;}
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
		/// Starts with empty strings, so Add on a default-built instance searches for and inserts
		/// an empty name.
		/// </summary>
		public IssueType()
		{
			issueTypeName = "" ;
			issueTypeDesc = "";
		}
		public IssueType(string name, string desc)
		{
			issueTypeName = name;
			issueTypeDesc = desc;
		}
		/// <summary>
		/// Reads the first matching row without checking the count, so id must exist in the table.
		/// </summary>
		public IssueType GetFromKey(int id)
		{
			IssueType it = null;
			ds= comm.SelectDataSet(ds, false, new string[] {"ISSUETYPEID","ISSUETYPENAME","ISSUETYPEDESC","ACTIVE"},new string[] {"ISSUETYPE  "}, new string[]{"ISSUETYPEID  = "},new string[]{System.Convert.ToString(id)}, new string[]{}, "ISSUETYPE", true, true);
			it = new IssueType(ds.ISSUETYPE[0].ISSUETYPENAME, ds.ISSUETYPE[0].ISSUETYPEDESC);
			it.issueTypeId = ds.ISSUETYPE[0].ISSUETYPEID;
			it.active = ds.ISSUETYPE[0].ACTIVE;
			it.SetDataCmd(comm);
			return it;
		}
		public IssueType[] Get()
		{
			IssueType[] it = null;
			// Only ACTIVE 1 rows are listed, and none gives an empty array. Active isn't read, so
			// it is not set on the returned items.
			ds= comm.SelectDataSet(ds, false, new string[] {"ISSUETYPEID","ISSUETYPENAME","ISSUETYPEDESC"},new string[] {"ISSUETYPE  "}, new string[]{"ACTIVE   = "}, new string[]{"1"},new string[]{}, "ISSUETYPE", true, true);
			it = new IssueType[ds.ISSUETYPE.Rows.Count];
			for(int i = 0 ; i < ds.ISSUETYPE.Rows.Count; i++)
			{
				it[i] = new IssueType(ds.ISSUETYPE[i].ISSUETYPENAME, ds.ISSUETYPE[i].ISSUETYPEDESC);
				it[i].issueTypeId = ds.ISSUETYPE[i].ISSUETYPEID;
				it[i].SetDataCmd(comm);
			}
			return it;
		}

		public int Add()
		{
			// Unlike Frequency.Add, the name is matched whatever ACTIVE holds, so a deactivated
			// name still counts as taken and gives -1. On success the id comes from Insert, cast
			// to int.
			if(comm.SelectDataSet(ds, false,new string[] {"*"},new string[] {"ISSUETYPE" }, new string[]{"ISSUETYPENAME = "}, new string[]{issueTypeName}, new string[]{}, "ISSUETYPE" , true, true).ISSUETYPE.Rows.Count == 0)
			{
				ds.ISSUETYPE.AddISSUETYPERow(0,issueTypeName,issueTypeDesc,1);
				issueTypeId = (int)comm.Insert (ds, "ISSUETYPE", new string[] {"ISSUETYPEID","ISSUETYPENAME","ISSUETYPEDESC","ACTIVE"},new string[] {System.Convert.ToString(0), issueTypeName, issueTypeDesc , "1" }, null);
				return issueTypeId;
			}
			else
			{
				return -1;
			}
		}
		public bool Delete()
		{
			// Only active rows are loaded, so the lookup below finds this entry only while it is
			// still active.
			ds =  comm.SelectDataSet(ds, false,new string[] {"*"},new string[] {"ISSUETYPE"}, new string[]{" ACTIVE   =  "}, new string[]{"1"}, new string[]{}, "ISSUETYPE", true, true);
			ds.ISSUETYPE.FindByISSUETYPEID(issueTypeId)["Active"] = 0;
			// true only when comm.Update reports exactly one row; any other count gives false.
			if(comm.Update (ds, "ISSUETYPE",new string[] {"ACTIVE"},new string[] {"0"}, new string[] {" ISSUETYPEID = "}, new string[] {System.Convert.ToString(issueTypeId)},true, true) == 1)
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
			// The whole table is loaded, so an inactive entry is found too and can be set back to
			// active through the active argument.
			ds =  comm.SelectDataSet(ds, false, new string[] {"*"},new string[] {"ISSUETYPE"}, new string[]{}, new string[]{}, new string[]{}, "ISSUETYPE", true, true);
			DataRow dr = ds.ISSUETYPE.FindByISSUETYPEID(issueTypeId);
			dr.BeginEdit();
			dr["ISSUETYPENAME"] = name;
			dr["ISSUETYPEDESC"] = desc;
			dr["ACTIVE"] = active;
			dr.EndEdit();

			if(comm.Update (ds, "ISSUETYPE",new string[] {"ISSUETYPENAME","ISSUETYPEDESC","ACTIVE"},new string[] {string.Empty, string.Empty, string.Empty}, new string[] {"ISSUETYPEID = "}, new string[] {issueTypeId.ToString()}, true, true) == 1)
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
			return issueTypeName;
		}
	}
}
