/*
 * Maps rows of the TESTSTEPRUN table to objects holding a run id, a step id, a result code and a
 * summary text, and writes them back through comm. Lookups fill ds with a filtered selection, copy
 * each row's columns into a new instance and hand comm to it with SetDataCmd. Add, Update and
 * Delete each select first, change the selected rows, then send either ds.GetChanges() or the
 * whole ds to comm. An instance's testStepRunId must be set, by a lookup or by Add, before Update
 * or Delete can find its row.
 */
using System;
using System.Data;

namespace qm
{
  public class TestStepRun : DataItem
  {
    private int         testStepRunId;
    private int         testRunId;
    private int         teststepId;
    private int         result;
    private string      summary;
    private QM          ds = new QM();
    public TestStepRun()
    {
      testStepRunId   =   0;
      testRunId       =   0;
      teststepId      =   0;
      result          =   0;
      summary         =   "";
    }
    /// <summary>
    /// Leaves testStepRunId at its default of 0; the lookup methods set it afterwards from the
    /// stored row.
    /// </summary>
    public TestStepRun(int tRunId, int tStepId, int res, string summ)
    {
      testRunId       =   tRunId;
      teststepId      =   tStepId;
      result          =   res;
      summary         =   summ;
    }
    /// <summary>
    /// The parameter shadows the field of the same name, so the query filters on the argument;
    /// returns null when no row matches, and otherwise builds the result from row 0 only.
    /// </summary>
    public TestStepRun GetFromKey(int testStepRunId)
    {
      comm.SelectDataSet(ds, false,
                                    new string[] { "*" }, 
                                    new string[] { "TESTSTEPRUN" }, 
                                    new string[] { "TESTSTEPRUN.TESTSTEPRUNID = " }, 
                                    new string[] { Convert.ToString(testStepRunId) }, 
                                    new string[] {},                                         
                                    "TESTSTEPRUN", true, true);
      if (ds.TESTSTEPRUN.Rows.Count == 0)
      {
        return null;
      }
      TestStepRun testStepRun = new TestStepRun(ds.TESTSTEPRUN[0].TESTRUNID, ds.TESTSTEPRUN[0].TESTSTEPID, ds.TESTSTEPRUN[0].RESULT,
                                            ds.TESTSTEPRUN[0].SUMMARY);
      testStepRun.TestStepRunId = ds.TESTSTEPRUN[0].TESTSTEPRUNID;
      testStepRun.SetDataCmd(comm);
      return testStepRun;
    }
    /// <summary>
    /// With no matching rows this overload returns an empty array, while the long overload returns
    /// null; Get(5) picks this one and Get(5L) the other, so callers must handle whichever result
    /// their overload gives.
    /// </summary>
    public TestStepRun[] Get(int testRunId)
    {
      TestStepRun[] tstepRun = null;
      comm.SelectDataSet(ds, false,
                                    new string[] { "*" }, 
                                    new string[] { "TESTSTEPRUN" }, 
                                    new string[] { "TESTSTEPRUN.TESTRUNID = " }, 
                                    new string[] { testRunId + "" }, 
                                    new string[] {},                                         
                                    "TESTSTEPRUN", true, true);
      tstepRun = new TestStepRun[ds.TESTSTEPRUN.Rows.Count];
      for (int n = 0; n < ds.TESTSTEPRUN.Rows.Count; n++)
      {
        tstepRun[n] = new TestStepRun(ds.TESTSTEPRUN[n].TESTRUNID, ds.TESTSTEPRUN[n].TESTSTEPID, ds.TESTSTEPRUN[n].RESULT,
                                      ds.TESTSTEPRUN[n].SUMMARY);
        // Writes the private field directly, whereas the long overload goes through the
        // TestStepRunId property, which makes the same assignment.
        tstepRun[n].testStepRunId = ds.TESTSTEPRUN[n].TESTSTEPRUNID;
        tstepRun[n].SetDataCmd(comm);
      }
      return tstepRun;
    }	
    public TestStepRun[] Get(long testRunId)
    {
      comm.SelectDataSet(ds, false,
                                    new string[] { "*" }, 
                                    new string[] { "TESTSTEPRUN" }, 
                                    new string[] { "TESTSTEPRUN.TESTRUNID = " }, 
                                    new string[] { Convert.ToString(testRunId) }, 
                                    new string[] {},                                                                                   
                                    "TESTSTEPRUN", true, true);
      if (ds.TESTSTEPRUN.Rows.Count == 0)
      {
        return null;
      }
      TestStepRun[] tstepRun = new TestStepRun[ds.TESTSTEPRUN.Rows.Count];
      for (int n = 0; n < ds.TESTSTEPRUN.Rows.Count; n++)
      {
        tstepRun[n] = new TestStepRun(ds.TESTSTEPRUN[n].TESTRUNID, ds.TESTSTEPRUN[n].TESTSTEPID, ds.TESTSTEPRUN[n].RESULT,
                                      ds.TESTSTEPRUN[n].SUMMARY);
        tstepRun[n].TestStepRunId = ds.TESTSTEPRUN[n].TESTSTEPRUNID;
        tstepRun[n].SetDataCmd(comm);
      }
      return tstepRun;
    }	
    /// <summary>
    /// Selects the run's rows before adding one; only the changes in ds, taken with GetChanges, are
    /// passed to Insert rather than the whole selection.
    /// </summary>
    public int Add()
    {
      comm.SelectDataSet(ds, false,
                                    new string[] { "*" }, 
                                    new string[] { "TESTSTEPRUN" }, 
                                    new string[] { "TESTRUNID = " }, 
                                    new string[] { testRunId + "" }, 
                                    new string[] {},                                     
                                    "TESTSTEPRUN", true, true);
          // The first argument, 0, fills TESTSTEPRUNID; the id kept on this object comes from the
          // value Insert returns.
          ds.TESTSTEPRUN.AddTESTSTEPRUNRow(0, testRunId, teststepId, result, summary);
          // The assignment inside the condition stores Insert's result in testStepRunId even when
          // it is 0 or negative, and the method then returns -1; a result of 42, for example, is
          // stored and returned.
          if (
              (testStepRunId = (int)comm.Insert((QM)ds.GetChanges(), "TESTSTEPRUN",
                                         new string[] { "TESTSTEPRUNID", "TESTRUNID", "TESTSTEPID", "RESULT", "SUMMARY" }, 
                          new string[] { "", "", "", "", "" },
                          null
                                         )) > 0
             )
          {
            return testStepRunId;
          }
          else
          {
            return -1;
          }
    }
    /// <summary>
    /// The arguments replace all four data columns of this object's row, but the object's own
    /// fields stay unchanged; the method returns true only when comm.Update reports exactly one
    /// row.
    /// </summary>
    public bool Update(int nTestRunId, int nTestStepId, int nResult, string sSummary)
    {
      comm.SelectDataSet(ds, false,
                                    new string[] { "*" }, 
                                    new string[] { "TESTSTEPRUN" }, 
                                    new string[] { "TESTSTEPRUNID = " }, 
                                    new string[] { Convert.ToString(this.TestStepRunId) }, 
                                    new string[] {},                                     
                                    "TESTSTEPRUN", true, true);
      
      // The row is looked up by key among the rows just selected, so TestStepRunId must match a
      // stored row.
      DataRow drow = ds.TESTSTEPRUN.FindByTESTSTEPRUNID(TestStepRunId);
      drow.BeginEdit();
      drow["TESTRUNID"] = nTestRunId;
      drow["TESTSTEPID"] = nTestStepId;
      drow["RESULT"] = nResult;
      drow["SUMMARY"] = sSummary;
      drow.EndEdit();
      if (
          comm.Update((QM)ds.GetChanges(), "TESTSTEPRUN",
                                     new string[] { "TESTRUNID", "TESTSTEPID", "RESULT", "SUMMARY"  }, 
                                     new string[] {"", "", "", ""}, 
                                     new string[] { " TESTSTEPRUNID = " }, 
                                     new string[] {  Convert.ToString(this.TestStepRunId) },
                                     true, true
                                     ) == 1
         )
      {
        return true;
      }
      else
      {
        return false;
      }
    }
    /// <summary>
    /// Selects every row of the same run and marks only this object's row deleted. It then passes
    /// the whole ds to comm.Delete with a filter on testStepRunId, and returns true only for
    /// exactly one affected row.
    /// </summary>
    public bool Delete()
    {
      ds = comm.SelectDataSet(ds, false,
                                           new string[] { "*" },
                                           new string[] { "TESTSTEPRUN" },
                                           new string[] { "TESTRUNID = " },
                                           new string[] { testRunId + "" },
                                           new string[] { },
                                           "TESTSTEPRUN", true, true);
      ds.TESTSTEPRUN.FindByTESTSTEPRUNID(testStepRunId).Delete();
      if (
          comm.Delete( ds,
                       "TESTSTEPRUN",
                       new string[] { "TESTSTEPRUNID = "  },
                       new string[] { testStepRunId + "" },
                       true, true)
         == 1
         )
      {
        return true;
      }
      else
      {
        return false;
      }
    }
    /// <summary>
    /// Joins the five fields with hyphens; id 7, run 3, step 2, result 1 and summary ok give
    /// 7-3-2-1-ok, and hyphens inside the summary are not escaped.
    /// </summary>
    public override string ToString()
    {
      return ( testStepRunId + "-" +
        testRunId + "-" +
        teststepId + "-" +
        result + "-" +
        summary);
    }
    public int TestStepRunId
    {
      get
      {
        return testStepRunId;
      }
      set
      {
        testStepRunId = value;
      }
    }
    public int TestRunId
    {
      get
      {
        return testRunId;
      }
      set
      {
        testRunId = value;
      }
    }
    public int TestStepId
    {
      get
      {
        return teststepId;
      }
      set
      {
        teststepId = value;
      }
    }
    public int Result
    {
      get
      {
        return result;
      }
      set
      {
        result = value;
      }
    }
    public string Summary
    {
      get
      {
        return summary;
      }
      set
      {
        summary = value;
      }
    }
  }
}
