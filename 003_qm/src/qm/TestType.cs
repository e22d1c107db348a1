using System;
using System.Data;
using qm.db;
namespace qm 
{

	/// <summary>
	///     Methods and properties associated with the table "TestType" in Database
	/// </summary>
	public class TestType: DataItem
	{
		/// <summary>
		/// Headings in the same order as the four columns ViewTestType selects.
		/// </summary>
		public static string[] testTypeFields = {"ID","Test Type","Description","Active"};

		private	int		testTypeId;
		private String	testTypeName;
		private String	testTypeDesc;
		private	int		active;
		private QM		ds = new QM();

		/// <summary>
		///     Default constructor
		/// </summary>
		public TestType()
		{
			// Name and description start empty rather than null, and id and active stay 0.
			testTypeName="";
			testTypeDesc="";
		}
		
		/// <summary>
		///     Constructor sets the Name and Desc associated with the object
		/// </summary>
		public TestType(string name, string desc)
		{
			testTypeName = name;
			testTypeDesc = desc;
		}

		/// <summary>
		/// 	Returns the TestType with the primary key 'id'
		/// </summary>
		/// <param name="id">Unique ID for the TestType</param>
		/// <returns>The TestType with the requested ID, if it exists.</returns>
		public TestType GetFromKey(int id)
		{
			TestType t = null;
			// Only the first returned row is read, so the id passed in must exist.
			comm.SelectDataSet(this.ds,false,new String[]{"TESTTYPEID", "TESTTYPENAME", "TESTTYPEDESC","ACTIVE"},new String[]{"TESTTYPE  "},new String[]{" TESTTYPEID=  "},new String[]{id + ""},new String[0], "TESTTYPE", true,true);

			t = new TestType(this.ds.TESTTYPE[0].TESTTYPENAME,this.ds.TESTTYPE[0].TESTTYPEDESC);
			t.testTypeId = ds.TESTTYPE[0].TESTTYPEID;
			t.active = this.ds.TESTTYPE[0].ACTIVE;
			
			// The returned object shares this command, so it can call Update or Delete itself.
			t.SetDataCmd( this.comm );
			return t;
		}

		/// <summary>
		/// 	Get an array of TestTypes.
		/// </summary>
		/// <returns>An array of TestTypes.</returns>
		public TestType[] GetAll()
		{
			TestType[] testTypes = null;
			// Returns inactive types as well, unlike Get(). Active is not selected here, so it is
			// left at 0 on these objects. An empty table gives an empty array, not null.
			comm.SelectDataSet(this.ds,false,new String[]{"TESTTYPEID", "TESTTYPENAME", "TESTTYPEDESC"},new String[]{"TESTTYPE   "},new String[0],new String[0],new String[0], "TESTTYPE", true,true);

			testTypes = new TestType[this.ds.TESTTYPE.Rows.Count];
			for (int i=0; i < this.ds.TESTTYPE.Rows.Count; i++) 
			{
				testTypes[i] = new TestType(this.ds.TESTTYPE[i].TESTTYPENAME,this.ds.TESTTYPE[i].TESTTYPEDESC);
				testTypes[i].testTypeId = ds.TESTTYPE[i].TESTTYPEID;
				testTypes[i].SetDataCmd( this.comm );
			}
			return testTypes;
		}

		/// <summary>
		///     Return an array containing the active test types.
		/// </summary>
		/// <returns>An array containing the active test types.</returns>
		public TestType[] Get()
		{
			TestType[] testTypes = null;
			// Only rows with ACTIVE = 1 are returned.
			comm.SelectDataSet(this.ds,false,new String[]{"TESTTYPEID", "TESTTYPENAME", "TESTTYPEDESC"},new String[]{"TESTTYPE   "},new String[]{" ACTIVE =  "},new String[]{"1"},new String[0], "TESTTYPE", true,true);
			testTypes = new TestType[this.ds.TESTTYPE.Rows.Count];
			for (int i=0; i < this.ds.TESTTYPE.Rows.Count; i++) 
			{
				testTypes[i] = new TestType(this.ds.TESTTYPE[i].TESTTYPENAME,this.ds.TESTTYPE[i].TESTTYPEDESC);
				testTypes[i].testTypeId = ds.TESTTYPE[i].TESTTYPEID;
				testTypes[i].SetDataCmd( this.comm );
			}
			return testTypes;
		}

		/// <summary>
		///		Get all fields for a specific TestType, using the TestType ID.
		///		If the TestType does not exist, return null.
		/// </summary>
		/// <param name="id">TestType ID</param>
		/// <returns>ArrayList of TestType columns</returns>
		public System.Collections.ArrayList Get(int id)
		{
			System.Collections.ArrayList returnTestType = comm.SelectArrayList(new String[]{"testtypeid", "testtypename", "testtypedesc", "Active"},new String[]{"TestType    "},new String[]{"testtypeid   = "},new String[]{id+""},0);
			return returnTestType ;
		}

