/*
 * Manages the link between one test and one issue stored in the TESTISSUE table: reading the items
 * on the other side of the link, adding the link once, and removing it. Get, Add and Delete all
 * work through comm and the typed QM dataset held in ds, building WHERE clauses from paired
 * fragments and values. The link is keyed by the pair issueId and testId, so both must be set, by
 * constructor or properties, before Add or Delete.
 */
using System;

using dormetro.db;
using qm;

namespace dormetro
{
    public class TestIssue : DataItem
    {
        private int id;
        private int testId;
        private int issueId;

        /// <summary>
        /// Typed dataset reused by every call; Get replaces it with the dataset that SelectDataSet
        /// returns.
        /// </summary>
        private QM ds = new QM();

        public TestIssue()
        {
            // -1 marks a link not yet stored; the two-argument constructor uses 0 instead, and Add
            // overwrites id with the inserted key.
            id = -1;
            issueId = 0;
            testId = 0;
        }

        public TestIssue(int issId, int tstId)
        {
            id = 0;
            issueId = issId;
            testId = tstId;
        }

        public object[] Get()
        {
            // Stays null when neither id is positive, so callers must check for null as well as
            // for an empty array.
            object[] obj = null;
            int i;

            // Get test by linked issue
            if (issueId > 0)
            {
                // issueId wins when both ids are positive: with issueId 5 and testId 3, only the
                // tests linked to issue 5 are returned. The join to TEST is passed as an extra
                // clause after the ISSUEID condition.
                ds = comm.SelectDataSet(ds, false, new string[] {"TEST.*"}, 
                    new string[] {"TESTISSUE", "TEST"}, new string[] {
                    "TESTISSUE.ISSUEID = "}, new string[] {
                    issueId.ToString() }, 
                    new string[] { " AND TESTISSUE.TESTID = TEST.TESTID" }, "TEST", true, true);

                // The array's runtime type is Test[], so only Test objects can be stored in it.
                obj = new Test[ds.TEST.Rows.Count];
                
                for (i = 0; i < obj.Length; i++)
                {
                    // TestId is set after construction because the constructor takes no key, and
                    // each Test is handed the same comm through SetDataCmd.
                    obj[i] = new Test(ds.TEST[i].TESTTYPEID, ds.TEST[i].OWNERID, ds.TEST[i].CUSTOMIZEDNAME,
                        ds.TEST[i].STATUSID, ds.TEST[i].PRIORITYID, ds.TEST[i].SCRIPTNAME, 
                        ds.TEST[i].SCRIPTPATH, ds.TEST[i].TESTDESC, ds.TEST[i].FUNCTIONALITY, ds.TEST[i].RISK, 
                        ds.TEST[i].SHOULDITERATE, ds.TEST[i].PARENTID, ds.TEST[i].PROJID);

                    ((Test)obj[i]).TestId = ds.TEST[i].TESTID;
                    ((Test)obj[i]).SetDataCmd(comm);
                }
            }

            // Get issue by linked test
            else if (testId > 0)
            {
                // Mirrors the branch above: ISSUE rows joined through TESTISSUE.TESTID become
                // Issue objects, with IssueId set afterwards.
                ds = comm.SelectDataSet(ds, false, new string[] { "ISSUE.*" },
                    new string[] { "TESTISSUE", "ISSUE" }, new string[] {
                    "TESTISSUE.TESTID = "}, new string[] {
                    testId.ToString() }, new string[] {
                    " AND TESTISSUE.ISSUEID = ISSUE.ISSUEID" }, "ISSUE", true, true);

                obj = new Issue[ds.ISSUE.Rows.Count];

                for (i = 0; i < obj.Length; i++)
                {
                    obj[i] = new Issue(ds.ISSUE[i].ISSUETYPEID, ds.ISSUE[i].CUSTOMIZEDNAME, ds.ISSUE[i].ISSUETITLE,
                        ds.ISSUE[i].ISSUEDESC, ds.ISSUE[i].STEPSTOREP, ds.ISSUE[i].REPORTERID, ds.ISSUE[i].ASSIGNEDTOID,
                        ds.ISSUE[i].CONFIGDESC, ds.ISSUE[i].STATUSID, ds.ISSUE[i].PRIORITYID, ds.ISSUE[i].SEVERITYID,
                        ds.ISSUE[i].REFERENCEISSUEID, ds.ISSUE[i].BUILDID, ds.ISSUE[i].RELEASEID, ds.ISSUE[i].PROJID, 
                        ds.ISSUE[i].FREQUENCYID, ds.ISSUE[i].ASSIGNEDBYID, ds.ISSUE[i].LOCKEDBY, ds.ISSUE[i].VERSION, 
                        ds.ISSUE[i].PLATFORMID, ds.ISSUE[i].MODULEID, ds.ISSUE[i].ISSUESTATUS);

                    ((Issue)obj[i]).IssueId = ds.ISSUE[i].ISSUEID;
                    ((Issue)obj[i]).SetDataCmd(comm);
                }
            }

            return obj;
        }

        public int Add()
        {
            // Refuses a duplicate pair: if a TESTISSUE row already has this ISSUEID and TESTID,
            // the method returns -1 without inserting.
            if (comm.SelectDataSet(ds, false, new string[] { "ID", "ISSUEID", "TESTID" }, 
                new string[] { "TESTISSUE" }, new string[] {
                "ISSUEID = ", " AND TESTID = " }, new string[] {
                issueId.ToString(), testId.ToString() }, new string[] { },
                "TESTISSUE", true, true).TESTISSUE.Rows.Count > 0) { return -1; }

            // The ID column gets 0 here; the key stored in id is whatever comm.Insert returns,
            // cast to int.
            ds.TESTISSUE.AddTESTISSUERow(0, testId, issueId);
            id = (int)comm.Insert(ds, "TESTISSUE", new string[] { "ID", "TESTID", "ISSUEID" }, new string[] {"", "", 
                ""}, null);

            return id;
        }

        /// <summary>
        /// Returns true only when comm.Delete reports exactly 1, so it returns false both when no
        /// link matches and when two or more do.
        /// </summary>
        public Boolean Delete()
        {
            // Loads every TESTISSUE row, not only the matching ones, so that the loop below can
            // mark the matching rows as deleted in ds.
            comm.SelectDataSet(ds, false, new string[] { "ID", "ISSUEID", "TESTID" }, 
                new string[] { "TESTISSUE" }, new string[] { }, new string[] { }, 
                new string[] { }, "TESTISSUE", true, true);

            // Search is TestIssue link
            for (int i = 0; i < ds.TESTISSUE.Rows.Count; i++)
            {
                if (issueId == ds.TESTISSUE[i].ISSUEID && testId == ds.TESTISSUE[i].TESTID)
                { ds.TESTISSUE[i].Delete(); }
            }

            // Delete the row in table TESTISSUE        
            if (comm.Delete(ds, "TESTISSUE", new string[] { "ISSUEID = ", " AND TESTID = " },
                new string[] { issueId.ToString(), testId.ToString() }, true, true)
                == 1) { return true; }
            else { return false; }
        }



        // Property methods

        public int IssueId
        {
            // The setters change the link key without touching id, so a later Add or Delete acts
            // on the new pair.
            set { issueId = value; }
            get { return issueId; }
        }

        public int TestId
        {
            set { testId = value; }
            get { return testId; }
        }
    }
    //class
}
