/*
 * Stores log entries for issues: each IssueLog carries one ISSUELOG row, and one issue id can have
 * many rows. Get reads all rows for an issue into new instances, setting issueLogId and passing
 * comm along with SetDataCmd. Add inserts the current field values as a new active row, and Delete
 * asks comm to delete every row for an issue. The value order in the constructor, in
 * AddISSUELOGRow and in the insert column list has to stay aligned.
 */
using System;
using dormetro.db;


namespace qm
{
    public class IssueLog : DataItem
    {
        /// <summary>
        /// issueLogId is the row key; no constructor sets it, only Get does.
        /// </summary>
        private int issueLogId;
        private int issueId;
        private int issueType;
        private string customizedName;
        private string issueTitle;
        private string issueDesc;
        private string stepsToRep;
        private int reporter;
        private int assignedTo;
        private string configDesc;
        private int statusId;
        private int priority;
        private int severity;
        private int referenceIssue;
        private int build;
        private int release;
        private int proj;
        private int frequency;
        private int assignedBy;
        private string lockedBy;
        private string version;
        private int platformId;
        private int moduleId;
        private int timeStamp;
        private int modifiedBy;

        /// <summary>
        /// This dataset is used by Add and Delete; Get uses a fresh QM on each call instead.
        /// </summary>
        private QM ds = new QM();

        /// <summary>
        /// Each numeric field starts at 0 and each string at an empty string, so Add on a bare
        /// instance inserts zeros and empty text.
        /// </summary>
        public IssueLog()
        {
            this.issueId = 0;
            this.issueType = 0;
            this.customizedName = "";
            this.issueTitle = "";
            this.issueDesc = "";
            this.stepsToRep = "";
            this.reporter = 0;
            this.assignedTo = 0;
            this.configDesc = "";
            this.statusId = 0;
            this.priority = 0;
            this.severity = 0;
            this.referenceIssue = 0;
            this.build = 0;
            this.release = 0;
            this.proj = 0;
            this.frequency = 0;
            this.assignedBy = 0;
            this.lockedBy = "";
            this.timeStamp = 0;
            this.version = "";
            this.platformId = 0;
            this.moduleId = 0;
            this.modifiedBy = 0;
        }

        /// <summary>
        /// The order matches the arguments Get passes. The row key is not a parameter, and
        /// timeStamp comes before ver here, unlike in the insert columns.
        /// </summary>
        public IssueLog(int issId, int type, String customName, String title, String desc, String steps, int reporter, int assignedTo, 
                        String configDesc, int statusId, int priority, int severity, int refIssue, int build, int rel, int proj, 
                        int freq, int assignedBy, String lockedBy, int timeStamp, String ver, 
                        int plat, int mod, int modifyBy)
        {
            this.issueId = issId;
            this.issueType = type;
            this.customizedName = customName;
            this.issueTitle = title;
            this.issueDesc = desc;
            this.stepsToRep = steps;
            this.reporter = reporter;
            this.assignedTo = assignedTo;
            this.configDesc = configDesc;
            this.statusId = statusId;
            this.priority = priority;
            this.severity = severity;
            this.referenceIssue = refIssue;
            this.build = build;
            this.release = rel;
            this.proj = proj;
            this.frequency = freq;
            this.assignedBy = assignedBy;
            this.lockedBy = lockedBy;
            this.timeStamp = timeStamp;
            this.version = ver;
            this.platformId = plat;
            this.moduleId = mod;

            this.modifiedBy = modifyBy;
        }