		/// <summary>
		/// Same lookup as GetFromKey, but returns a TestType instead of the ArrayList that Get(int)
		/// gives.
		/// </summary>
		public TestType Get(int id, bool throwAway)
		{
			TestType t = null;
			comm.SelectDataSet(this.ds,false,new String[]{"TESTTYPEID", "TESTTYPENAME", "TESTTYPEDESC","ACTIVE"},new String[]{"TESTTYPE  "},new String[]{" TESTTYPEID=  "},new String[]{id + ""},new String[0], "TESTTYPE", true,true);

			t = new TestType(this.ds.TESTTYPE[0].TESTTYPENAME,this.ds.TESTTYPE[0].TESTTYPEDESC);
			t.testTypeId = ds.TESTTYPE[0].TESTTYPEID;
			t.active = this.ds.TESTTYPE[0].ACTIVE;
			
			t.SetDataCmd( this.comm );
			return t;

		}
		/// <summary>
		///     Gets the rows of the test type table
		/// </summary>
		/// <returns>datatable of rows of test type</returns>
		public DataTable ViewTestType()
		{
			// The condition TESTTYPEID <> -1 matches every row with any other id. The rows land in
			// a table named TEMP, which is the table returned.
			this.ds = comm.SelectDataSet(this.ds,false,new String[]{"TESTTYPE.TESTTYPEID", "TESTTYPE.TESTTYPENAME", "TESTTYPE.TESTTYPEDESC","TESTTYPE.ACTIVE"},new String[]{"TESTTYPE"},new String[]{"TESTTYPE.TESTTYPEID <> "},new String[]{"-1"},new String[0],"TEMP", true,true);
			return this.ds.Tables["TEMP"];
		}

		/// <summary>
		///     Inserts a new TestType in the database with the state of this object at the time of the call.
		/// </summary>
		/// <returns>ID of Test Type.  -1 if the operation fails.</returns>
		public int Add()
		{
			QM temp;
			
			// Names must be unique. If a row with this name already exists, nothing is inserted
			// and -1 is returned.
			temp = comm.SelectDataSet(this.ds,false,new String[]{"*"},new String[]{"TESTTYPE"},new String[]{" TESTTYPENAME   =  "},new String[]{testTypeName},new String[0],"TESTTYPE", true,true);
			if(temp.TESTTYPE.Rows.Count==0)
			{
				// The row gets placeholder id 0 and is stored as active. The value Insert returns
				// becomes this object's id.
				ds.TESTTYPE.AddTESTTYPERow(0,testTypeName,testTypeDesc,1);
				testTypeId = (int)comm.Insert(this.ds,"TESTTYPE",new String[]{"TESTTYPEID","TESTTYPENAME","TESTTYPEDESC","ACTIVE"},new String[]{""+0, ""+testTypeName, ""+testTypeDesc,"1"}, null);
				return testTypeId;
			}
			else
				return -1;
		}

		/// <summary>
		/// 	Delete the specified TestType.
		/// </summary>
		/// <returns>True if the update succeeds, false if it fails.</returns>
		public bool Delete()
		{
			// Deleting only marks the row inactive. Only active rows are loaded before the lookup,
			// so this object's id must belong to an active row. Success means exactly one row was
			// updated.
			this.ds = comm.SelectDataSet(this.ds,false,new String[]{"*"},new String[]{"TESTTYPE"},new String[]{" ACTIVE   =  "},new String[]{"1"},new String[0],"TESTTYPE", true,true);
			this.ds.TESTTYPE.FindByTESTTYPEID(testTypeId)["Active"] = 0;

			if(comm.Update(this.ds, "TESTTYPE",new String[]{"ACTIVE"},new String[]{"0"},new String[]{" TESTTYPEID = "},new String[]{testTypeId+""}, true,true)==1)
				return true;
			return false;
		}

		/// <summary>
		/// 	Update the specified TestType.
		/// </summary>
		/// <param name="name">New name for the TestType</param>
		/// <param name="desc">New description for the TestType</param>
		/// <param name="active">New active state for the TestType</param>
		/// <returns>True if the update succeeds, false if it fails.</returns>
		public bool Update(String name, String desc, int active)
		{
			// The row is loaded by its id, active or not. The method returns true only when exactly
			// one row is updated.
			this.ds = comm.SelectDataSet(this.ds,false,new String[]{"*"},new String[]{"TESTTYPE"},new String[]{" TESTTYPEID = "},new String[]{testTypeId+""},new String[0],"TESTTYPE", true,true);
			DataRow row = this.ds.TESTTYPE.FindByTESTTYPEID(testTypeId);
			row.BeginEdit();
			row["TESTTYPENAME"] = name;
			row["TESTTYPEDESC"] = desc;
			row["ACTIVE"] = active;
			row.EndEdit();
			if(comm.Update(this.ds, "TESTTYPE",new String[]{"TESTTYPEID","TESTTYPENAME","TESTTYPEDESC","ACTIVE"},new String[]{"","","",""},new String[]{"TESTTYPEID = "},new String[]{testTypeId.ToString()}, true,true)==1)
				return true;
			return false;
		}

		public override string ToString()
		{
			return testTypeName ;
		}

		public int TestTypeId
		{
			get { return testTypeId; }
			set { testTypeId = value; }
		}

		public String TestTypeName
		{
			get { return testTypeName; }
			set { testTypeName = value; }
		}

		public String TestTypeDesc
		{
			get { return testTypeDesc; }
			set { testTypeDesc = value; }
		}

		public int Active
		{
			get { return active; }
			set { active = value; }
		}

	}
}
