/*
 * Models a test group (name, description, test list, project and active flag) and stores it in the
 * TESTGROUP table through the inherited comm object. Rows are never removed: Delete clears the
 * ACTIVE flag, and Get and the duplicate check in Add consider only rows with ACTIVE 1, while
 * ViewTestGroup returns every row. Delete and Update find the group by testGroupId among the
 * active rows, so that id must be set first by Add, GetFromKey, Get or the property. All queries
 * load into one private QM dataset that every method reuses.
 */
using System;
using System.Data.SQLite;
using System.Data;

namespace qm
{
    public class TestGroup : DataItem
    {
        private int testGroupId;
        private string testGroupName;
        private string testGroupDesc;
        private string testList;
        private int projId;
        /// <summary>
        /// Only GetFromKey and the Active property set this; groups built by the constructors or by
        /// Get keep the default 0.
        /// </summary>
        private int active;

        private QM ds = new QM();
        /// <summary>
        /// Four column captions, in the order ID, name, description, active.
        /// </summary>
        public static string[] testGroupFields = { "ID", "Test Group", "Description", "Active" };
        public TestGroup()
        {
            this.testGroupName = "";
            this.testGroupDesc = "";
            this.testList = "";
            this.projId = 0;
        }

        public TestGroup(string name, string desc, string list, int nProjId)
        {
            this.testGroupName = name;
            this.testGroupDesc = desc;
            this.testList = list;
            this.projId = nProjId;
        }

        /// <summary>
        /// Builds a new TestGroup from the first row matching the id, including inactive rows; when
        /// no row matches, indexing TESTGROUP[0] throws.
        /// </summary>
        public TestGroup GetFromKey(int id)
        {
            TestGroup testgroup = null;
            this.ds = comm.SelectDataSet(ds, false,
                   new String[] { "TESTGROUPID", "TESTGROUPNAME", "TESTGROUPDESC", "TESTLIST", "PROJID", "ACTIVE" },
                   new String[] { "TESTGROUP   " }, new String[] { " TESTGROUPID   = " },
                   new String[] { System.Convert.ToString(id) },
                   new String[] { }, "TESTGROUP", true, true);

            testgroup = new TestGroup(ds.TESTGROUP[0].TESTGROUPNAME, ds.TESTGROUP[0].TESTGROUPDESC, ds.TESTGROUP[0].TESTLIST, ds.TESTGROUP[0].PROJID);
            testgroup.testGroupId = ds.TESTGROUP[0].TESTGROUPID;
            testgroup.active = ds.TESTGROUP[0].ACTIVE;
            testgroup.SetDataCmd(comm);
            
            return testgroup;
        }
        /// <summary>
        /// Returns one object per active row, each with its id and comm set but Active left at 0;
        /// with no active groups the array is empty, not null.
        /// </summary>
        public TestGroup[] Get()
        {
            TestGroup[] retVal = null;
            
            comm.SelectDataSet(ds, false, new String[] { "TESTGROUPID", "TESTGROUPNAME", "TESTGROUPDESC", "TESTLIST", "PROJID" }, new String[] { "TESTGROUP   " }, new String[] { "ACTIVE =  " }, new String[] { "1" }, new String[] { }, "TESTGROUP", true, true);

            retVal = new TestGroup[ds.TESTGROUP.Rows.Count];
            for (int i = 0; i < retVal.Length; i++)
            {
                retVal[i] = new TestGroup(ds.TESTGROUP[i].TESTGROUPNAME,
                    ds.TESTGROUP[i].TESTGROUPDESC, ds.TESTGROUP[i].TESTLIST,
                    ds.TESTGROUP[i].PROJID);
                retVal[i].testGroupId = ds.TESTGROUP[i].TESTGROUPID;
                retVal[i].SetDataCmd(comm);                
            }

            return retVal;
        }

