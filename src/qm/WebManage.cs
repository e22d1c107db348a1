/*
 * Maps permission and issue-history rows from the typed QM DataSet into plain objects, and writes
 * changes back through the inherited comm data command. Reads copy each row's fields into a new
 * object and pass it the same comm through SetDataCmd, so the returned objects can run their own
 * queries. Writes load the affected rows into the instance's ds, add or edit a DataRow, and then
 * call comm Insert, Update or Delete with column names, condition fragments and values. Success is
 * judged from the count or id that call returns. comm must be set on an object before any of its
 * query methods run.
 */
using System;

using System.Collections;

using System.Data;


using System.Xml.Serialization;

namespace qm {
public partial class QM : System.Data.DataSet {
    public delegate void FILTERRowChangeEventHandler(object sender, FILTERRowChangeEvent e);
    public delegate void FREQUENCYRowChangeEventHandler(object sender, FREQUENCYRowChangeEvent e);
    public delegate void GROUPTYPERowChangeEventHandler(object sender, GROUPTYPERowChangeEvent e);
    public delegate void ISSUEATTACHMENTRowChangeEventHandler(object sender, ISSUEATTACHMENTRowChangeEvent e);
    public delegate void ISSUEHISTORYRowChangeEventHandler(object sender, ISSUEHISTORYRowChangeEvent e);
    public delegate void ISSUELOGRowChangeEventHandler(object sender, ISSUELOGRowChangeEvent e);
    public delegate void ISSUEREQUIREMENTRowChangeEventHandler(object sender, ISSUEREQUIREMENTRowChangeEvent e);
    public delegate void ISSUERowChangeEventHandler(object sender, ISSUERowChangeEvent e);
    public delegate void ISSUETYPERowChangeEventHandler(object sender, ISSUETYPERowChangeEvent e);
    public delegate void ISSUEWORKFLOWRowChangeEventHandler(object sender, ISSUEWORKFLOWRowChangeEvent e);
    public delegate void MODULESRowChangeEventHandler(object sender, MODULESRowChangeEvent e);
    public delegate void OPTIONSRowChangeEventHandler(object sender, OPTIONSRowChangeEvent e);
    public delegate void PLATFORMRowChangeEventHandler(object sender, PLATFORMRowChangeEvent e);
    public delegate void PROJECTGROUPUSERRowChangeEventHandler(object sender, PROJECTGROUPUSERRowChangeEvent e);
    public delegate void PROJECTRowChangeEventHandler(object sender, PROJECTRowChangeEvent e);
    public delegate void PROJECTUSERRowChangeEventHandler(object sender, PROJECTUSERRowChangeEvent e);
    public delegate void RELEASERowChangeEventHandler(object sender, RELEASERowChangeEvent e);
    public delegate void REQUIREMENTATTACHMENTRowChangeEventHandler(object sender, REQUIREMENTATTACHMENTRowChangeEvent e);
    public delegate void REQUIREMENTRowChangeEventHandler(object sender, REQUIREMENTRowChangeEvent e);
    public delegate void REQUIREMENTTESTRowChangeEventHandler(object sender, REQUIREMENTTESTRowChangeEvent e);
    public delegate void REQUIREMENTTYPERowChangeEventHandler(object sender, REQUIREMENTTYPERowChangeEvent e);
    public delegate void RESOLUTIONRowChangeEventHandler(object sender, RESOLUTIONRowChangeEvent e);
    public delegate void SCHEDULERowChangeEventHandler(object sender, SCHEDULERowChangeEvent e);
    public delegate void SEQUENCE1RowChangeEventHandler(object sender, SEQUENCE1RowChangeEvent e);
    public delegate void SEQUENCERowChangeEventHandler(object sender, SEQUENCERowChangeEvent e);
    public delegate void SEVERITYRowChangeEventHandler(object sender, SEVERITYRowChangeEvent e);
    public delegate void SMTPSETTINGRowChangeEventHandler(object sender, SMTPSETTINGRowChangeEvent e);
    public delegate void STATUSRowChangeEventHandler(object sender, STATUSRowChangeEvent e);
    public delegate void SYSTEMOBJECTRowChangeEventHandler(object sender, SYSTEMOBJECTRowChangeEvent e);
    public delegate void TESTATTACHMENTRowChangeEventHandler(object sender, TESTATTACHMENTRowChangeEvent e);
    public delegate void TESTGROUPRowChangeEventHandler(object sender, TESTGROUPRowChangeEvent e);
    public delegate void TESTISSUERowChangeEventHandler(object sender, TESTISSUERowChangeEvent e);
    public delegate void TESTRESULTRowChangeEventHandler(object sender, TESTRESULTRowChangeEvent e);
    public delegate void TESTRUNRESULTFILERowChangeEventHandler(object sender, TESTRUNRESULTFILERowChangeEvent e);
    public delegate void TESTRUNRowChangeEventHandler(object sender, TESTRUNRowChangeEvent e);
    public delegate void TESTRowChangeEventHandler(object sender, TESTRowChangeEvent e);
    public delegate void TESTSTEPRUNRowChangeEventHandler(object sender, TESTSTEPRUNRowChangeEvent e);
    public delegate void TESTSTEPRowChangeEventHandler(object sender, TESTSTEPRowChangeEvent e);
    public delegate void TESTTYPERowChangeEventHandler(object sender, TESTTYPERowChangeEvent e);
}
}

