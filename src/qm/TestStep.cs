/*
 * Maps rows of the TESTSTEP table to objects and writes changes back through the inherited comm
 * data command, using a QM dataset per object as the working copy. Lookups build new TestStep
 * objects and hand each the same comm through SetDataCmd, so a returned step can then be added,
 * updated or deleted. Writes first reload the matching rows into ds, change them there, and pass
 * the dataset's pending changes from GetChanges to comm. Rows are matched either by test id plus
 * step text or by step id.
 */
using System;
using System.Data;
using dormetro.db;

namespace qm {
	/// <summary>
	/// Summary description for TestStep.
	/// </summary>
	public class TestStep : DataItem 
	{
		private int testStepId;
		private int testId;
		private string step;
		private string actions;
		private string comment;
		private string expectedResult;
        private QM ds = new QM();

		#region getters/setters
		

		/// <summary>
		/// Exposes the inherited data command so a caller can set it before calling Get, Add,
		/// Update or Delete, which all go through it.
		/// </summary>
		public dormetro.db.DataCmd Comm 
		{
			get { return comm; }
			set { comm = value; }
		}

		public int TestStepId
		{
			get { return testStepId; }
			set { testStepId = value; }
		}

		public int TestId
		{
			get { return testId; }
			set { testId = value; }
		}

		public string Actions
		{
			get { return actions; }
			set { actions = value; }
		}

		public string Step
		{
			get { return step; }
			set { step = value; }
		}

		public string Comment
		{
			get { return comment; }
			set { comment = value; }
		}

		public string ExpectedResult
		{
			get { return expectedResult; }
			set { expectedResult = value; }
		}



		#endregion


		public TestStep () 
		{
			testStepId = 0;
			testId = 0;
			step = "";
			actions = "";
			comment = "" ;
			expectedResult = "";

		}

		/// <summary>
		/// testStepId stays at 0 here; the Get methods set it from the loaded row afterwards.
		/// </summary>
		public TestStep (int test,string step,string actions,string comment,string expectedResult)
		{
			testId = test;
			this.step = step;
			this.actions = actions;
			this.comment = comment;
			this.expectedResult = expectedResult;

		}

                /// <summary>
		/// Retrieves all teststeps for the given test.
		/// </summary>
		/// <param name="test"></param>
		/// <returns></returns>
		public TestStep[] Get (int test)
		{
                        // Returns an empty array, not null, when the test has no steps; every
                        // element shares this object's comm.
                        TestStep[] teststepA = null;
			ds = comm.SelectDataSet(ds, false, new string[]{"*"}, new string[]{"TESTSTEP"}, new string[]{"TESTID = "}, new string[]{test+""}, new string[0], "TESTSTEP", true, true);

			teststepA = new TestStep[ds.TESTSTEP.Rows.Count];
			for(int i = 0 ; i<ds.TESTSTEP.Rows.Count ; i++)
			{
				teststepA[i] = new TestStep(Convert.ToInt32(ds.TESTSTEP[i].TESTID), ds.TESTSTEP[i].STEP, ds.TESTSTEP[i].ACTIONS, ds.TESTSTEP[i].COMMENT, ds.TESTSTEP[i].EXPECTEDRESULT);
				teststepA[i].TestStepId = Convert.ToInt32(ds.TESTSTEP[i].TESTSTEPID);
				teststepA[i].SetDataCmd(comm);
			}

			return teststepA;
		}

                /// <summary>
                /// The two Get overloads differ only by int versus long, so an int argument such as
                /// Get(5) picks the per-test overload; pass a long such as 5L to fetch one step by
                /// its id. Returns null when no row has that id.
                /// </summary>
                public TestStep Get (long teststepId)
		{
			TestStep retVal = null;
			ds = comm.SelectDataSet(ds, false, new string[]{"*"}, new string[]{"TESTSTEP"}, new string[]{"TESTSTEPID = "}, new string[]{teststepId+""}, new string[0], "TESTSTEP", true, true);

			if (ds.TESTSTEP.Rows.Count > 0)
			{
				retVal = new TestStep(Convert.ToInt32(ds.TESTSTEP[0].TESTID), ds.TESTSTEP[0].STEP, ds.TESTSTEP[0].ACTIONS, ds.TESTSTEP[0].COMMENT, ds.TESTSTEP[0].EXPECTEDRESULT);
				retVal.TestStepId = Convert.ToInt32(ds.TESTSTEP[0].TESTSTEPID);
				retVal.SetDataCmd(comm);
			}

			return retVal;
		}

