/*
 * Maps rows of the TESTTYPE table to TestType objects and writes them back. Reads go through the
 * inherited comm into the QM dataset ds, then each row's fields are copied into a new TestType
 * that is handed the same command. Add, Delete and Update act on this instance's own fields and
 * id. Delete is soft: it sets ACTIVE to 0, so Get() leaves the row out while GetAll and
 * ViewTestType still return it.
 */
using System;
using System.Data;
using System.Collections;
using dormetro.db;
namespace qm
{
	/// <summary>
	/// Summary description for TestType.
	/// </summary>
	public class TestType : DataItem
	{     
		///CONSTRUCTOR-------------------------------
		public TestType () 
		{
			// Empty strings rather than null, so ToString and Add never see a null name.
			testTypeName = "";
			testTypeDesc = "";
		}
		public TestType (string name, string desc) 
		{
			testTypeName = name;
			testTypeDesc = desc;
		}
		//------------------------------------------
		public TestType GetFromKey(int id)
		{
			TestType tRet = null;

			// Selects the row whose TESTTYPEID equals id; if no row matches, indexing row 0 below
			// throws.
			comm.SelectDataSet( ds, false,
				new string[] {"TESTTYPEID","TESTTYPENAME",
								 "TESTTYPEDESC","ACTIVE"},
				new string[] {"TESTTYPE  "}, new string[]{" TESTTYPEID=  "},
				new string[]{""+id}, new string[]{}, "TESTTYPE", true,true);  

			tRet= new TestType(ds.TESTTYPE[0].TESTTYPENAME,
				ds.TESTTYPE[0].TESTTYPEDESC	);
				tRet.testTypeId=ds.TESTTYPE[0].TESTTYPEID;
			tRet.active=ds.TESTTYPE[0].ACTIVE;
			// The new object shares this object's command, so it can run its own queries and
			// updates.
			tRet.SetDataCmd(comm);
			return tRet;
		}
		//-----------------------------------
	
		public TestType[] GetAll()
		{
			TestType[] tRet = null;
			// No condition, so every row comes back, active or not.
			comm.SelectDataSet( ds, false,
				new string[] {"TESTTYPEID","TESTTYPENAME","TESTTYPEDESC"},
				new string[] {"TESTTYPE   "},new string[]{},
				new string[]{}, new string[]{}, "TESTTYPE", true,true);  


			// The array is sized to the row count, so an empty table gives an empty array, not
			// null.
			tRet = new TestType[ ds.TESTTYPE.Rows.Count ];
			for( int i=0; i < ds.TESTTYPE.Rows.Count; i++ )
			{
				tRet[i] = new TestType( ds.TESTTYPE[i].TESTTYPENAME,
					ds.TESTTYPE[i].TESTTYPEDESC);
				tRet[i].testTypeId=ds.TESTTYPE[i].TESTTYPEID;
				tRet[i].SetDataCmd(comm);
			}
			return tRet;
		}
		//-----------------------------------
		public TestType[] Get()
		{
			TestType[] tRet = null;
			// Only rows with ACTIVE equal to 1 are returned.
			comm.SelectDataSet( ds, false,
				new string[] {"TESTTYPEID","TESTTYPENAME","TESTTYPEDESC"},
				new string[] {"TESTTYPE   "},new string[]{" ACTIVE =  "},
				new string[]{"1"}, new string[]{}, "TESTTYPE", true,true);  


			tRet = new TestType[ ds.TESTTYPE.Rows.Count ];
			for( int i=0; i < ds.TESTTYPE.Rows.Count; i++ )
			{
				tRet[i] = new TestType( ds.TESTTYPE[i].TESTTYPENAME,
					ds.TESTTYPE[i].TESTTYPEDESC);
				tRet[i].testTypeId=ds.TESTTYPE[i].TESTTYPEID;
				tRet[i].SetDataCmd(comm);
			}
			return tRet;
		}
		//-------------------------------------
		public static string[] testTypeFields = new string[] 
			{ "ID", "Test Type", "Description", "Active" 
			};

		public ArrayList Get( int id )
		{
			// Returns the id, name, description and Active values as a list, in the order of
			// testTypeFields, without filling ds.
			ArrayList l = comm.SelectArrayList(
				new string[] {"testtypeid", "testtypename", "testtypedesc", "Active"},
				new string[] {"TestType    "},
				new string[] {"testtypeid   = "},
				new string[] {""+id}, 0);

			return l;

		}
		//-------------------------------------
		public TestType Get( int id, bool te )
		{

			TestType tRet = null;

			// Loads and fills the result in the same way as GetFromKey.
			comm.SelectDataSet( ds, false,
				new string[] {"TESTTYPEID","TESTTYPENAME",
								 "TESTTYPEDESC","ACTIVE"},
				new string[] {"TESTTYPE  "}, new string[]{" TESTTYPEID=  "},
				new string[]{""+id}, new string[]{}, "TESTTYPE", true,true);  

			tRet= new TestType(ds.TESTTYPE[0].TESTTYPENAME,
				ds.TESTTYPE[0].TESTTYPEDESC	);
			tRet.testTypeId=ds.TESTTYPE[0].TESTTYPEID;
			tRet.active=ds.TESTTYPE[0].ACTIVE;
			tRet.SetDataCmd(comm);
			return tRet;
		}