namespace qm {
    /// <summary>
    /// Holds one BTPERMISSION row (id, name, description, type) plus an access flag that only has
    /// meaning for a group, and offers queries and writes on that table and on BTGROUPPERMISSION.
    /// </summary>
    public class Permission : DataItem {
        /// <summary>
        /// Four display labels, kept separate from the database column names used in the queries
        /// below.
        /// </summary>
        public static string[]         permissionFields = new string[]{"Permission Name", "Description", "Type", "Active"};
        private int		               permissionId;
        private string	               name;
        private string	               description;
        private int		               permissionType;
        /// <summary>
        /// Set only by GetGroupPermissions from the ACCESS column of BTGROUPPERMISSION; every other
        /// read leaves it false.
        /// </summary>
        private bool                   bAccess;
        /// <summary>
        /// A per-instance dataset that the write methods fill and edit; Edit and Delete replace it
        /// with the dataset SelectDataSet returns, and AddDefaultGroupPermissions keeps adding rows
        /// to it across calls.
        /// </summary>
        private QM                     ds = new QM();

        public Permission() {
            this.name = "";
            this.description = "";
            this.permissionType = 0;
            this.bAccess = false;
        }
        /// <summary>
        /// permissionId stays 0 and bAccess stays false until a caller or a Get method sets them.
        /// </summary>
        public Permission(string pName, string desc, int type) {
            this.name = pName;
            this.description = desc;
            this.permissionType = type;
        }
        ///<summary>
        /// Gets a Permission from the database by its id.
        ///</summary>
        ///<param name="pId">
        /// Id of the Permission.
        ///</param>
        ///<returns>
        /// Returns the Permission object, or null if it is not found.
        ///</returns>
        public Permission GetFromKey(int pId) {
            // Condition fragments and values line up by position, so "PID = " is paired with pId
            // here.
            Permission perm = null;
            QM table = comm.SelectDataSet(new QM(), false, new string[1]{"*"}, new string[1]{"BTPERMISSION"}, new string[1]{"PID = "}, new string[1]{Convert.ToString(pId)}, new string[0], "BTPERMISSION", true, true);
            // Only an exact single match yields an object; zero rows or more than one both return
            // null.
            if(table.BTPERMISSION.Rows.Count == 1) {
                perm = new Permission(table.BTPERMISSION[0].PNAME, table.BTPERMISSION[0].PDESC, table.BTPERMISSION[0].SYSTEMPERMISSION);
                perm.permissionId = table.BTPERMISSION[0].PID;
                perm.SetDataCmd(this.comm);
            }
            return(perm);
        }
        /// <summary>
        /// Gets All the Permissions from the database.
        /// </summary>
        /// 
        /// <returns>
        /// Returns an Array of Permission objects.
        /// </returns>
        public Permission[] GetAll() {
            // With no condition fragments, every row is read, active and inactive alike.
            Permission[]   perm = null;
            QM	           table = comm.SelectDataSet(new QM(), false, new string[6]{"PID", "PNAME", "PDESC", "PVALUE", "SYSTEMPERMISSION", "ACTIVE"}, new string[1]{"BTPERMISSION"}, new string[0], new string[0], new string[0], "BTPERMISSION", true, true);
            int	           i;

            // The array is sized by the row count, so an empty table gives a zero-length array
            // rather than null.
            perm = new Permission[table.BTPERMISSION.Rows.Count];
            for(i = 0; i < perm.Length; ++i) {
                perm[i] = new Permission(table.BTPERMISSION[i].PNAME, table.BTPERMISSION[i].PDESC, table.BTPERMISSION[i].SYSTEMPERMISSION);
                perm[i].permissionId = table.BTPERMISSION[i].PID;
                perm[i].SetDataCmd(this.comm);
            }
            return perm;
        } // GetAll
        /// <summary>
        /// Gets the System Permissions from the database.
        /// </summary>
        /// <returns>
        /// Returns an Array of Permission objects.
        /// </returns>
        public Permission[] Get() {
            Permission[]   perm = null;
            // The two fragments pair with "0" and "1", so only rows with SYSTEMPERMISSION 0 and
            // ACTIVE 1 come back: the active non-system permissions.
            QM             table = comm.SelectDataSet(new QM(), false, 
                                                          new string[6]{"PID", "PNAME", "PDESC", "PVALUE", "SYSTEMPERMISSION", "ACTIVE"}, 
                                                          new string[1]{"BTPERMISSION"}, 
                                                          new string[2]{"SYSTEMPERMISSION  = ", " AND ACTIVE =  "}, 
                                                          new string[2]{"0", "1"}, 
                                                          new string[0], "BTPERMISSION", true, true);
            int            i;

            perm = new Permission[table.BTPERMISSION.Rows.Count];
            for(i = 0; i < perm.Length; ++i) {
                perm[i] = new Permission(table.BTPERMISSION[i].PNAME, table.BTPERMISSION[i].PDESC, table.BTPERMISSION[i].SYSTEMPERMISSION);
                perm[i].permissionId = table.BTPERMISSION[i].PID;
                perm[i].SetDataCmd(this.comm);
            }
            return perm;
        } // Get