        /// <summary>
        /// The TESTGROUPID &lt;&gt; -1 filter admits every stored row, active or not, and the rows
        /// land in a table named TEMP inside ds.
        /// </summary>
        public DataTable ViewTestGroup()
        {
            this.ds = comm.SelectDataSet(ds, false, new String[] { "TESTGROUPID", "TESTGROUPNAME", "TESTGROUPDESC", "TESTLIST", "PROJID", "ACTIVE" }, new String[] { "TESTGROUP" }, new String[] { "TESTGROUPID <> " }, new String[] { "-1" }, new String[] { }, "TEMP", true, true);
            return ds.Tables["TEMP"];
        }
        /// <summary>
        /// Inserts only when no active group has the same name; otherwise it returns -1 and
        /// writes nothing.
        /// </summary>
        public int Add()
        { 
            if (comm.SelectDataSet(ds, false, new String[] { "*" }, new String[] { "TESTGROUP" }, new String[] { " TESTGROUPNAME = ", " AND ACTIVE   =  " }, new String[] { "" + testGroupName, "1" }, new String[] { }, "TESTGROUP", true, true).TESTGROUP.Rows.Count == 0)
            {
                // New rows always start active; the 0 id is a placeholder replaced by the value
                // comm.Insert returns.
                ds.TESTGROUP.AddTESTGROUPRow(0, testGroupName , testGroupDesc, testList, projId, 1);
                // The name, description and list are passed as raw strings inside the value array.
                this.testGroupId = (int)comm.Insert(ds, "TESTGROUP", new String[] { "TESTGROUPID", "TESTGROUPNAME", "TESTGROUPDESC", "TESTLIST", "PROJID", "ACTIVE" }, new String[] { "" + 0, "" + this.testGroupName, "" + this.testGroupDesc, this.testList, "" + this.projId, "" + 1 }, null);
                return testGroupId;
            }
            
            return -1;
        }

        /// <summary>
        /// Soft delete: sets ACTIVE to 0 rather than removing the row, so ViewTestGroup still lists
        /// it.
        /// </summary>
        public bool Delete()
        {
            
            ds = comm.SelectDataSet(ds, false, new String[] { "*" }, new String[] { "TESTGROUP" }, new String[] { " ACTIVE   =  " }, new String[] { "1" }, new String[] { }, "TESTGROUP", true, true);
            // FindByTESTGROUPID returns null when the group is not among the active rows just
            // loaded, so deleting an inactive or unknown id throws here.
            ds.TESTGROUP.FindByTESTGROUPID(testGroupId)["Active"] = 0;
            // True only when comm.Update returns exactly 1; the dataset row was already changed
            // above either way.
            if (comm.Update(ds, "TESTGROUP", new String[] { "ACTIVE" }, new String[] { "0"} , new String[] { " TESTGROUPID = "}, new String[] { "" + testGroupId }, true, true) == 1) return true; else return false;
        }

        public bool Update(String name, String desc, String list, int projId, int active)
        {
            
            // Only active rows are loaded, so updating an already inactive group fails at the
            // lookup below.
            ds = comm.SelectDataSet(ds, false, new String[] { "*" }, new String[] { "TESTGROUP" }, new String[] { " ACTIVE   =  " }, new String[] { "1" }, new String[] { }, "TESTGROUP", true, true);
            System.Data.DataRow temp = ds.TESTGROUP.FindByTESTGROUPID(testGroupId);

            // BeginEdit/EndEdit apply the five column changes to the row as one edit.
            temp.BeginEdit();
            temp["TESTGROUPNAME"] = name;
            temp["TESTGROUPDESC"] = desc;
            temp["TESTLIST"] = list;
            temp["PROJID"] = projId;
            temp["ACTIVE"] = active;
            temp.EndEdit();

            // The value array holds only empty strings; the new values exist only in the edited
            // row of ds. True only when comm.Update returns 1.
            if (comm.Update(ds, "TESTGROUP", new String[] { "PROJID", "TESTGROUPNAME", "TESTGROUPDESC", "TESTLIST", "ACTIVE" }, new String[] { "", "", "", "", "" }, new String[] { "TESTGROUPID = "}, new String[] { this.testGroupId.ToString() }, true, true) == 1) return true; else return false;
        }

        /// <summary>
        /// Lets anything that turns a group into text, such as a list display, show its name.
        /// </summary>
        public override string ToString()
        {
            return this.testGroupName;
        }

        public int TestGroupId
        {
            set
            {
                this.testGroupId = value;
            }
            get
            {
                return this.testGroupId;
            }
        }
        public String TestGroupName
        {
            set
            {
                this.testGroupName = value;
            }
            get
            {
                return this.testGroupName;
            }
        }
        public String TestGroupDesc
        {
            set
            {
                this.testGroupDesc = value;
            }
            get
            {
                return this.testGroupDesc;
            }
        }
        public String TestList
        {
            set
            {
                this.testList = value;
            }
            get
            {
                return this.testList;
            }
        }
        public int ProjId
        {
            set
            {
                this.projId = value;
            }
            get
            {
                return this.projId;
            }
        }
        public int Active
        {
            set
            {
                this.active = value;
            }
            get
            {
                return this.active;
            }
        }
    }
}
