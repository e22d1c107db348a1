/*
 * Keeps one row of the TESTRUN table: the result of running a test, with its user, date, result
 * code, summary, version text and a result file as bytes, plus optional step results. Readers fill
 * the shared QM dataset ds and build new TestRun objects that get the same comm through
 * SetDataCmd. Add stores the run, then stores each step run under the new id. When the Option
 * setting AutoIssueCreation is 1, it also files an Issue for a failed run and for each failed
 * step, where a result of 0 counts as failed. Update and Delete look for their row in ds after a
 * fresh query, so they work on an object whose testRunId and testId match a stored row.
 */
using System;
using System.Data;
using qm.db;

namespace qm
{   
	public class TestRun:DataItem
	{   private int testRunId;
        private int testId;
        private int testUser;
        private int testRundate;
        private int testResult;
        private string summary;
        private string version;
        /// <summary>
        /// Never null after a constructor: a null file becomes a one-byte array, as it does in
        /// Update.
        /// </summary>
        private byte[] resultFile;
        /// <summary>
        /// Null from the parameterless constructor and from GetFromKey, empty from Get(long). This
        /// is why Add checks it for null.
        /// </summary>
        private TestStepRun[] testStepRun;
        private QM ds = new QM();

        public TestRun() 
        {
            testId = 0;
            testUser = 0;
            testRundate = 0;     
            testResult = 0;     
            summary = "";     
            version = "";     
            resultFile = new byte[1] ;   
        }
        public TestRun(int tId,int userId,int date,int result,string summ,string ver,byte[] resultFile,
        TestStepRun[] tSRun ) {

            testId = tId ; 
            testUser = userId;   
            testRundate = date; 
            testResult = result; 
            summary = summ;	
            version = ver;
            if( resultFile != null )
                this.resultFile = resultFile;
            else
                this.resultFile = new byte[1] ;   
            testStepRun = tSRun;
        
        }

        /// <summary>
        /// Reads by primary key. Returns null when no row matches, otherwise the first row, with
        /// TestStepRuns left null.
        /// </summary>
        public TestRun GetFromKey(int testRunId){
            comm.SelectDataSet(ds,false,
                new string[]{ "*" },
                new string[]{ "TESTRUN" },
                new string[]{ "TESTRUN.TESTRUNID = " },
                new string[]{  Convert.ToString( testRunId ) },
                new string[]{  },
                "TESTRUN",true,true);
            if(ds.TESTRUN.Rows.Count == 0){
                return null;
            }
            TestRun tsr = new TestRun(
                ds.TESTRUN[0].TESTID,
                ds.TESTRUN[0].TESTUSER,
                ds.TESTRUN[0].TESTRUNDATE,
                ds.TESTRUN[0].TESTRESULT,
                ds.TESTRUN[0].SUMMARY,
                ds.TESTRUN[0].VERSION,
                ds.TESTRUN[0].RESULTFILE,null );

            tsr.TestRunId = ds.TESTRUN[0].TESTRUNID;
            tsr.SetDataCmd(comm);            
            return tsr;
        }

        /// <summary>
        /// Takes a test id and returns all of its runs, or an empty array when there are none. Each
        /// run gets an empty step array, not null.
        /// </summary>
        public TestRun[] Get(long tId) { 
             TestRun[] T = null;
            
             ds = comm.SelectDataSet(ds,false,
                new string[]{ "*" },
                new string[]{ "TESTRUN" },
                new string[]{ "TESTRUN.TESTID = " },
                new string[]{  tId+"" },
                new string[]{  },
                "TESTRUN",true,true);
            T = new TestRun[ds.TESTRUN.Rows.Count];
            for(int j=0; j < ds.TESTRUN.Rows.Count; j++) {
                T[j] = new TestRun(ds.TESTRUN[j].TESTID,
                    ds.TESTRUN[j].TESTUSER,
                    ds.TESTRUN[j].TESTRUNDATE,
                    ds.TESTRUN[j].TESTRESULT,
                    ds.TESTRUN[j].SUMMARY,
                    ds.TESTRUN[j].VERSION,
                    ds.TESTRUN[j].RESULTFILE,new TestStepRun[0]);
                T[j].testRunId = ds.TESTRUN[j].TESTRUNID;
                T[j].SetDataCmd(comm);
            }
            
            return T;
        }