        public IssueLog[] Get(int issId)
        {
            IssueLog[] list = null;
            // Selects every column of each row whose ISSUEID matches; an id with no rows gives an
            // empty array.
            QM result = comm.SelectDataSet(new QM(), false, new String[] { "*" }, new String[] { "ISSUELOG" }, new String[] { " ISSUEID = " }, new String[] { "" + issId }, new String[] { }, "ISSUELOG", true, true);
            list = new IssueLog[result.ISSUELOG.Rows.Count];

            for (int i = 0; i < list.Length; i++)
            {
                list[i] = new IssueLog(result.ISSUELOG[i].ISSUEID, result.ISSUELOG[i].ISSUETYPEID, result.ISSUELOG[i].CUSTOMIZEDNAME,
                                        result.ISSUELOG[i].ISSUETITLE, result.ISSUELOG[i].ISSUEDESC, result.ISSUELOG[i].STEPSTOREP,
                                        result.ISSUELOG[i].REPORTERID, result.ISSUELOG[i].ASSIGNEDTOID, result.ISSUELOG[i].CONFIGDESC,
                                        result.ISSUELOG[i].STATUSID, result.ISSUELOG[i].PRIORITYID, result.ISSUELOG[i].SEVERITYID,
                                        result.ISSUELOG[i].REFERENCEISSUEID, result.ISSUELOG[i].BUILDID, result.ISSUELOG[i].RELEASEID, result.ISSUELOG[i].PROJID,
                                        result.ISSUELOG[i].FREQUENCYID, result.ISSUELOG[i].ASSIGNEDBYID, result.ISSUELOG[i].LOCKEDBY, result.ISSUELOG[i].TIMEST,
                                        result.ISSUELOG[i].VERSION, result.ISSUELOG[i].PLATFORMID, result.ISSUELOG[i].MODULEID, result.ISSUELOG[i].MODIFIEDBY);
                // The key is set after construction because the constructor has no parameter for
                // it.
                list[i].issueLogId = result.ISSUELOG[i].ISSUELOGID;
                list[i].SetDataCmd(comm);
            }
            return list;
        }

        public int Add()
        {
            // The arguments follow the column list of the Insert call below: key placeholder 0
            // first, and the literal 1 falls on ACTIVE, between PLATFORMID and MODULEID.
            ds.ISSUELOG.AddISSUELOGRow(0, this.issueId, this.issueType, this.customizedName, this.issueTitle, this.issueDesc, this.stepsToRep, this.reporter,
                                        this.assignedTo, this.configDesc, this.statusId, this.priority, this.severity, this.referenceIssue,
                                        this.build, this.release, this.proj, this.frequency, this.assignedBy, this.lockedBy, this.version,
                                        this.platformId, 1, this.moduleId, this.timeStamp, this.modifiedBy);


            // Returns 1 on success and -1 otherwise, not the new key, and issueLogId is not
            // updated.
            if (comm.Insert(ds, "ISSUELOG", new String[] {"ISSUELOGID" ,"ISSUEID" ,"ISSUETYPEID","CUSTOMIZEDNAME" ,"ISSUETITLE" ,"ISSUEDESC" ,"STEPSTOREP" 
                                                            ,"REPORTERID" ,"ASSIGNEDTOID" ,"CONFIGDESC" ,"STATUSID" ,"PRIORITYID" ,"SEVERITYID" ,"REFERENCEISSUEID" ,"BUILDID" ,"RELEASEID" ,
		                                                    "PROJID" ,"FREQUENCYID" ,"ASSIGNEDBYID" ,"LOCKEDBY" ,"VERSION" ,"PLATFORMID" ,"ACTIVE" ,
                                                            "MODULEID" ,"TIMEST" ,"MODIFIEDBY"}, new String[] { }, null) > 0)
                return 1;
            else return -1;
        }

        public Boolean Delete(int issId)
        {
            // Loads the issue's rows into the shared dataset so they can be marked for deletion.
            ds = comm.SelectDataSet(ds, false, new String[] { "*" }, new String[] { "ISSUELOG" }, new String[] { " ISSUEID = " }, new String[] { "" + issId}, new String[] { }, "ISSUELOG", true, true);

            // DataRow.Delete on a row loaded from the database only marks it Deleted and leaves it
            // in Rows, so the count and indexes stay stable while the loop runs.
            for (int i = 0; i < ds.ISSUELOG.Rows.Count; i++)
            {
                if (ds.ISSUELOG[i].ISSUEID == issId)
                {
                    ds.ISSUELOG[i].Delete();
                }
            }

            // The same ISSUEID condition is passed to comm.Delete; true means at least one row was
            // reported deleted.
            if (comm.Delete(ds, "ISSUELOG", new String[] { " ISSUEID = " }, new String[] { "" + issId }, true, true)>0)
                return true;
            else
                return false;
        }




    }
}