        /// <summary>
        /// Gets a specific right from the database.
        /// </summary>
        /// <param name="right">
        /// Right to be Queried from the database.
        /// </param>
        /// <returns>
        /// Returns the specified Permission object.
        /// </returns>
        public Permission Get(string right) {
            Permission perm = null;
            // right is used as the value for PNAME, and only active rows are matched; the result
            // is null unless exactly one row matches.
            QM         table = comm.SelectDataSet(new QM(), false, new string[1]{"*"}, 
                                                      new string[1]{"BTPERMISSION"}, 
                                                      new string[2]{"PNAME = ", " AND ACTIVE =  "}, 
                                                      new string[2]{right, "1"}, 
                                                      new string[0], "BTPERMISSION", true, true);

            if(table.BTPERMISSION.Rows.Count == 1) {
                perm = new Permission(table.BTPERMISSION[0].PNAME, table.BTPERMISSION[0].PDESC, table.BTPERMISSION[0].SYSTEMPERMISSION);
                perm.permissionId = table.BTPERMISSION[0].PID;
                perm.SetDataCmd(this.comm);
            }
            return perm;
        } // Get

        /// <summary>
        /// Gets All active Permissions from the database.
        /// </summary>
        /// <returns>
        /// Returns an Array of Permission objects.
        /// </returns>
        public Permission[] GetPermissions() {
            // Only rows with ACTIVE 1 are read. Objects are built through the three-argument
            // constructor, so Access is false on each of them.
            Permission[] perm = null;
            QM           table = comm.SelectDataSet(new QM(), false, 
                                                        new string[6]{"PID", "PNAME", "PDESC", "PVALUE", "SYSTEMPERMISSION", "ACTIVE"}, 
                                                        new string[1]{"BTPERMISSION"},
                                                        new string[1]{" ACTIVE =  "}, 
                                                        new string[1]{"1"}, 
                                                        new string[0], "BTPERMISSION", true, true);
            int          i;

            perm = new Permission[table.BTPERMISSION.Rows.Count];
            for(i = 0; i < perm.Length; ++i) {
                perm[i] = new Permission(table.BTPERMISSION[i].PNAME, table.BTPERMISSION[i].PDESC, table.BTPERMISSION[i].SYSTEMPERMISSION);
                perm[i].permissionId = table.BTPERMISSION[i].PID;
                perm[i].SetDataCmd(this.comm);
            }
            return perm;
        } // GetPermissions

