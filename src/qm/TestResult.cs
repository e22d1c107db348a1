using System;
using System.Data;
using System.Collections;
using dormetro.db;

namespace qm 
{
	/// <summary>
	/// Summary description for TestResult.
	/// </summary>
	public class TestResult : DataItem 
	{
		private int testResultId;
		private string testResultName;
		private string testResultDesc;
		private int active;
        private QM ds = new QM();
		/// <summary>
		/// The column headings follow the order ID, name, description, active used by the selects
		/// below.
		/// </summary>
		public static string[] testResultFields = new string[4] { "ID", "Test Result", "Description", "Active"}; 

        /// <summary>
        /// The values are 0, 1 and 2 in declaration order, so reordering the members changes the
        /// stored numbers.
        /// </summary>
        public enum Id { FAIL, WARNING, PASS }

		public TestResult() 
		{
			testResultName = "";
			testResultDesc = "";
        }

		public TestResult(string name,string desc)
		{
			testResultName = name;
			testResultDesc = desc;
        }
		
		public TestResult GetFromKey(int id)
		{
			TestResult currTR = null;

			// Element [0] is read without a count check, so an id with no row throws.
			ds = comm.SelectDataSet(ds, false, new string[]{"TESTRESULTID","TESTRESULTNAME","TESTRESULTDESC","ACTIVE"}, new string[]{"TESTRESULT   "}, new string[]{" TESTRESULTID   = "}, new string[]{Convert.ToString(id)}, new string[0], "TESTRESULT", true, true);

			currTR = new TestResult(ds.TESTRESULT[0].TESTRESULTNAME, ds.TESTRESULT[0].TESTRESULTDESC);
			
			currTR.testResultId = ds.TESTRESULT[0].TESTRESULTID;
			currTR.active = ds.TESTRESULT[0].ACTIVE;
			currTR.SetDataCmd(comm);
			
			return currTR;
		}

		/// <summary>
		/// Returns an array of all the test results in the database.
		/// </summary>
		/// <returns></returns>
		public TestResult[] GetAll()
		{
			TestResult[] testResultA = null;
			// ACTIVE is not selected, so Active stays 0 on every object that is returned.
			comm.SelectDataSet(ds, false, new string[]{"TESTRESULTID","TESTRESULTNAME","TESTRESULTDESC"}, new string[]{"TESTRESULT   "}, new string[0], new string[0], new string[0], "TESTRESULT", true, true);
					
			testResultA = new TestResult[ds.TESTRESULT.Rows.Count];
			for(int i = 0 ; i<testResultA.Length;i++)
			{
				testResultA[i] = new TestResult(ds.TESTRESULT[i].TESTRESULTNAME, ds.TESTRESULT[i].TESTRESULTDESC);
				testResultA[i].testResultId = ds.TESTRESULT[i].TESTRESULTID;
				testResultA[i].SetDataCmd(comm);
			}

			return testResultA;
		}
		 
		/// <summary>
		/// Returns an array of all the active test results in the database.
		/// </summary>
		/// <returns></returns>
		public TestResult[] Get()
		{
			TestResult[] testResultA = null;
			comm.SelectDataSet(ds, false, new string[]{"TESTRESULTID","TESTRESULTNAME","TESTRESULTDESC"}, new string[]{"TESTRESULT   "}, new string[]{"ACTIVE =  "}, new string[]{"1"}, new string[0], "TESTRESULT", true, true);
					
			testResultA = new TestResult[ds.TESTRESULT.Rows.Count];
			for(int i = 0 ; i<testResultA.Length;i++)
			{
				testResultA[i] = new TestResult(ds.TESTRESULT[i].TESTRESULTNAME, ds.TESTRESULT[i].TESTRESULTDESC);
				testResultA[i].testResultId = ds.TESTRESULT[i].TESTRESULTID;
				testResultA[i].SetDataCmd(comm);
			}

			return testResultA;
        }

		/// <summary>
		/// Returns a testresult with the given id.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public System.Collections.ArrayList Get(int id)
		{
			System.Collections.ArrayList results = null;
			results = comm.SelectArrayList(new string[]{"testresultid","testresultname","testresultdesc","Active"}, new string[]{"TestResult    "}, new string[]{"testresultid   = "}, new string[]{id+""}, 0);
			return results;
		}
        		
