/*
 * Maps rows of a TESTRESULT table to TestResult objects and back: lookup by key, lists of all or
 * only active rows, a view table, an insert, a soft delete that sets ACTIVE to 0, and an update.
 * Most methods fill the shared ds dataset through comm, then copy row fields into new TestResult
 * objects, each handed the same comm through SetDataCmd. Add, Delete and Update act on this
 * instance's testResultId, so the id must be set first by a lookup, by Add or through the
 * property. Key values are turned into strings and passed beside the where-clause fragments.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml.XPath;

namespace dormetro
{
    public class TestResult : dormetro.DataItem
    {
        
        // web view fields list
        public static string[] testResultFields = { "ID", "Test Result", "Description", "Active" };
        private int testResultId;
        private string testResultName;
        private string testResultDesc;
        private int active;
        /// <summary>
        /// Dataset shared by every method; several of them also replace it with what SelectDataSet
        /// returns.
        /// </summary>
        private QM ds = new QM();

        /// <summary>
        /// Fixed numeric ids for three outcomes: FAIL is 0, WARNING is 1 and PASS is 2.
        /// </summary>
        public enum Id {
            PASS = 2,
            WARNING = 1,
            FAIL = 0
        }

        /// <summary>
        /// Name and description start as empty strings; id and active keep their default of 0.
        /// </summary>
        public TestResult() 
        {
            this.testResultName = "";
            this.testResultDesc = "";
        }
        
        /// <summary>
        /// Sets only name and description; the callers in this class fill in the id, and the active
        /// flag only where they copy it.
        /// </summary>
        public TestResult(string name, string desc) 
        {
            testResultName = name;
            testResultDesc = desc;
        }

        /// <summary>
        /// Selects the row whose TESTRESULTID equals id and builds the result from row 0, so id is
        /// expected to match a row because the count is not checked.
        /// </summary>
        public TestResult GetFromKey(int id)
        {
            TestResult reason = null;
            ds = comm.SelectDataSet(ds, false, new string[] { "TESTRESULTID",
																"TESTRESULTNAME",
																"TESTRESULTDESC",
																"ACTIVE" }, 
                                        new string[] {"TESTRESULT   "},
                                        new string[] { " TESTRESULTID   = " },
                                        new string[] { Convert.ToString(id) }, new string[0], "TESTRESULT", true, true);

            reason = new TestResult(this.ds.TESTRESULT[0].TESTRESULTNAME, this.ds.TESTRESULT[0].TESTRESULTDESC);
            reason.testResultId = this.ds.TESTRESULT[0].TESTRESULTID;
            reason.active = this.ds.TESTRESULT[0].ACTIVE;
            // The new object gets this instance's comm.
            reason.SetDataCmd(this.comm);
            return reason;
        }

        /// <summary>
        /// Returns every row, active or not. ACTIVE is neither selected nor copied, so Active stays
        /// 0 on each returned object.
        /// </summary>
        public TestResult[] GetAll() 
        {
            TestResult[] test = null;

  // Fill dataset
            comm.SelectDataSet(ds, false, new string[] { "TESTRESULTID",
																"TESTRESULTNAME",
																"TESTRESULTDESC"},
                                        new string[] {"TESTRESULT   " }, new string[0], new string[0], new string[0], "TESTRESULT", true, true);

  // Copy data into test results array
            test = new TestResult[ds.TESTRESULT.Rows.Count];

            for (int i = 0; i < test.Length; i++)
            {
                test[i] = new TestResult(this.ds.TESTRESULT[i].TESTRESULTNAME, this.ds.TESTRESULT[i].TESTRESULTDESC);
                test[i].testResultId = this.ds.TESTRESULT[i].TESTRESULTID;
                test[i].SetDataCmd(this.comm);

            }
            return test;
        }

        /// <summary>
        /// Returns only rows with ACTIVE = 1, yet Active is still 0 on each object because that
        /// column is not copied.
        /// </summary>
        public TestResult[] Get()
        {
            TestResult[] test = null;
            
            // Fill dataset
            comm.SelectDataSet(ds, false, new string[] { "TESTRESULTID",
																"TESTRESULTNAME",
																"TESTRESULTDESC" },
                                        new string[] { "TESTRESULT   " },
                                        new string[] { "ACTIVE =  " },
                                        new string[] { "1"}, new string[0], "TESTRESULT", true, true);

            // Copy data into test results array
            test = new TestResult[ds.TESTRESULT.Rows.Count];

            for (int i = 0; i < test.Length; i++)
            {
                test[i] = new TestResult(this.ds.TESTRESULT[i].TESTRESULTNAME, this.ds.TESTRESULT[i].TESTRESULTDESC);
                test[i].testResultId = this.ds.TESTRESULT[i].TESTRESULTID;
                test[i].SetDataCmd(this.comm);
            }
            return test;
        }
        
        /// <summary>
        /// Returns the raw ArrayList from SelectArrayList instead of TestResult objects; the id is
        /// turned into text by concatenation, so 5 becomes "5".
        /// </summary>
        public ArrayList Get(int id)
        {
            ArrayList reasonArray;
            reasonArray = comm.SelectArrayList(new string[] { "testresultid",
                                                                 "testresultname",
                                                                 "testresultdesc",
                                                                 "Active" },
                                                                 new string[] { "TestResult    " },
                                                                 new string[] { "testresultid   = " },
                                                                 new string[] { "" + id }, 0);
            return reasonArray;
        }

        /// <summary>
        /// The filter TESTRESULTID &lt;&gt; -1 keeps every row with any other id. Results go into a
        /// table named TEMP, and that table is returned.
        /// </summary>
        public DataTable ViewTestResult()
        {

            ds = comm.SelectDataSet(ds, false, new string[] { "TESTRESULTID",
                                                                "TESTRESULTNAME",
                                                                "TESTRESULTDESC",
																"ACTIVE" }, 
                                                                new string[] { "TESTRESULT" },
                                                                new string[] { "TESTRESULTID <> " },
                                                                new string[] { "-1" }, new string[0], "TEMP", true, true);

            return ds.Tables["TEMP"];
        }

        
        /// <summary>
        /// Returns the new id, or -1 when the name is taken. The check also requires ACTIVE = 1, so
        /// an inactive row with the same name does not block the insert.
        /// </summary>
        public int Add()
        {
            // Add inserts only when no active result has the same name; otherwise it returns -1
            // and nothing is written.
            if (comm.SelectDataSet(ds, false, new string[] {"*"}, new string[] {"TESTRESULT"}, new string[] {" TESTRESULTNAME = ", " AND ACTIVE   =  "}, new string[] {"" + testResultName, "1"}, new string[0], "TESTRESULT", true, true).TESTRESULT.Rows.Count == 0)
            {
                // The row is added locally with id 0 and active 1, and the same values go to
                // Insert. Whatever Insert returns, cast to int, becomes testResultId.
                ds.TESTRESULT.AddTESTRESULTRow(0, testResultName, testResultDesc, 1);
                
                this.testResultId = (int)comm.Insert(ds, "TESTRESULT",
                                                     new String[] { "TESTRESULTID", "TESTRESULTNAME", "TESTRESULTDESC","ACTIVE" },
                                new string[] { "" + 0, "" + this.testResultName, "" + this.testResultDesc, "1" }, null);

                return testResultId;
            }

            return -1;
        }
        
        /// <summary>
        /// Soft delete: the row stays and only ACTIVE becomes 0. The result is true only when
        /// comm.Update returns exactly 1.
        /// </summary>
        public bool Delete()
        {
            ds = comm.SelectDataSet(ds, false, new string[] { "*"}, new string[] { "TESTRESULT" }, new string[] { " ACTIVE   =  " }, new string[] { "1" }, new string[0], "TESTRESULT", true, true);

            // FindByTESTRESULTID searches only the rows just loaded, which are the active ones, so
            // this result must still be active to be found here; otherwise false is returned.
            DataRow activeRow = ds.TESTRESULT.FindByTESTRESULTID(this.testResultId);
            if (activeRow == null)
            {
                return false;
            }
            // The loaded row is changed first, then Update writes ACTIVE = 0 for this id.
            activeRow["Active"] = 0;
            
            if (comm.Update(ds, "TESTRESULT", new string[] {"ACTIVE"},
                                                new string[] { "0" },
                                                new string[] { " TESTRESULTID = " },
                                                new string[] { "" + testResultId }, true, true) == 1)
            {
                return true;
            }
            
            return false;
        }
        
        /// <summary>
        /// Overwrites name, description and active flag on the row with this instance's id. The new
        /// values are not copied into this object's own fields.
        /// </summary>
        public bool Update(string name, string desc, int active)
        {
            DataRow row;
            ds = comm.SelectDataSet(ds, false, new string[] { "*" }, new string[] { "TESTRESULT" }, new string[0], new string[0], new string[0], "TESTRESULT", true, true);

            // All rows were loaded, so the row is found whether this result is active or not;
            // the new values are set on it before Update sends them.
            row = ds.TESTRESULT.FindByTESTRESULTID(this.testResultId);
            // testResultId must exist in the table; otherwise no row is found and the edit cannot
            // start.
            row.BeginEdit();
            row["TESTRESULTNAME"] = name;
            row["TESTRESULTDESC"] = desc;
            row["ACTIVE"] = active;
            row.EndEdit();

            // The value array holds four empty strings; success means comm.Update returned exactly
            // 1.
            if (comm.Update(ds, "TESTRESULT", new string[] { "TESTRESULTID",
															"TESTRESULTNAME",
															"TESTRESULTDESC",
															"ACTIVE"},
                                                new string[] { "", "", "", "" },
                                                new string[] { "TESTRESULTID = " },
                                                new string[] { "" + testResultId }, true, true) == 1)
            {
                return true;
            }

            return false;
        }
        // property access methods

        public int TestResultId { 
            get { return testResultId; } 
            set { testResultId = value; } 
        }
        
        public string TestResultName {
            get { return testResultName; }
            set { testResultName = value; }
        }

        public string TestResultDesc {
            get { return testResultDesc; }
            set { testResultDesc = value; }
        }

        public int Active {
            get { return active; }
            set { active = value; }
        }

        /// <summary>
        /// Only the name is returned, so a result with name "Pass" prints as "Pass".
        /// </summary>
        public override string ToString() 
        {
            return testResultName;
        }
    }
}