        /// <summary>
        /// Joins each active permission with the group's BTGROUPPERMISSION row. The sixth column
        /// string carries two columns, so ACCESS comes back too, and the trailing clause adds the
        /// PID join and sorts by name. Results land in an untyped TEMPTABLE, so fields are read by
        /// name and parsed from text.
        /// </summary>
        public Permission[] GetGroupPermissions(int groupId) {
            Permission[] perm = null;
            QM           table = comm.SelectDataSet(new QM(), false, 
                                                        new String[6]{"BTPERMISSION.PID", "BTPERMISSION.PNAME", 
                                                                      "BTPERMISSION.PDESC", "BTPERMISSION.PVALUE", 
                                                                      "BTPERMISSION.SYSTEMPERMISSION", "BTPERMISSION.ACTIVE, BTGROUPPERMISSION.ACCESS"}, 
                                                        new string[2]{"BTPERMISSION", "BTGROUPPERMISSION"},
                                                        new string[2]{" BTPERMISSION.ACTIVE =  ", " AND BTGROUPPERMISSION.GID = "}, 
                                                        new string[2]{"1", groupId.ToString()}, 
                                                        new string[1]{" AND BTPERMISSION.PID = BTGROUPPERMISSION.PID ORDER BY BTPERMISSION.PNAME ASC"}, "TEMPTABLE", true, true);
            int          i;

            perm = new Permission[table.Tables["TEMPTABLE"].Rows.Count];
            for(i = 0; i < perm.Length; ++i) {
                perm[i] = new Permission(table.Tables["TEMPTABLE"].Rows[i]["PNAME"].ToString(), 
                                         table.Tables["TEMPTABLE"].Rows[i]["PDESC"].ToString(), 
                                         int.Parse(table.Tables["TEMPTABLE"].Rows[i]["SYSTEMPERMISSION"].ToString()));
                perm[i].permissionId = int.Parse(table.Tables["TEMPTABLE"].Rows[i]["PID"].ToString());
                perm[i].SetDataCmd(this.comm);
                // Access is true only when the ACCESS text is exactly "1"; 0, null or any other
                // text gives false.
                perm[i].bAccess = table.Tables["TEMPTABLE"].Rows[i]["ACCESS"].ToString().Equals("1");
            }
            return perm;
        } // GetGroupPermissions

        /// <summary>
        /// Writes one BTGROUPPERMISSION row per active permission, each with a fresh id from
        /// CreateSequence. Access comes from GetPermissions, which never sets it, so every row gets
        /// ACCESS 0. Returns groupId when all inserts succeed. It stops with -1 at the first failed
        /// insert and leaves earlier rows in place: with three permissions and the second insert
        /// failing, one row is written and -1 is returned.
        /// </summary>
        public int AddDefaultGroupPermissions(int groupId) {
            Permission[] perms = this.GetPermissions();
            int          i;
            long         id;

            for(i = 0; i < perms.Length; ++i) {
                id = this.comm.CreateSequence("BTGROUPPERMISSION");
                // The row is also added to the local ds, which grows with each row added here.
                ds.BTGROUPPERMISSION.AddBTGROUPPERMISSIONRow((int)id, groupId, perms[i].PermissionId, perms[i].Access ? 1 : 0);
                if(this.comm.InsertRaw(ds, "BTGROUPPERMISSION", new string[4]{"ID", "GID", "PID", "ACCESS"}, 
                                            new string[4]{id.ToString(), groupId.ToString(), perms[i].PermissionId.ToString(), perms[i].Access ? "1" : "0"}) < 0)
                {
                    return(-1);
                }
            }
            return(groupId);
        } // AddDefaultGroupPermissions

