/*
 * Stores runs of a test, with their step runs and a binary result file, in the TESTRUN table, and
 * files issues for failures. Loads fill the per-object dataset ds through comm and build TestRun
 * objects that share comm. Add writes the run, then writes each TestStepRun with the new run id.
 * When the Option setting AutoIssueCreation is 1, it also creates an Issue for a failed run and
 * for each failed step, where a result of 0 counts as failure. The constructors and Update replace
 * a null result file with a one-byte array.
 */
using System;
using System.Data;
using System.Data.SQLite;

using dormetro.db;

namespace qm
{
	public class TestRun : DataItem
	{
		private int testRunId;
		private int testId;
		private int testUser;
		private int testRundate;
		private int testResult;
		private string summary;
		private string version;
		private byte[] resultFile;
		private TestStepRun[] testStepRun;

		QM ds = new QM ();

		public TestRun()
		{
			testId = 0;
			testUser = 0;
			testRundate = 0;
			testResult = 0;
			summary = "";
			version = "";
			resultFile = new byte[0x1];
		}
		public TestRun( int tId, int userId, int date, int result, string summ,string ver,byte[] resultFile, TestStepRun[] tSRun )
		{
			testId = tId;
			testUser = userId;
			testRundate = date;
			testResult = result;
			summary = summ;
			version = ver;
			if (resultFile != null)
				this.resultFile = resultFile;
			else
				this.resultFile = new byte[0x1];
			testStepRun = tSRun;
		}
		/// <summary>
		/// Returns null when no row has this id; the returned run carries no step runs (null).
		/// </summary>
		public TestRun GetFromKey (int testRunId)
		{
			TestRun newRun;
			comm.SelectDataSet (ds, false, new String[]{"*"}, new String[]{"TESTRUN"}, 
				new String[]{"TESTRUN.TESTRUNID = "}, new String[]{Convert.ToString (testRunId)}, 
				new String[0], "TESTRUN", true, true);
			if (ds.TESTRUN.Rows.Count == 0)
				return null;
			newRun = new TestRun (ds.TESTRUN [0].TESTID, 
				ds.TESTRUN [0].TESTUSER, ds.TESTRUN [0].TESTRUNDATE, ds.TESTRUN [0].TESTRESULT, 
				ds.TESTRUN [0].SUMMARY, ds.TESTRUN [0].VERSION, ds.TESTRUN [0].RESULTFILE, null);
			newRun.TestRunId = ds.TESTRUN [0].TESTRUNID;
			newRun.SetDataCmd (comm);
			return newRun;
		}
		/// <summary>
		/// Lists every run of one test, each with an empty step-run array rather than null.
		/// </summary>
		public TestRun [] Get (long tId)
		{
			TestRun[] runs = null;
			ds = comm.SelectDataSet(ds, false, new String[]{"*"},
				new String[]{"TESTRUN"}, new String[]{"TESTRUN.TESTID = "},
				new String[]{tId + ""}, new String[0],"TESTRUN", true, true);
			runs = new TestRun[ ds.TESTRUN.Rows.Count];
			for(int i = 0; i < ds.TESTRUN.Rows.Count; ++i)
			{
				runs[i] = new TestRun(ds.TESTRUN[i].TESTID , ds.TESTRUN[i].TESTUSER , 
							ds.TESTRUN[i].TESTRUNDATE , ds.TESTRUN[i].TESTRESULT , ds.TESTRUN[i].SUMMARY, 
							ds.TESTRUN[i].VERSION, ds.TESTRUN[i].RESULTFILE, new TestStepRun[0] );
				runs[i].testRunId = ds.TESTRUN[i].TESTRUNID;
				runs[i].SetDataCmd (comm);
			}

			return runs;
		}
		public int Add(int projectId)
		{
			comm.SelectDataSet (ds, false, new String[]{"*"}, new String[]{"TESTRUN"}, 
				new String[]{"TESTID = "}, new String[]{testId + ""}, 
				new String[0], "TESTRUN", true, true);
			ds.TESTRUN.AddTESTRUNRow (0, testId, testUser, testRundate, testResult, 
				summary, version, resultFile);
			// The row is added with placeholder id 0, and GetChanges passes only that new row to
			// Insert. The DbType list marks RESULTFILE as binary and the rest as strings.
			testRunId = (int)comm.Insert ((QM)ds.GetChanges (), "TESTRUN", 
				new String[]{"TESTRUNID", "TESTID", "TESTUSER", "TESTRUNDATE",	"TESTRESULT", 							"SUMMARY", "VERSION", "RESULTFILE"}, 
				new String[]{"", "", "", "", "", "", "", ""},
				new DbType[] { DbType.String , DbType.String , DbType.String , DbType.String , 
							DbType.String , DbType.String , DbType.String,DbType.Binary});

			Test t = new Test();
			t.SetDataCmd (comm);
			t = t.Get (TestId);
			Option o = new Option();
			o.SetDataCmd (comm);
			// The run-level issue is filed before testRunId is checked, so it does not wait on the
			// insert's result.
			if (testResult == 0 && o.Get().AutoIssueCreation ==1) {
				Issue newIssue = new Issue (1, t.CustomizedName, "", Summary, t.TestDesc, 
				                            TestUser, TestUser, t.TestDesc, 2, 
				                            1, 1, -1, 1, 1, 
				                            projectId, -1, TestUser, "", "1.0", 1, 1, 2);
				newIssue.SetDataCmd (comm);
				newIssue.Add (TestUser);
			}
			if (testRunId > 0)
			{
				if( testStepRun != null)
				{
					for(int i = 0; i < testStepRun.Length; ++i)
					{
						// Each step run is given the new run id before its own Add, which links it
						// to this run.
						testStepRun[i].TestRunId = testRunId;
						testStepRun[i].SetDataCmd( comm );
						testStepRun[i].Add();

						// Option is queried again for every failed step. The issue title is the
						// step text when the TestStep is found, else the step run's summary; for
						// example, step "Open file" on a test with customized name "Login" gives
						// the description "Login: Open file".
						if (testStepRun [i].Result == 0 && o.Get().AutoIssueCreation ==1) {
							TestStep tStep = new TestStep ();
							tStep.SetDataCmd (comm);
							tStep = tStep.Get ((long)testStepRun [i].TestStepId);
							Issue newIssue;
							if (tStep != null) {
								newIssue = new Issue (1, tStep.Step, "", testStepRun [i].Summary, t.CustomizedName + ": " + tStep.Step, 
								                      TestUser, TestUser, t.TestDesc, 2, 
								                      1, 1, -1, 1, 1, 
								                      projectId, -1, TestUser, "", "1.0", 1, 1, 2);
							} else {
								newIssue = new Issue (1, testStepRun [i].Summary, "", testStepRun [i].Summary, t.CustomizedName + ": " + testStepRun [i].Summary, 
								                      TestUser, TestUser, t.TestDesc, 2, 
								                      1, 1, -1, 1, 1, 
								                      projectId, -1, TestUser, "", "1.0", 1, 1, 2);
							}
							newIssue.SetDataCmd (comm);
							newIssue.Add (TestUser);
						}
					}
				}
				return testRunId;
			}
			return -1;
		}
		/// <summary>
		/// A null file becomes a one-byte array. The row is found by TestRunId and edited, and only
		/// the changes go to Update, with "binary" marking RESULTFILE. True means exactly one row
		/// changed; the parameters shadow the fields, which keep their old values.
		/// </summary>
		public bool Update(int testId, int userId, int runDate, int result, 
			string summary, string version,byte[] resultFile)
		{
			if(resultFile == null)
			{
				resultFile = new byte[0x1];
			}
			comm.SelectDataSet(ds, false, new String[]{"*"}, new String[]{"TESTRUN"}, 
				new String[]{"TESTRUNID = "}, new String[]{Convert.ToString(TestRunId)}, 
				new String[0], "TESTRUN", true, true);
			DataRow dr = ds.TESTRUN.FindByTESTRUNID(TestRunId);
			dr.BeginEdit();
			dr["TESTID"] = testId;
			dr["TESTUSER"] = userId;
			dr["TESTRUNDATE"] = runDate;
			dr["TESTRESULT"] = result;
			dr["SUMMARY"] = summary;
			dr["VERSION"] = version;
			dr["RESULTFILE"] = resultFile;
			dr.EndEdit();
			if(comm.Update((QM)ds.GetChanges(), "TESTRUN", 
				new String[]{"TESTID","TESTUSER","TESTRUNDATE","TESTRESULT","SUMMARY","VERSION","RESULTFILE"}, 
				new String[]{"","","","","","","binary"}, 
				new String[]{" TESTRUNID = "}, 
				new String[]{Convert.ToString(TestRunId)}, true, true) == 1)
				return true;
			return false;
		}
		/// <summary>
		/// The row is searched for among runs of this object's testId, so testId must match the
		/// run's test for FindByTESTRUNID to find it. True means exactly one row was deleted.
		/// </summary>
		public bool Delete()
		{
			comm.SelectDataSet(ds, false, new String[]{"*"}, new String[]{"TESTRUN"},
				new String[]{"TESTID = "}, new String[]{testId + ""}, 
				new String[0], "TESTRUN", true, true);
			ds.TESTRUN.FindByTESTRUNID(testRunId).Delete();
			if(comm.Delete(ds, "TESTRUN", new String[]{"TESTRUNID = "}, new String[]{testRunId + ""}, true, true) == 1 )
				return true;
			return false;
		}

			
		public int TestRunId { get{ return testRunId; } set{ testRunId = value;}}
		public int TestId { get{ return testId; } set{ testId = value;}}
		public int TestUser { get{ return testUser; } set{ testUser = value;}}
		public int TestRunDate { get{ return testRundate; } set{ testRundate = value;}}
		public int TestResult { get{ return testResult; } set{ testResult = value;}}
		public string Summary { get{ return summary; } set{ summary = value;}}
		public string Version { get{ return version; } set{ version = value;}}
		public byte[] ResultFile { get{ return resultFile; } set{ resultFile = value;}}
		public TestStepRun[] TestStepRuns { get{ return testStepRun; } set{ testStepRun = value;}}
	}
}
