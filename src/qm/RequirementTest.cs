/*
 * Represents one link between a requirement and a test, and reads, adds and removes such links in
 * the REQUIREMENTTEST table through the inherited comm object. Get looks in one direction only: a
 * positive requirement id yields the linked tests, otherwise a positive test id yields the linked
 * requirements. Add and Delete work on the requirement/test pair, so both ids must be set before
 * they are called. Every query loads its rows into the private QM dataset, which all methods
 * reuse.
 */
using System;
using System.Data.SQLite;

namespace qm
{
    public class RequirementTest : DataItem
    {
        /// <summary>
        /// -1 for an object built empty, 0 for a pair not yet stored, and the value returned by
        /// comm.Insert once Add succeeds.
        /// </summary>
        int id;
        int requirementId;
        int testId;
        /// <summary>
        /// Typed dataset shared by every query in this class; Get stores the SelectDataSet result
        /// back into it.
        /// </summary>
        private QM ds = new QM();

        public RequirementTest() 
        {
            this.id = -1;
            this.requirementId = 0;
            this.testId = 0;
        }

        public RequirementTest(int reqId, int tstId) 
        {
            this.id = 0;
            this.requirementId = reqId;
            this.testId = tstId;
        }

        /// <summary>
        /// Requirement id wins: with requirementId 5 the result is the Test rows joined to
        /// REQUIREMENTTEST rows with REQUIREMENTID 5, and testId is ignored. When both ids are 0 or
        /// less, no query runs and null is returned.
        /// </summary>
        public Object[] Get()
        {
            Object[] retVal = null;
            if (this.requirementId > 0)
            {
                this.ds = this.comm.SelectDataSet(ds, false, new String[] { "TEST.*" }, new String[] { "REQUIREMENTTEST", "TEST" }, new String[] { "REQUIREMENTID = " }, new String[] { "" + this.requirementId }, new String[] { " AND REQUIREMENTTEST.TESTID = TEST.TESTID" }, "TEST", true, true);
                // The array is created as Test[] so callers may cast the Object[] result; its
                // length is the number of joined rows.
                retVal = new Test[ds.TEST.Rows.Count];
                for (int i = 0; i < retVal.Length; i++)
                {
                    // The Test constructor takes no key, so TestId is set afterwards, and each
                    // object receives the same comm so it can run its own queries.
                    retVal[i] = new Test(ds.TEST[i].TESTTYPEID, ds.TEST[i].OWNERID, ds.TEST[i].CUSTOMIZEDNAME, ds.TEST[i].STATUSID, ds.TEST[i].PRIORITYID, ds.TEST[i].SCRIPTNAME, ds.TEST[i].SCRIPTPATH, ds.TEST[i].TESTDESC, ds.TEST[i].FUNCTIONALITY, ds.TEST[i].RISK, ds.TEST[i].SHOULDITERATE,ds.TEST[i].PARENTID, ds.TEST[i].PROJID);
                    ((Test)retVal[i]).TestId = ds.TEST[i].TESTID;
                    ((Test)retVal[i]).SetDataCmd(comm);
                }
            }
            else if (this.testId > 0)
            {
                this.ds = this.comm.SelectDataSet(ds, false, new String[] { "REQUIREMENT.*" }, new String[] { "REQUIREMENTTEST", "REQUIREMENT" }, new String[] { "REQUIREMENTTEST.TESTID = " }, new String[] { "" + this.testId }, new String[] { " AND REQUIREMENTTEST.REQUIREMENTID = REQUIREMENT.REQUIREMENTID" }, "REQUIREMENT", true, true);
                retVal = new Requirement[ds.REQUIREMENT.Rows.Count];
                for (int i = 0; i < retVal.Length; i++)
                {
                    // Same pattern for the other direction: one Requirement per joined row, keyed
                    // and given comm after construction.
                    retVal[i] = new Requirement(ds.REQUIREMENT[i].REQUIREMENTTYPEID, 
                        ds.REQUIREMENT[i].OWNERID, 
                        ds.REQUIREMENT[i].CUSTOMIZEDNAME, 
                        ds.REQUIREMENT[i].STATUSID, ds.REQUIREMENT[i].PRIORITYID, 
                        ds.REQUIREMENT[i].REQUIREMENTDESC,
                        ds.REQUIREMENT[i].PARENTID,
                        ds.REQUIREMENT[i].PROJECTID,
                        ds.REQUIREMENT[i].CREATIONDATE);
                    ((Requirement)retVal[i]).RequirmentId = ds.REQUIREMENT[i].REQUIREMENTID;
                    ((Requirement)retVal[i]).SetDataCmd(comm);
                }
            }
            return retVal;
        }

        public int Add()
        {
            // Refuses a duplicate pair: any existing row with the same requirement and test ids
            // makes Add return -1 without inserting.
            if (comm.SelectDataSet(ds, false, new String[] { "ID", "REQUIREMENTID", "TESTID" }, new String[] { "REQUIREMENTTEST" }, new String[] { "REQUIREMENTID = ", " AND TESTID = "}, new String[] { "" + requirementId, "" + testId }, new String[] { }, "REQUIREMENTTEST", true, true).REQUIREMENTTEST.Rows.Count > 0) return -1; 
            // The 0 in the ID column is only a placeholder; the value comm.Insert returns is what
            // becomes this.id.
            ds.REQUIREMENTTEST.AddREQUIREMENTTESTRow(0, requirementId, testId);
            this.id = (int)comm.Insert(ds, "REQUIREMENTTEST", new String[] { "ID", "REQUIREMENTID", "TESTID" }, new String[] { "", "", "" }, null);
            return id;
        }
        public bool Delete()
        {
            // Loads every REQUIREMENTTEST row so the matching ones can be marked deleted in the
            // dataset before the filtered delete is sent.
            comm.SelectDataSet(ds, false, new String[] {"ID", "REQUIREMENTID", "TESTID"}, new String[] { "REQUIREMENTTEST" }, new String[] { }, new String[] { }, new String[] { }, "REQUIREMENTTEST", true, true);
            for (int i = 0; i < ds.REQUIREMENTTEST.Rows.Count; i++)
            {
                if ((this.requirementId == ds.REQUIREMENTTEST[i].REQUIREMENTID) && (this.testId == ds.REQUIREMENTTEST[i].TESTID))
                {
                    ds.REQUIREMENTTEST[i].Delete();
                }
            }
            // Returns true only when comm.Delete returns exactly 1; any other count gives false.
            if (comm.Delete(ds, "REQUIREMENTTEST", new String[] { "REQUIREMENTID = ", " AND TESTID = " }, new String[] { "" + requirementId, "" + testId }, true, true) == 1) return true; else return false;
        }

        public int TestId
        {
            set
            {
                this.testId = value;
            }
            get
            {
                return this.testId;
            }
        }
        public int RequirementId
        {
            set
            {
                this.requirementId = value;
            }
            get
            {
                return this.requirementId;
            }
        }
        
    }
}