        /// <summary>
        /// Loads the row for the group and permission pair into ds, flips its ACCESS, and writes
        /// only that column back. It relies on the select returning at least one row. It returns
        /// true only when the update reports exactly one affected row.
        /// </summary>
        public bool SetGroupPermission(int groupId, int pid, bool bAccess) {
            DataRow         dr;

            this.comm.SelectDataSet(ds, false, new string[1]{"*"}, new string[1]{"BTGROUPPERMISSION"}, new string[2]{"GID = ", " AND PID = "}, new string[2]{groupId.ToString(), pid.ToString()}, new string[0], "BTGROUPPERMISSION", true, true);
            dr = ds.BTGROUPPERMISSION.Rows[0];
            dr.BeginEdit();
            // The flag is stored as 1 or 0, the same form GetGroupPermissions compares against
            // "1".
            dr["ACCESS"] = bAccess ? 1 : 0;
            dr.EndEdit();
            if(this.comm.Update(ds, "BTGROUPPERMISSION", new string[1]{"ACCESS"}, new string[1]{""}, 
                                      new string[2]{"GID = ", " AND PID = "}, 
                                      new string[2]{groupId.ToString(), pid.ToString()}, true, true) == 1) 
            {
                return true;
            }
            return false;
        } // SetGroupPermission

        /// <summary>
        /// Gets the non-system Permissions from the database.
        /// </summary>
        /// 
        /// <param name="id">
        /// Not used by the query.
        /// </param>
        /// <returns>
        /// Returns an ArrayList object containing the permission data.
        /// </returns>
        public ArrayList Get(int id) {
            // Only SystemPermission 0 is required and ACTIVE is not checked, so inactive
            // non-system rows are included; the result is whatever SelectArrayList builds for the
            // five columns.
            ArrayList a = this.comm.SelectArrayList(new string[]{"PId", "PName", "PDesc","SystemPermission", "Active"},
                new string[]{"BtPermission  "},
                new string[]{"SystemPermission   = "},
                new string[]{"0"}, 0);
            return(a);
        }

        /// <summary>
        /// Gets all Permissions from the database.
        /// </summary>
        /// 
        /// <returns>
        /// Returns an ArrayList object containing the permission data.
        /// </returns>
        public ArrayList ViewPermission() {
            // With empty condition arrays every permission row is returned, including system and
            // inactive ones.
            ArrayList a = this.comm.SelectArrayList(new string[]{"PId", "PName", "PDesc","SystemPermission", "Active"},
                new string[]{"BtPermission  "},
                new string[0],
                new string[0]);
            return(a);
        }
        
        
        /// <summary>
        /// Bubble sort by permissionId, ascending, done in place; the same array is returned. Each
        /// pass moves the largest remaining id to the end, so the inner bound shrinks by i. For ids
        /// [5,2,9], the first pass swaps 5 and 2 and leaves 9, giving [2,5,9]. Equal ids are never
        /// swapped, because only a strict greater-than triggers a swap.
        /// </summary>
        public static Permission[] sort(Permission[] perm) {
            int            i, j;

            for(i = 0; i < perm.Length; ++i) {
                for(j = 0; j < perm.Length - 1 - i; ++j) {
                    if(perm[j].permissionId > perm[j + 1].permissionId) {
                        Permission temp = perm[j + 1];
                        perm[j + 1] = perm[j];
                        perm[j] = temp;
                    }
                }
            }
            return(perm);
        } // sort

