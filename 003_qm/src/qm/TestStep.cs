/*
 * Represents one step of a test and reads and writes it in the TESTSTEP table through the comm
 * data command it gets from DataItem. Each call reloads the matching rows into the shared ds data
 * set, changes them there, and passes ds.GetChanges() to comm to write. Steps are found by their
 * test id and step name, and a stored step is keyed by its TESTSTEPID. Objects returned by Get
 * receive this instance's comm through SetDataCmd, so they can be updated or deleted in turn.
 */
using qm.db;
using System.Data;
using qm.config;

namespace qm
{
	/// <summary>
	/// Summary description for TestStep.
	/// </summary>
    public class TestStep : DataItem
    {
        #region Declaration section
        private int testStepId;
		private	int testId;
		private string step;
		private string actions;
		private string comment;
		private string expectedResult;
        /// <summary>
        /// This single data set is reused by every query and change made through this instance.
        /// </summary>
        private QM ds = new QM ();
        #endregion
		
        #region Constructors
        public TestStep()
		{
			testStepId = 0;
			testId = 0;
			step = "";
			actions = "";
			comment = "";
			expectedResult = "";
		}
		
		/// <summary>
		/// Leaves testStepId at 0; Get sets it after building the object, and Add sets it from the
		/// insert.
		/// </summary>
		public TestStep(int test,string step,string actions,string comment,string expectedResult)
		{
			this.testId = test;
			this.step = step;
			this.actions = actions;
			this.comment = comment;
			this.expectedResult = expectedResult;
		}
        #endregion
		// DB Methods
		//

        public TestStep[] Get (int test)
        {
            // Returns an empty array when the test has no steps. A call such as Get(5) resolves to
            // this overload by test id, while Get(5L) resolves to the lookup by step id.
            TestStep[] teststeps = null;
			ds = comm.SelectDataSet (ds, false, new string[]{"*"}, new string[]{"TESTSTEP"}, new string[]{"TESTID = "}, new string[]{test.ToString()}, new string[]{}, "TESTSTEP", true, true);
			teststeps = new TestStep [ds.TESTSTEP.Rows.Count];
			for (int i = 0; i < ds.TESTSTEP.Rows.Count; i++)
			{
                teststeps[i] = new TestStep (ds.TESTSTEP[i].TESTID,ds.TESTSTEP[i].STEP,ds.TESTSTEP[i].ACTIONS, ds.TESTSTEP[i].COMMENT, ds.TESTSTEP[i].EXPECTEDRESULT);
                teststeps[i].testStepId = ds.TESTSTEP[i].TESTSTEPID;
				teststeps [i].SetDataCmd (comm);
			}
			return teststeps;
        }

		public TestStep Get (long teststepId)
		{
			// Returns null when no row has this step id.
			TestStep ts = null;
			ds = comm.SelectDataSet (ds, false, new string[]{"*"}, new string[]{"TESTSTEP"}, new string[]{"TESTSTEPID = "}, new string[]{teststepId.ToString()}, new string[]{}, "TESTSTEP", true, true);
			if (ds.TESTSTEP.Rows.Count > 0)
			{
                ts = new TestStep (ds.TESTSTEP[0].TESTID,ds.TESTSTEP[0].STEP,ds.TESTSTEP[0].ACTIONS, ds.TESTSTEP[0].COMMENT, ds.TESTSTEP[0].EXPECTEDRESULT);
                ts.testStepId = ds.TESTSTEP[0].TESTSTEPID;
				ts.SetDataCmd (comm);
			}
			return ts;
		}

		public int Add()
		{
			// Returns -1 when the same test already has a step with this name, and adds nothing.
			if (comm.SelectDataSet (ds, false, new string[]{"*"}, new string[]{"TESTSTEP"}, new string[]{"TESTID = ", " AND STEP = "}, new string[]{this.testId.ToString(), this.step}, new string[]{}, "TESTSTEP", true, true).TESTSTEP.Rows.Count > 0)
				{
                    return -1;
			}
			// The id column gets 0 here; the id returned by comm.Insert is cast to int and stored
			// as this step's id.
			ds.TESTSTEP.AddTESTSTEPRow (0, testId, step, actions, comment, expectedResult);
			this.testStepId = (int) comm.Insert ((QM) ds.GetChanges (), "TESTSTEP", new string[] {"TESTSTEPID", "TESTID", "STEP", "ACTIONS", "COMMENT", "EXPECTEDRESULT"}, new string[] {"", "", "", "", "", ""}, null);
			return testStepId;
		}