		//---------------------------------
		public DataTable ViewTestType()
		{
			// The condition TESTTYPEID <> -1 keeps every row with a real id, inactive ones
			// included, in the table named TEMP.
			ds = comm.SelectDataSet( ds, false,
				new string[] {"TESTTYPE.TESTTYPEID","TESTTYPE.TESTTYPENAME","TESTTYPE.TESTTYPEDESC","TESTTYPE.ACTIVE"},
				new string[] {"TESTTYPE"}, new string[]{"TESTTYPE.TESTTYPEID <> " },
				new string[]{ "-1" }, new string[]{}, "TEMP", true,true);  
			return ds.Tables["TEMP"];
		}
		//-----------------------------
		public int Add()
		{
			// A name already in the table, active or not, makes Add return -1 without inserting.
			if( comm.SelectDataSet( ds, false,
				new string[] {"*"}, 
				new string[] {"TESTTYPE"},
				new string[]{" TESTTYPENAME   =  "},new string[]{testTypeName}, 
				new string[]{}, "TESTTYPE", true, true ).TESTTYPE.Rows.Count == 0 )
			{
				// The row is added with placeholder id 0 and ACTIVE 1; the id kept is the one
				// Insert returns.
				ds.TESTTYPE.AddTESTTYPERow( 0, testTypeName,testTypeDesc,1	);
				this.testTypeId = (int)comm.Insert( ds, "TESTTYPE",   						
					new string[] {"TESTTYPEID","TESTTYPENAME","TESTTYPEDESC","ACTIVE"},	
					new string[] {""+0, ""+testTypeName,""+testTypeDesc,"1"}, null	);			
				return testTypeId;
			}
			return -1;
		}
		//-----------------------------
		public bool Delete()
		{
			// Only active rows are loaded, so the row for testTypeId must still be active to be
			// found here.
			ds = comm.SelectDataSet( ds, false,
			new string[] {"*"},
			new string[] {"TESTTYPE"},
			new string[]{" ACTIVE   =  "},new string[]{"1"},
			new string[]{}, "TESTTYPE", true, true );
			ds.TESTTYPE.FindByTESTTYPEID( testTypeId )["Active"] = 0;
			// True only when the update reports exactly one changed row.
			if ( comm.Update( ds, "TESTTYPE",
			new string[] {"ACTIVE"},
			new string[] {"0"},
			new string[]{" TESTTYPEID = "},new string[]{""+testTypeId },true,true ) ==1)
				return true;
			return false;
		}
		//------------------------------------

		public bool Update( string name, string desc,int active )
		{
			// The row is loaded by id, whether it is active or not.
			ds = comm.SelectDataSet( ds, false,
				new string[] {"*"},
				new string[] {"TESTTYPE"},
				new string[]{" TESTTYPEID = "},new string[]{""+testTypeId},
				new string[]{}, "TESTTYPE", true, true );
			// The fields are changed inside BeginEdit and EndEdit, so the row's edit is applied as
			// one change before the update is sent.
			DataRow row  = ds.TESTTYPE.FindByTESTTYPEID( testTypeId );
			row.BeginEdit();								
			row["TESTTYPENAME"]= name;	
			row["TESTTYPEDESC"]= desc;
			row["ACTIVE"]=active;
			
			row.EndEdit();
			// As in Delete, success means exactly one row was updated.
			if ( comm.Update( ds, "TESTTYPE",
				new string[] {"TESTTYPEID",
				"TESTTYPENAME",
				"TESTTYPEDESC",
				"ACTIVE"},
				new string[] {"","","","",},
				new string[]{"TESTTYPEID = "},new string[]{testTypeId+""},true,true ) ==1)
				return true;
			return false;
		}

		public override string ToString()
		{
			// Returns the name, so lists and drop-downs show the test type name.
			return testTypeName;
		}
		//--------------------------------
		public int TestTypeId
		{			
			set{ testTypeId = value; }
			get{ return testTypeId; }
		}
		//----------------------------
		public string TestTypeName
		{			
			set{ testTypeName = value; }
			get{ return testTypeName; }
		}
		//----------------------------

		public string TestTypeDesc
		{			
			set{ testTypeDesc = value; }
			get{ return testTypeDesc; }
		}
		//----------------------------
		public int Active
		{			
			set{ active = value; }
			get{ return active; }
		}
		//----------------------------
		private int testTypeId;
		private string testTypeName;
		private string testTypeDesc;
		private int active;
		/// <summary>
		/// The QM dataset shared by this object's selects, inserts and updates.
		/// </summary>
		QM ds = new QM();
	}
}