        /// <summary>
        /// Adds Permission to the database.
        /// </summary>
        /// <returns>
        /// Returns the Permission id if successful. Otherwise the value
        /// of -1 is returned.
        /// </returns>
        public int Add() {
            QM table;

            // The permission is inserted only when the select finds no active permission with this
            // name; if one exists, Add returns -1 without inserting.
            if((table = this.comm.SelectDataSet(ds, false, new string[1]{"*"},
                                 new string[1]{"BTPERMISSION"}, new string[2]{"PNAME = ", " AND ACTIVE   =  "},
                                 new string[2]{name, "1"}, new string[0], "BTPERMISSION", true, true)).BTPERMISSION.Rows.Count == 0) {
                // The row goes in with PID 0; the id actually stored comes from comm.Insert below.
                ds.BTPERMISSION.AddBTPERMISSIONRow(0, name, description, permissionType, 0, 1);
                // The id returned by Insert is cast to int and kept on this object, so later Edit
                // and Delete calls target the new row. A null name or description is written as an
                // empty string.
                this.permissionId = (int)this.comm.Insert(ds, "BTPERMISSION", 
                                                              new string[6]{"PID", "PNAME", "PDESC", "PVALUE", "SYSTEMPERMISSION", "ACTIVE"}, 
                                                              new string[6]{"0", name ?? "", description ?? "", 
                                                                            this.permissionType.ToString(), "0", "1"}, null);
                return(permissionId); 
            }
            return(-1);
        } // Add

        /// <summary>
        /// Updates the Permission in the database.
        /// </summary>
        /// 
        /// <returns>
        /// If successful returns true otherwise returns
        /// false.
        /// </returns>
        public bool Edit(string name, string desc, int type, int active) {
            DataRow		dr;

            // Edit loads the permission by its id, active or not, so a deactivated permission can
            // be edited back to active here.
            ds = this.comm.SelectDataSet(this.ds, false, new string[1]{"*"},
                                new string[1]{"BTPERMISSION"}, new string[1]{"PID = "}, 
                                new string[1]{this.permissionId.ToString()}, new string[0], "BTPERMISSION", true, true);
            // FindByPID looks up the row by the table's primary key among the rows just loaded.
            dr = ds.BTPERMISSION.FindByPID(this.permissionId);

            dr.BeginEdit();
            dr["PNAME"] = name;
            dr["PDESC"] = desc;
            // The type argument is written into PVALUE. The object's own name, description and
            // type fields are not updated, so ToString still returns the old name.
            dr["PVALUE"] = type;
            dr["ACTIVE"] = active;
            dr.EndEdit();

            // Returns true only when exactly one row is reported updated; zero or several give
            // false.
            if(this.comm.Update(ds,
								     "BTPERMISSION",
								     new string[4]{"PNAME", "PDESC", "PVALUE", "ACTIVE"},
								     new string[4]{"", "", "", ""},
								     new string[1]{"PID = "},
								     new string[1]{ permissionId.ToString() }, true, true) == 1) {
                return true;
            }
            return false;
        } // Edit

        /// <summary>
        /// Deletes the Permission from the database.
        /// </summary>
        /// 
        /// <returns>
        /// If successful returns true, otherwise returns false.
        /// </returns>
        public bool Delete() {
            // Delete marks the row inactive and does not remove it. It loads the active rows and
            // finds this id among them, so the permission must still be active when Delete is
            // called.
            ds = this.comm.SelectDataSet(ds, false, new string[1]{"*"},
                                 new string[1]{"BTPERMISSION"}, new string[1]{" ACTIVE   =  "},
                                 new string[1]{"1"}, new string[0], "BTPERMISSION", true, true);
            // The flag is first changed in the loaded row, then Update writes ACTIVE 0 for this
            // PID.
            ds.BTPERMISSION.FindByPID(this.permissionId)["Active"] = 0;

            if(this.comm.Update(ds, "BTPERMISSION", 
							     new string[1]{"ACTIVE"},
							     new string[1]{"0"},
							     new string[1]{" PID = "},
							     new string[1]{this.permissionId.ToString()}, true, true) == 1) {
                return true;
            }
            return false;
        }
        #region Properties
        /// <summary>
        /// Returns the name, which is empty for an object made with the default constructor.
        /// </summary>
        public override string ToString() {
            return(this.name);
        }
        public int PermissionId {
            get { return(this.permissionId); }
            set { this.permissionId = value; }
        }
        public string Name {
            get { return(this.name); }
            set { this.name = value; }
        }
        public string Description {
            get { return(this.description); }
            set { this.description = value; }
        }
        public bool Access {
            get { return(this.bAccess); }
            set { this.bAccess = value; }
        }
        #endregion
    } // Permission class
} // qm
namespace qm {
    /// <summary>
    /// Holds one ISSUEHISTORY row, a copy of an issue's fields, and reads, adds and removes such
    /// rows by issue id.
    /// </summary>
    public class IssueHistory : DataItem {
        private int         issueHistoryId;
        private int         issueId;
        private int         issueType;
        private string      customizedName;
        private string      issueTitle;
        private string      issueDesc;
        private string      stepsToRep;
        private int         reporter;
        private int         assignedTo;
        private string      configDesc;
        private int         statusId;
        private int         priority;
        private int         severity;
        private int         referenceIssue;
        private int         build;
        private int         release;
        private int         proj;
        private int         frequency;
        private int         assignedBy;
        private string      lockedBy;
        private string      version;
        private int         platformId;
        private int         moduleId;
        private string      timeStamp;
        private int         modifiedBy;
        /// <summary>
        /// Working dataset for Add and Delete, replaced by the dataset each SelectDataSet call
        /// returns.
        /// </summary>
        private QM          ds = new QM();
    