		public bool Delete (int testId)
		{
			// Loads the rows matching the given test and this instance's step name, then marks those
			// of the given test deleted. The final delete is keyed on each row's TESTSTEPID, and success
			// means at least one row was removed.
			comm.SelectDataSet (ds, false, new string[]{"*"}, new string[]{"TESTSTEP"}, new string[]{"TESTID = ", " AND STEP = "}, new string[]{testId.ToString(), step}, new string[]{}, "TESTSTEP", true, true);
			for (int i = 0; i < ds.TESTSTEP.Rows.Count; i++)
			{
				if (ds.TESTSTEP[i].TESTID == testId)
				{
					ds.TESTSTEP[i].Delete();
				}
			}
			// The delete is keyed on this instance's testStepId, whatever testId was passed in.
			if (comm.Delete ((QM) ds.GetChanges (), "TESTSTEP", new string[] {"TESTSTEPID = "}, new string[] {testStepId.ToString()}, true, true) > 0)
			{
				return true;
			}
			return false;
		}

		public bool Delete ()
		{

			comm.SelectDataSet (ds, false, new string[]{"*"}, new string[]{"TESTSTEP"}, new string[]{"TESTID = ", " AND STEP = "}, new string[]{testId.ToString(), step}, new string[]{}, "TESTSTEP", true, true);
			// The row is looked up by the current step name, so if no loaded row has this
			// testStepId, FindByTESTSTEPID returns null and this line throws.
			ds.TESTSTEP.FindByTESTSTEPID (testStepId).Delete ();
			if (comm.Delete ((QM) ds.GetChanges (), "TESTSTEP", new string[] {"TESTSTEPID = "}, new string[] {testStepId.ToString()}, true, true) > 0)
			{
				return true;
			}
			return false;
		}

		public bool Update (string step,string actions,string comment,string expectedResult)
		{
			// The row is found under the step name held before this call, and the fields of this
			// instance are not changed to the new values.
			this.ds = this.comm.SelectDataSet (ds, false, new string[]{"*"}, new string[]{"TESTSTEP"}, new string[]{"TESTID = ", " AND STEP = "}, new string[]{this.testId.ToString (), this.step}, new string[]{}, "TESTSTEP", true, true);
			DataRow r = ds.TESTSTEP.FindByTESTSTEPID (this.testStepId);
			r.BeginEdit ();
			r["STEP"] = step;
			r["ACTIONS"] = actions;
			r["COMMENT"] = comment;
			r["EXPECTEDRESULT"] = expectedResult;
			r.EndEdit ();
			// Succeeds only when the update reports exactly one changed row.
			if (comm.Update ((QM)ds.GetChanges(), "TESTSTEP", new string[] {"STEP", "ACTIONS", "COMMENT", "EXPECTEDRESULT"}, new string[] {"", "", "", ""}, new string[] {" TESTSTEPID = "}, new string[] {testStepId.ToString()}, true, true) == 1)
			{
				return true;
			}
			return false;
		}

		public override string ToString ()
		{
			return step;
		}

		public DataCmd Comm 
		{
			get { return comm; }
			set { comm = value; }
		}

		public int TestStepId
		{
			get {return testStepId;}
			set{testStepId = value;}
		}

		public int TestId
		{
			get {return testId;}
			set{testId = value;}
		}
		
		public string Actions
		{
			get{return actions;}
			set {actions = value;}
		}

		public string Step
		{
			get{return step;}
			set {step = value;}
		}

		public string Comment
		{
			get{return comment;}
			set {comment = value;}
		}

		public string ExpectedResult
		{
			get{return expectedResult;}
			set {expectedResult = value;}
		}
	}
}