		/// <summary>
		/// Gets a list of all the test results in the database.
		/// </summary>
		/// <returns></returns>
		public System.Data.DataTable ViewTestResult()
		{
			// The filter "<> -1" exists only to supply a condition; in effect every row is loaded
			// into table TEMP.
			ds = comm.SelectDataSet(ds, false, new string[]{"TESTRESULTID","TESTRESULTNAME","TESTRESULTDESC","ACTIVE"}, new string[]{"TESTRESULT"}, new string[]{"TESTRESULTID <> "}, new string[]{"-1"}, new string[0], "TEMP", true, true);
			return ds.Tables["TEMP"];

		}
        

		/// <summary>
		/// Add test result to the DB
		/// </summary>
		/// <returns></returns>
		public int Add()
		{
			// A row is inserted only when no active test result has the same name; otherwise -1 is
			// returned and nothing is written.
			if(comm.SelectDataSet(ds, false, new string[]{"*"}, new string[]{"TESTRESULT"}, new string[]{" TESTRESULTNAME = ", " AND ACTIVE   =  "}, new string[]{testResultName==null?"":testResultName, "1"}, new string[0], "TESTRESULT", true, true).TESTRESULT.Rows.Count == 0)
			{
				ds.TESTRESULT.AddTESTRESULTRow(0,testResultName,testResultDesc,1);
				// The 0 is a placeholder id; the id assigned by the insert is returned. A null
				// name or description is stored as "".
				testResultId = (int)comm.Insert(ds, "TESTRESULT", new string[]{"TESTRESULTID","TESTRESULTNAME", "TESTRESULTDESC","ACTIVE"}, new string[]{Convert.ToString(0),testResultName==null?"":testResultName,testResultDesc==null?"":testResultDesc,1 + ""}, null);
				return testResultId;
			}

			return -1;

		}

		/// <summary>
		/// Deletes the test resulted that is stored in the object from DB.
		/// </summary>
		/// <returns></returns>
		public bool Delete()
		{
			ds = comm.SelectDataSet(ds, false, new string[]{"*"}, new string[]{"TESTRESULT"}, new string[]{" ACTIVE   =  "}, new string[]{"1"}, new string[0], "TESTRESULT", true, true);
			// This is a soft delete that sets Active to 0. Only active rows are loaded, so an
			// inactive result is not found and false is returned.
			System.Data.DataRow activeRow = ds.TESTRESULT.FindByTESTRESULTID(testResultId);
			if (activeRow == null)
				return false;
			activeRow["Active"] = 0;
			// True only when exactly one row was changed.
			if ((comm.Update(ds, "TESTRESULT", new string[]{"ACTIVE"}, new string[]{"0"}, new string[]{" TESTRESULTID = "}, new string[]{testResultId + ""}, true, true)) == 1) 
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Updates a test result given by a new name and description.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="desc"></param>
		/// <returns></returns>
		public bool Update(string name,string desc,int active)
		{
			// The row is loaded by its id, active or not, so an inactive result can be reactivated.
			ds = comm.SelectDataSet(ds, false, new string[]{"*"}, new string[]{"TESTRESULT"}, new string[]{" TESTRESULTID = "}, new string[]{testResultId + ""}, new string[0], "TESTRESULT", true, true);
			System.Data.DataRow thisRow = ds.TESTRESULT.FindByTESTRESULTID(testResultId);
			thisRow.BeginEdit();
			thisRow["TESTRESULTNAME"] = name;
			thisRow["TESTRESULTDESC"] = desc;
			thisRow["ACTIVE"] = active;
			thisRow.EndEdit();
			if(comm.Update(ds, "TESTRESULT", new string[]{"TESTRESULTID","TESTRESULTNAME", "TESTRESULTDESC","ACTIVE"}, new string[]{"","","","",}, new string[]{"TESTRESULTID = "}, new string[]{testResultId.ToString()}, true, true) == 1)
			{
				return true;
			}
			return false;
		}

		public override string ToString()
		{
			return testResultName;
		}

		#region getters/setters

		public int TestResultId 
		{
			get { return testResultId; }
			set { testResultId = value; }
		}

		public string TestResultName 
		{
			get { return testResultName; }
			set { testResultName = value; }
		}

		public string TestResultDesc 
		{
			get { return testResultDesc; }
			set { testResultDesc = value; }
		}

		public int Active
		{
			get { return active; }
			set { active = value; }
		}
		#endregion
	}
}