        /// <summary>
        /// projectId is used only to fill the Issue records; the run itself has no project column
        /// here.
        /// </summary>
        public  int Add(int projectId)
        {
            // Loads this test's runs into ds so the new row joins the same table. Insert then
            // receives only the changed rows that DataSet.GetChanges returns.
            comm.SelectDataSet(ds,false,
                new string[]{ "*" },
                new string[]{ "TESTRUN" },
                new string[]{ "TESTID = " },
                new string[]{ ""+ testId },
                new string[]{  },
                "TESTRUN",true,true);
            // 0 is a placeholder id; the value Insert returns becomes testRunId. The type array
            // lines up with the eight column names, with Binary for RESULTFILE last.
            ds.TESTRUN.AddTESTRUNRow(0 ,testId, testUser, testRundate, testResult , summary, version, resultFile );
            testRunId = (int)comm.Insert((QM)ds.GetChanges(),"TESTRUN",
                new string[]{	"TESTRUNID","TESTID","TESTUSER","TESTRUNDATE","TESTRESULT","SUMMARY",
                    "VERSION","RESULTFILE" },
                new string[]{	"","","","","","","","" },
                new DbType[]{	DbType.String, DbType.String,DbType.String,DbType.String,DbType.String,DbType.String,DbType.String,
                                DbType.Binary});
            // Loads the Test whose names and description fill the issues. Get replaces tmp.
            Test tmp = new Test();
            tmp.SetDataCmd(comm);
            tmp = tmp.Get(TestId);
            Option opt = new Option();
            opt.SetDataCmd(comm);
            // This runs before the testRunId check, so when AutoIssueCreation is 1, a failed run
            // files its issue even if Add later returns -1. The same numeric and string arguments
            // to Issue are repeated for the step issues below.
            if(( testResult == 0 ) &&(opt.Get().AutoIssueCreation == 1)) {
                Issue iss = new Issue(1,tmp.CustomizedName,"",Summary,
                    tmp.TestDesc, TestUser,TestUser,tmp.TestDesc,2,1,1,-1,1,1,projectId,-1 ,TestUser,"","1.0",1,1,2);
                iss.SetDataCmd(comm);
                iss.Add(TestUser);
            }
            
            // Step runs are stored only when Insert gave a positive id. Each one is tied to that
            // id through TestRunId before its own Add.
            if( testRunId > 0 )
            {
                if (TestStepRuns != null) { 
                    for(int i=0;i< TestStepRuns.Length;i++)
                    {   
                        TestStepRuns[i].TestRunId = testRunId;
                        TestStepRuns[i].SetDataCmd(comm);
                        TestStepRuns[i].Add();
                        // opt.Get() is queried again for every failed step instead of reusing the
                        // earlier result.
                        if(( TestStepRuns[i].Result == 0 )&&(opt.Get().AutoIssueCreation == 1)) {
                            TestStep ts = new TestStep();
                            ts.SetDataCmd(comm);
                            ts = ts.Get(TestStepRuns[i].TestStepId);
                            Issue iss ;
                            // When the step cannot be loaded, the step run's summary takes the
                            // place of the step text in the title and description.
                            if (ts != null) {
                                iss = new Issue(1,ts.Step,"",TestStepRuns[i].Summary,
                                    tmp.CustomizedName+": "+ ts.Step, TestUser,TestUser,tmp.TestDesc,2,1,1,-1 ,1,1,projectId,-1,TestUser,"","1.0",1,1,2);
                            }else {
                                iss = new Issue(1,TestStepRuns[i].Summary,"",TestStepRuns[i].Summary,
                                    tmp.CustomizedName+": "+ TestStepRuns[i].Summary, TestUser,TestUser,tmp.TestDesc,2,1,1,-1 ,1,1,projectId,-1,TestUser,"","1.0",1,1,2);
                            }
                            iss.SetDataCmd(comm);
                            iss.Add(TestUser);
                        }
                    }
                }
                return testRunId;
            }
            else
                return -1;
        }
        
