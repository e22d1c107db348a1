/*
 * Maps rows of the GROUPTYPE table to GroupType objects and back, through the data command object
 * held in comm. Each read method runs its own SelectDataSet query into a fresh QM dataset. It then
 * copies each row's name, description and id into a new GroupType that gets the same command
 * through SetDataCmd, so results can be edited or deleted in turn. Add, Edit and Delete work on
 * the instance's own ds dataset and its current groupTypeId, so an object needs a valid id and a
 * command before Edit or Delete. Delete sets ACTIVE to 0 and keeps the row, and the Get overloads
 * filter on ACTIVE = 1.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using dormetro.db;
using dormetro;
using qm;

namespace dormetro
{
	public class GroupType : DataItem 
	{
		public static string[] groupTypeFields = new string[]
		{ 
				"Group Type",
				"Description",
				"Active"
		};		

		private int groupTypeId;
		private string groupTypeName;
		private string groupTypeDesc;
		private int active;
		/// <summary>
		/// Per-instance dataset that Add, Edit and Delete fill and write back; Delete replaces it
		/// with the dataset SelectDataSet returns.
		/// </summary>
		private QM ds = new QM();

		
		/// <summary>
		/// New objects start active (1) with empty name and description; the id stays 0 until Add
		/// or a read method sets it.
		/// </summary>
		public GroupType()
		{
			groupTypeName = "";
			groupTypeDesc = "";
			active = 1;
		}
		public GroupType(string name, string desc)
		{
			groupTypeName = name;
			groupTypeDesc = desc;
			active = 1;
		}

		public GroupType GetFromKey(int gId) 
		{
			GroupType gt = null;
			
			// Each condition prefix is paired with the value at the same index, here "GROUPTYPEID
			// = " with the id as text; only the first returned row is used.
			QM sds = this.comm.SelectDataSet( new QM(), false,
				new string[] {"GROUPTYPEID","GROUPTYPE","GROUPTYPEDESC","ACTIVE"},
				new string[] {"GROUPTYPE"},
				new string[] {"GROUPTYPEID = "}, new string[]{Convert.ToString(gId)},
				new string[0], "GROUPTYPE", true, true );

			// ACTIVE is not copied from the row: the constructor sets active to 1 whatever the
			// stored value is, and the other read methods do the same.
			gt = new GroupType(sds.GROUPTYPE[0].GROUPTYPE,sds.GROUPTYPE[0].GROUPTYPEDESC);
			gt.groupTypeId = sds.GROUPTYPE[0].GROUPTYPEID;
			gt.SetDataCmd(this.comm);
			
			return gt;
		}

		
		public GroupType[] GetAll()
		{
			GroupType[] gTypes = null;

			// No conditions are passed, so inactive group types come back too, unlike Get().
			QM sds = this.comm.SelectDataSet( new QM(), false,
				new string[] {"GROUPTYPEID","GROUPTYPE","GROUPTYPEDESC","ACTIVE"},
				new string[] {"GROUPTYPE"}, 
				new string[0], new string[0], new string[0], "GROUPTYPE", true, true );
			
			// The array is sized from the row count, so an empty result gives an empty array, not
			// null.
			gTypes = new GroupType[sds.GROUPTYPE.Rows.Count];

			for (int i=0; i< gTypes.Length; i++)
			{
				gTypes[i] = new GroupType(sds.GROUPTYPE[i].GROUPTYPE,sds.GROUPTYPE[i].GROUPTYPEDESC);
				gTypes[i].groupTypeId = sds.GROUPTYPE[i].GROUPTYPEID;
				gTypes[i].SetDataCmd(this.comm);
			}
			
			return gTypes;
		}

		public GroupType[] Get()
		{
			GroupType[] gTypes = null;
			
			QM sds = this.comm.SelectDataSet(	new QM(),	false,
				new string[] {"GROUPTYPEID","GROUPTYPE","GROUPTYPEDESC","ACTIVE"},
				new string[] {"GROUPTYPE"}, 
				new string[] {" ACTIVE =  "}, new string[] {"1"}, new string[0], "GROUPTYPE", true, true );
	
			gTypes = new GroupType[sds.GROUPTYPE.Rows.Count];
			for (int i=0; i< gTypes.Length; i++)
			{
				gTypes[i] = new GroupType(sds.GROUPTYPE[i].GROUPTYPE,sds.GROUPTYPE[i].GROUPTYPEDESC);
				gTypes[i].groupTypeId = sds.GROUPTYPE[i].GROUPTYPEID;
				gTypes[i].SetDataCmd(this.comm);
			}
			return gTypes;
		}

		/// <summary>
		/// The two prefixes are joined in order, giving GroupType = name AND ACTIVE = 1, so
		/// inactive rows with that name are left out.
		/// </summary>
		public GroupType[] Get(string gTName)
		{
			GroupType[] gTypes = null;
			
			QM sds = this.comm.SelectDataSet(	new QM(),	false,
				new string[] {"GROUPTYPEID","GROUPTYPE","GROUPTYPEDESC","ACTIVE"},
				new string[] {"GROUPTYPE"}, 
				new string[2] {"GroupType = "," AND ACTIVE =  "}, 
				new string[2] {gTName,"1"},
				new string[0], "GROUPTYPE", true, true );
			
			gTypes = new GroupType[sds.GROUPTYPE.Rows.Count];
			for (int i=0; i< gTypes.Length; i++)
			{
				gTypes[i] = new GroupType(sds.GROUPTYPE[i].GROUPTYPE,sds.GROUPTYPE[i].GROUPTYPEDESC);
				gTypes[i].groupTypeId = sds.GROUPTYPE[i].GROUPTYPEID;
				gTypes[i].SetDataCmd(this.comm);
			}			
			return gTypes;
		}

		public ArrayList Get(int id)
		{
			// Returns the selected rows as an ArrayList rather than GroupType objects, filtered by
			// id with no ACTIVE condition.
			ArrayList gtypes =  comm.SelectArrayList(new string[] {"GroupTypeId","GroupType","GroupTypeDesc","Active"},
				new string[] {"GroupType"},
				new string[] {"GroupTypeId    = "}, new string[]{id.ToString()},
				0);

			return gtypes;
		}


		public ArrayList ViewGroupTypes()
		{
		
			ArrayList gtypes = comm.SelectArrayList(new string[]{"GroupTypeId","GroupType","GroupTypeDesc","Active"},
				new string[] {"GroupType  "},
				new string[0], new string[0]);
				
			return gtypes;
		}


		/// <summary>
		/// The row goes into ds with id 0 and ACTIVE 1. Insert's return value is cast to int and
		/// kept as groupTypeId, so this object can be edited or deleted afterwards. A null name or
		/// description is sent as an empty string.
		/// </summary>
		public int Add()
		{
			ds.GROUPTYPE.AddGROUPTYPERow(0,groupTypeName,groupTypeDesc,1);
			groupTypeId = (int) comm.Insert(ds,"GROUPTYPE",
				new string[] {"GROUPTYPEID","GROUPTYPE","GROUPTYPEDESC","ACTIVE"},
				new string[] {0+"",groupTypeName==null?"":groupTypeName,groupTypeDesc==null?"":groupTypeDesc,"1"},null);
			return groupTypeId;
		}
		public bool Edit(string name, string desc, int active)
		{
			
			this.comm.SelectDataSet(ds, false,
				new string[] {"*"}, 
				new string[] {"GROUPTYPE"},
				new string[] {" GROUPTYPEID = "}, new string[]{groupTypeId + ""},
				new string[0], "GROUPTYPE", true, true );

			// The row is loaded by its id, active or not, so an inactive group type can be edited.
			DataRow aRow = ds.GROUPTYPE.FindByGROUPTYPEID( groupTypeId );
			aRow.BeginEdit();
			aRow["GROUPTYPE"] = name;
			aRow["GROUPTYPEDESC"] = desc;
			aRow["ACTIVE"] = active;
			aRow.EndEdit();
			// Success means Update reported exactly one row; zero or several rows give false.
			if (this.comm.Update(ds,"GROUPTYPE",
				new string[] {"GROUPTYPE","GROUPTYPEDESC","ACTIVE"},
				new string[] {"","",""},
				new string[] {"GROUPTYPEID = "},
				new string[] {groupTypeId.ToString()}, true, true) == 1)
				return true;
			else
				return false;
		}
		/// <summary>
		/// Soft delete: the row stays with ACTIVE 0, so GetAll and ViewGroupTypes still return it
		/// while the Get overloads drop it.
		/// </summary>
		public bool Delete()
		{
			
			// Only active rows are loaded into ds before the row is looked up by the current id.
			ds = this.comm.SelectDataSet(ds, false,
				new string[] {"*"}, 
				new string[] {"GROUPTYPE"}, 
				new string[] {" ACTIVE   =  "}, new string[]{"1"},
				new string[0], "GROUPTYPE", true, true );

			DataRow aRow = ds.GROUPTYPE.FindByGROUPTYPEID( groupTypeId );
			aRow["Active"] = 0;
			

			if (this.comm.Update(ds,"GROUPTYPE",
				new string[] {"ACTIVE"},
				new string[] {"0"},
				new string[] {" GROUPTYPEID = "},
				new string[] {""+groupTypeId}, true, true) == 1)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The object shows as its name wherever it is turned into text.
		/// </summary>
		public override String ToString()
		{
			return groupTypeName;
		}

		public int GroupTypeId
		{
			get
			{
				return groupTypeId;
			}
			set
			{
				groupTypeId = value;
			}
		}    
		public int Active
		{
			get
			{
				return active;
			}
			set
			{
				active = value;
			}
	
		}    
		public string Name
		{
			get
			{
				return groupTypeName;
			}
			set
			{
				groupTypeName = value;
			}

		}    
		public string Description
		{
			get
			{
				return groupTypeDesc;
			}
			set
			{
				groupTypeDesc = value;
			}
		}    

	}
}