		/// <summary>
		/// Adds a teststep to the DB, the teststepId is set after the insertion in the db.
		/// </summary>
		/// <returns></returns>
		public int Add()
		{
			// A step counts as a duplicate when the same test already has a row with identical
			// step text; then -1 is returned and nothing is inserted.
			if(comm.SelectDataSet(ds, false, new string[]{"*"}, new string[]{"TESTSTEP"}, new string[]{"TESTID = " , " AND STEP = "}, new string[]{testId + "" , step}, new string[0], "TESTSTEP", true, true).TESTSTEP.Rows.Count > 0)
			{
				return -1;
			}
			// The row is added with id 0; whatever Insert returns is cast to int and kept as
			// testStepId.
			ds.TESTSTEP.AddTESTSTEPRow(0,testId,step, actions,comment,expectedResult);
			testStepId = (int)comm.Insert((QM)ds.GetChanges(), "TESTSTEP", new string[]{"TESTSTEPID","TESTID","STEP","ACTIONS","COMMENT","EXPECTEDRESULT"}, new string[]{"","","","","",""}, null);
			return testStepId;
		}

		/// <summary>
		/// Removes a specific teststep with a given testId from the DB.
		/// </summary>
		/// <param name="testId"></param>
		/// <returns></returns>
		public bool Delete(int testId)
		{
			// Rows are matched on the testId argument but on this object's step text, so every
			// loaded step of that test with the same text is marked deleted before the write.
			comm.SelectDataSet(ds, false, new string[]{"*"}, new string[]{"TESTSTEP"}, new string[]{"TESTID = "," AND STEP = "}, new string[]{testId + "",step}, new string[0], "TESTSTEP", true, true);

			for(int i = 0 ; i < ds.TESTSTEP.Rows.Count ; i++)
			{
				if(ds.TESTSTEP[i].TESTID == testId)
				{
					ds.TESTSTEP[i].Delete();
				}
			}
			// We get the steps with the given testid and this step text, delete and store them, each by its own id.
			if (comm.Delete((QM)ds.GetChanges(), "TESTSTEP", new string[]{"TESTSTEPID = "}, new string[]{testStepId+""}, true, true) > 0)
			{
				return true;
			}
			return false;
		}

		public bool Delete()
		{
			// Precondition: the row with testStepId must still carry this object's testId and step
			// text, because only those rows are loaded; otherwise FindByTESTSTEPID returns null
			// and the Delete call on it throws.
			comm.SelectDataSet(ds, false, new string[]{"*"}, new string[]{"TESTSTEP"}, new string[]{"TESTID = "," AND STEP = "}, new string[]{testId + "",step}, new string[0], "TESTSTEP", true, true);
			ds.TESTSTEP.FindByTESTSTEPID(testStepId).Delete();
			if (comm.Delete((QM)ds.GetChanges(), "TESTSTEP", new string[]{"TESTSTEPID = "}, new string[]{testStepId+""}, true, true) > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Updates a specific teststep.
		/// </summary>
		/// <param name="step"></param>
		/// <param name="actions"></param>
		/// <param name="comment"></param>
		/// <param name="expectedResult"></param>
		/// <returns></returns>
		public bool Update(string step, string actions, string comment, string expectedResult)
		{
			// The query uses the old this.step, which is why the fields are assigned only after
			// the write succeeds; changing them first would load no matching row.
			ds = comm.SelectDataSet(ds, false, new string[]{"*"}, new string[]{"TESTSTEP"}, new string[]{"TESTID = "," AND STEP = "}, new string[]{testId + "",this.step}, new string[0], "TESTSTEP", true, true);
			System.Data.DataRow thisRow = ds.TESTSTEP.FindByTESTSTEPID(testStepId);

			thisRow.BeginEdit();
			thisRow["STEP"] = step;
			thisRow["ACTIONS"] = actions;
			thisRow["COMMENT"] = comment;
			thisRow["EXPECTEDRESULT"] = expectedResult;
			thisRow.EndEdit();
			// Success requires that exactly one row is reported as updated; on any other count the
			// object keeps its old values.
			if(comm.Update((QM)ds.GetChanges(), "TESTSTEP", new string[]{"STEP","ACTIONS","COMMENT","EXPECTEDRESULT"}, new string[]{"","","","",},new string[]{" TESTSTEPID = "}, new string[]{testStepId+""}, true, true) == 1)
			{
				this.step = step;
				this.actions = actions;
				this.comment = comment;
				this.expectedResult = expectedResult;
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Returns the step text, so lists that show the object directly display it.
		/// </summary>
		public override string ToString()
		{
			return step;
		}
	}
}