        /// <summary>
        /// Overwrites every column of the run given by TestRunId with the arguments, turning a null
        /// file into a one-byte array. Returns true only when comm.Update reports exactly one row.
        /// </summary>
        public bool Update(int testId, int userId, int runDate,  int result, string summary, string version, byte[] resultFile)
        {
            if (resultFile == null)
                resultFile = new byte[1] ;
            comm.SelectDataSet(ds,false,
                new string[]{ "*" },
                new string[]{ "TESTRUN" },
                new string[]{ "TESTRUNID = " },
                new string[]{  Convert.ToString(TestRunId) },
                new string[]{  },
                "TESTRUN",true,true);
            // Null when no stored row has this id, and then BeginEdit throws.
            DataRow dr = ds.TESTRUN.FindByTESTRUNID(TestRunId);
            dr.BeginEdit();
            dr["TESTID"]      = testId;
            dr["TESTUSER"]    = userId;
            dr["TESTRUNDATE"] = runDate;
            dr["TESTRESULT"]  = result;
            dr["SUMMARY"]     = summary;
            dr["VERSION"]     = version;
            dr["RESULTFILE"]  = resultFile;
            dr.EndEdit();

            // The second array gives a type hint for each column; only RESULTFILE is marked
            // binary.
            if(comm.Update((QM)ds.GetChanges(),"TESTRUN" ,
                new string[]{ "TESTID", "TESTUSER","TESTRUNDATE","TESTRESULT","SUMMARY","VERSION","RESULTFILE"},
                new string[]{ "", "","","","","","binary" },
                new string[]{ " TESTRUNID = "},
                new string[]{ Convert.ToString(TestRunId) },true,true ) == 1)
                return true;
            else
                return false;
        }
        
        /// <summary>
        /// Loads the runs of testId and looks for this run among them, so testRunId must belong to
        /// that test; otherwise FindByTESTRUNID yields null and the call throws. Returns true only
        /// when exactly one row is deleted.
        /// </summary>
        public bool Delete()
        {
            comm.SelectDataSet(ds,false,
                new string[]{ "*" },
                new string[]{ "TESTRUN" },
                new string[]{ "TESTID = "},
                new string[]{ testId+"" },
                new string[]{  },"TESTRUN",true,true);
            
            ds.TESTRUN.FindByTESTRUNID(testRunId).Delete();
            if(comm.Delete(ds,"TESTRUN",
                new string[]{ "TESTRUNID = "},
                new string[]{ testRunId+""},true,true ) == 1)
                return true;
            else
                return false;
        }

        public int TestRunId
        {
            get{ return testRunId;}
            set{ testRunId = value;}
        }

        public int TestId
        {
            get{ return testId;}
            set{ testId = value;}
        }

        public int TestUser
        {
            get{ return testUser;}
            set{ testUser = value;}
        }

        public int TestRunDate
        {
            get{ return testRundate;}
            set{ testRundate = value;}
        }

        public int TestResult
        {
            get{ return testResult;}
            set{ testResult = value;}
        }

        public string Summary
        {
            get{ return summary;}
            set{ summary = value;}
        }

        public string Version
        {
            get{ return version;}
            set{ version = value;}
        }

        public byte[] ResultFile
        {
            get{ return resultFile;}
            set{ resultFile = value;}
        }
        public TestStepRun[] TestStepRuns
        {
            get{ return testStepRun;}
            set{ testStepRun = value;}
        }
    }
}