        public IssueHistory() {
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
            this.timeStamp = "";
            this.version = "";
            this.platformId = 0; 
            this.moduleId = 0;
            this.modifiedBy = 0;
        }
        /// <summary>
        /// Copies every argument into its field. issueHistoryId is not a parameter and stays 0
        /// until Get assigns it.
        /// </summary>
        public IssueHistory(int issId, int type, string customName, string title, string desc, string steps, int reporter,
            int assignedTo, string configDesc, int statusId, int priority, int severity, int refIssue, int build, int rel,int proj, int freq,int assignedBy,string lockedBy,string timeStamp,string ver, 
            int plat,int mod, int modifyBy) {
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
            this.timeStamp = timeStamp.ToString();
            this.version = ver;
            this.platformId = plat;
            this.moduleId = mod;
            this.modifiedBy = modifyBy;
        }
        /// <summary>
        /// Returns every history row for the issue, in the order the select returns them; an issue
        /// with no history gives a zero-length array.
        /// </summary>
        public IssueHistory[] Get(int issId) {
            IssueHistory[] issueHist = null;
            QM             table = comm.SelectDataSet(new QM(), false, 
                                    new string[1]{"*"}, 
                                    new string[1]{"ISSUEHISTORY"}, 
                                    new string[1]{" ISSUEID = "}, 
                                    new string[1]{issId.ToString()}, 
                                    new string[0], "ISSUEHISTORY", true, true);
            int            i;
    
            issueHist = new IssueHistory[table.ISSUEHISTORY.Rows.Count];
            for(i = 0; i < issueHist.Length; ++i) {
                issueHist[i] = new IssueHistory(table.ISSUEHISTORY[i].ISSUEID,
                    table.ISSUEHISTORY[i].ISSUETYPEID,  table.ISSUEHISTORY[i].CUSTOMIZEDNAME,
                    table.ISSUEHISTORY[i].ISSUETITLE,   table.ISSUEHISTORY[i].ISSUEDESC,
                    table.ISSUEHISTORY[i].STEPSTOREP,   table.ISSUEHISTORY[i].REPORTERID,
                    table.ISSUEHISTORY[i].ASSIGNEDTOID, table.ISSUEHISTORY[i].CONFIGDESC,
                    table.ISSUEHISTORY[i].STATUSID,     table.ISSUEHISTORY[i].PRIORITYID,
                    table.ISSUEHISTORY[i].SEVERITYID,   table.ISSUEHISTORY[i].REFERENCEISSUEID,
                    table.ISSUEHISTORY[i].BUILDID,      table.ISSUEHISTORY[i].RELEASEID,
                    table.ISSUEHISTORY[i].PROJID,       table.ISSUEHISTORY[i].FREQUENCYID,
                    table.ISSUEHISTORY[i].ASSIGNEDBYID, table.ISSUEHISTORY[i].LOCKEDBY,
                    table.ISSUEHISTORY[i].TIMEST,
                    table.ISSUEHISTORY[i].VERSION, table.ISSUEHISTORY[i].PLATFORMID, table.ISSUEHISTORY[i].MODULEID, 
                    table.ISSUEHISTORY[i].MODIFIEDBY);
                // The history id is set after construction because the constructor has no
                // parameter for it.
                issueHist[i].issueHistoryId = table.ISSUEHISTORY[i].ISSUEHISTORYID;
                issueHist[i].SetDataCmd(this.comm);
            }
            return issueHist;
        }
        /// <summary>
        /// Adds the Issue History to the database.
        /// </summary>
        /// 
        /// <returns>
        /// If successful returns 1, otherwise -1.
        /// </returns>
        public int Add() {
            // Loads the issue's existing history into ds, then adds the new row with id 0 and 1 in
            // the ACTIVE position, between platformId and moduleId.
            ds = comm.SelectDataSet(ds, false, new string[1]{"*"},
                                 new string[1]{"ISSUEHISTORY"}, 
                                 new string[1]{" ISSUEID = "}, 
                                 new string[1]{issueId.ToString()}, 
                                 new string[0], "ISSUEHISTORY", true, true);
            ds.ISSUEHISTORY.AddISSUEHISTORYRow(0, issueId, issueType, customizedName, issueTitle, issueDesc, stepsToRep,
                reporter, assignedTo, configDesc, statusId, priority, severity, referenceIssue, build, release, 
                proj, frequency, assignedBy, lockedBy, version, platformId, 1, moduleId, timeStamp,
                modifiedBy); 
            // GetChanges copies out only the changed rows, which is the newly added one, so Insert
            // is handed just that row and not the history loaded above.
            QM ds_new = (QM)ds.GetChanges();
	        if(this.comm.Insert(ds_new,
		        "ISSUEHISTORY", 
                new string[25]{"ISSUEHISTORYID", "ISSUEID", "ISSUETYPEID", "CUSTOMIZEDNAME", "ISSUETITLE", 
                "ISSUEDESC", "STEPSTOREP", "REPORTERID", "ASSIGNEDTOID", "CONFIGDESC", "STATUSID", "PRIORITYID", 
                "SEVERITYID", "REFERENCEISSUEID", "BUILDID", "RELEASEID", "PROJID", "FREQUENCYID", "ASSIGNEDBYID",
                "LOCKEDBY", "VERSION", "PLATFORMID", "ACTIVE", "MODULEID", "TIMEST"},
                new string[25]{"","","","","","","", "", "", "", "", "", "","", "", "", "", "", 
                "", "", "", "", "", "", ""}, null)
	            >0) {
                // Any positive result from Insert counts as success and is reported as 1, not as
                // the new id.
                return 1;
            } 
		    return -1;
        }
        /// <summary>
        /// Removes the Issue History from the database.
        /// </summary>
        /// 
        /// <param name="issId">
        /// Id of the Issue whose history is removed.
        /// </param>
        /// 
        /// <returns>
        /// If successful returns true otherwise returns
        /// false.
        /// </returns>
        public bool Delete(int issId) {
            // Marks the loaded rows whose ISSUEID equals issId as deleted in ds, then asks comm to
            // delete rows with that ISSUEID; returns true when at least one row is reported
            // removed.
            int i;

            ds = comm.SelectDataSet(ds, false, new string[1]{"*"},
                                 new string[1]{"ISSUEHISTORY"}, 
                                 new string[1]{" ISSUEID = "}, 
                                 new string[1]{issueId.ToString()}, 
                                 new string[0], "ISSUEHISTORY", true, true);
            for(i = 0; i < ds.ISSUEHISTORY.Rows.Count; ++i) {
                if(ds.ISSUEHISTORY[i].ISSUEID == issId) {
                    ds.ISSUEHISTORY[i].Delete();    
                }
            }
            // The condition uses the issId argument, so the database delete targets that issue's
            // rows; zero reported rows gives false.
            if(this.comm.Delete(ds, "ISSUEHISTORY", new string[1]{" ISSUEID = "}, 
                                    new string[1]{issId.ToString()}, true, true) > 0) {
                return true;
            }
            return false;
        }
    } // IssueHistory
}
