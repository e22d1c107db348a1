/*
 * Loads, creates, edits and deactivates rows in the BTGROUP table and reads each group's
 * permission links from BTGROUPPERMISSION, all through the inherited comm data command built from
 * column, table and condition arrays. Delete only sets ACTIVE to 0, and the list queries return
 * active groups alone. Edit and Delete first reload rows into the instance's ds data set so
 * FindByGID can locate the row to change, so groupId must already be set. Groups built by queries
 * get the same data command, so their own methods can run.
 */
namespace qm
{
    using System;
    using dormetro.db;
    using dormetro;
    using System.Data;
    using System.Collections;
    using System.Data.SQLite;

    public class Group : DataItem
    {
        /// <summary>
        /// A default group is inactive (0), while the three-argument constructor marks a group
        /// active (1).
        /// </summary>
        public Group()
        {
            //Set default values
            groupTypeId = 0;
            name = "";
            description = "";
            active = 0;
        }

        public Group(int gTypeId, string gName, string gDesc)
        {
            groupTypeId = gTypeId;
            name = gName;
            description = gDesc;

            active = 1;
        }

        /// <summary>
        /// Returns every active group as a new Group with its id and data command set. ACTIVE is
        /// filtered in the query, so the objects keep the constructor's active value of 1.
        /// </summary>
        public Group[] Get()
        {
            Group[] s = null;

            QM ds = comm.SelectDataSet(new QM(), false, new string[] {"GID", "GROUPTYPEID", "GNAME", "GDESC", "ACTIVE"},
                                                                     new string[] {"BTGROUP"},
                                                                     new string[] {" ACTIVE =  "},
                                                                     new string[] {"1"},
                                                                     new string[0], "BTGROUP", true, true);

            s = new Group[ds.BTGROUP.Rows.Count];
            for(int ii=0; ii<s.Length; ii++)
            {
                s[ii] = new Group(ds.BTGROUP[ii].GROUPTYPEID, ds.BTGROUP[ii].GNAME, ds.BTGROUP[ii].GDESC);
                s[ii].groupId = ds.BTGROUP[ii].GID;
                s[ii].SetDataCmd(comm);
            }
            return s;
        }

        /// <summary>
        /// Works like Get() but also filters by group type; the condition fragments are joined in
        /// order, so the second fragment carries its own AND.
        /// </summary>
        public Group[] Get(int groupTypeId)
        {
            Group[] s = null;

            QM ds = comm.SelectDataSet(new QM(), false, new string[] {"GID", "GROUPTYPEID", "GNAME", "GDESC", "ACTIVE"},
                                                                     new string[] {"BTGROUP"},
                                                                     new string[] {" GROUPTYPEID =  ", " AND ACTIVE  =  "},
                                                                     new string[] {groupTypeId.ToString(), "1"},
                                                                     new string[0], "BTGROUP", true, true);

            s = new Group[ds.BTGROUP.Rows.Count];
			for(int ii=0; ii<s.Length; ii++)
			{
				s[ii] = new Group(ds.BTGROUP[ii].GROUPTYPEID, ds.BTGROUP[ii].GNAME, ds.BTGROUP[ii].GDESC);
				s[ii].groupId = ds.BTGROUP[ii].GID;
                s[ii].SetDataCmd(comm);
			}
            
            return s;
		}

		/// <summary>
		/// Unlike the list queries, this reads inactive groups too and copies their ACTIVE value.
		/// It fills the shared ds rather than a fresh data set.
		/// </summary>
		public Group GetFromKey(int groupId)
		{
			Group s = null;
      			
            comm.SelectDataSet(ds, false, new string[] {"GID", "GROUPTYPEID", "GNAME", "GDESC", "ACTIVE"},
                                                                         new string[] {"BTGROUP  "},
                                                                         new string[] {" GID =  "},
                                                                         new string[] {groupId.ToString()},
                                                                         new string[0], "BTGROUP", true, true);
 
            s = new Group(ds.BTGROUP[0].GROUPTYPEID, ds.BTGROUP[0].GNAME, ds.BTGROUP[0].GDESC);
            s.active = ds.BTGROUP[0].ACTIVE;
            s.groupId = ds.BTGROUP[0].GID;
            s.SetDataCmd(comm);
            return s;
		}

        /// <summary>
        /// Resolves a group type name to its id through GroupType and returns the active groups of
        /// the first match, or null when no type has that name.
        /// </summary>
        public Group[] Get(string groupName)
        {
            GroupType grp = new GroupType();
            grp.SetDataCmd(comm);
            GroupType[] grptype = grp.Get(groupName);
            if(grptype.Length > 0)
                return this.Get(grptype[0].GroupTypeId);

            return null;
        }

		/// <summary>
		/// Returns a TEMP table that joins each group, active or not, to its GROUPTYPE name on
		/// GROUPTYPEID. The result is held in the instance's ds.
		/// </summary>
		public DataTable ViewGroup()
		{           
			ds = comm.SelectDataSet(ds, false, new string[] {"BTGROUP.GID", "BTGROUP.GNAME", "BTGROUP.GDESC", "GROUPTYPE.GROUPTYPE", "BTGROUP.ACTIVE"},
													            new string[] {"GROUPTYPE", "BTGROUP   "},
													            new string[] {"BTGROUP.GID <> "},
													            new string[] {"-1"},
													            new string[] {" AND GROUPTYPE.GROUPTYPEID = BTGROUP.GROUPTYPEID "},
													            "TEMP", true, true);

			return ds.Tables["TEMP"];   
		}

		/// <summary>
		/// Returns the permission ids linked to this group in BTGROUPPERMISSION, in query order,
		/// whatever their ACCESS value.
		/// </summary>
		public int[] GetRights()
		{	
			int[] s = null;

            QM ds = comm.SelectDataSet(new QM(), false, new string [] {"GID", "PID"},
                                                                     new string [] {"BTGROUPPERMISSION  "},    
                                                                     new string [] {"GID   = "},
                                                                     new string [] {GroupId.ToString()},
                                                                     new string[0], "BTGROUPPERMISSION", true, true);

			s = new int[ds.BTGROUPPERMISSION.Rows.Count];
			for(int ii=0; ii<s.Length; ii++)
				s[ii] = ds.BTGROUPPERMISSION[ii].PID;
			return s;
		}
        
        /// <summary>
        /// Adds the group only if no row already has the same name. Returns the new id, or -1 for a
        /// duplicate name or when default permissions could not be added; in that second case the
        /// BTGROUP row has already been inserted.
        /// </summary>
        public int Add()
        {
            QM s = comm.SelectDataSet(ds, false, new string[] {"*"}, 
                                                        new string[] {"BTGROUP"}, 
                                                        new string[] {"GNAME = "},
                                                        new string[] {name != null ? name : ""},
                                                        new string[0], "BTGROUP", true, true);
                  
            if (s.BTGROUP.Rows.Count == 0)            
            {
                // The row goes into the local ds table and is also inserted through comm; GID 0 is
                // passed in, and the id comes from Insert's return value.
                ds.BTGROUP.AddBTGROUPRow(0, groupTypeId, name, description, 1);

                groupId = Convert.ToInt32(comm.Insert(ds, "BTGROUP", new string[] {"GID", "GROUPTYPEID", "GNAME", "GDESC", "ACTIVE"},
                                                                new string[] {(0 + ""), (groupTypeId + ""), (name != null ? name : ""), description, "1"}, null));
                
                //Add the default rights of the new group
                Permission p = new Permission();
                p.SetDataCmd(comm);

                // Default rights need the new id, so this step runs only after the insert.
                if(p.AddDefaultGroupPermissions(groupId) < 0)
                    return -1;

                return this.GroupId;
            }else
            {
                return -1;
            }
        }
              
		/// <summary>
		/// Loads rows of the group's current type and active state into ds so FindByGID can find
		/// this group, changes them there, then writes the four columns for this GID. The fields
		/// change only when exactly one row was written. The select uses the stored type and state,
		/// so those must match the row for FindByGID to find it.
		/// </summary>
		public bool Edit(int gTypeId, string gName, string desc, int active)
		{
            comm.SelectDataSet(ds, false,  new string[] {"*"}, 
                                                        new string [] {"BTGROUP"}, 
                                                        new string [] {"GROUPTYPEID = ", " AND ACTIVE   =  "},
                                                        new string [] {groupTypeId.ToString(), this.active.ToString()},
                                                        new string[0], "BTGROUP", true, true);

			DataRow r = ds.BTGROUP.FindByGID(groupId);
			r.BeginEdit();
			r["GROUPTYPEID"] = gTypeId;
			r["GNAME"] = gName;
			r["GDESC"] = desc;
			r["ACTIVE"] = active;
			r.EndEdit();
			
            if(comm.Update(ds, "BTGROUP", new string [] {"GROUPTYPEID", "GNAME", "GDESC", "ACTIVE"},
                                new string [] {"","","",""},
                                new string [] {"GID = "},
                new string [] {groupId.ToString()}, true, true) == 1)
			{
				this.groupTypeId = gTypeId;
				this.name = gName;
				this.description = desc;
				this.active = active;
				return true;
			}
			return false;
		}

        /// <summary>
        /// Sets ACTIVE to 0 in ds and in the table, and reports success when exactly one row
        /// changed; the in-memory active field keeps its old value.
        /// </summary>
        public bool Delete()
        {
            comm.SelectDataSet(ds, false, new string [] {"*"}, 
                                                        new string [] {"BTGROUP"}, 
                                                        new string [] {"GROUPTYPEID = ", " AND ACTIVE   =  "},
                                                        new string [] {groupTypeId.ToString(), active.ToString()},
                                                        new string[0], "BTGROUP", true, true);

            ds.BTGROUP.FindByGID(groupId)["Active"] = 0;
            if(comm.Update(ds, "BTGROUP", new string [] {"ACTIVE"}, new string [] {"0"}, new string [] {" GID = "}, 
                                  new string [] {groupId + ""}, true, true) == 1)
                return true;
            return false;
        }

        /// <summary>
        /// Looks up the permission by name, then checks this group's link row. Returns true only
        /// when its ACCESS column reads "1"; an unknown name or a missing link gives false.
        /// </summary>
        public bool HasAccess(string right)
        {
            Permission p = new Permission();
            p.SetDataCmd(comm);
            Permission perm = p.Get(right);
            if(perm == null)
                return false;
            int pid = perm.PermissionId;
            QM ds = new QM();
            comm.SelectDataSet(ds, false, new string[] {"*"},
                                                        new string [] {"BTGROUPPERMISSION"}, 
                                                        new string [] {" GID = ", " AND PID = "},
                                                        new string [] {groupId.ToString(), pid.ToString()},
                                                        new string[0], "BTGROUPPERMISSION", true, true);
            if(ds.BTGROUPPERMISSION.Rows.Count > 0){
                string access = ds.BTGROUPPERMISSION.Rows[0]["ACCESS"].ToString();
                return (access.Equals("1"));
            }

            return false;
        }

        /// <summary>
        /// Maps each linked permission id to its name through a lookup of all permissions; an id
        /// with no matching permission gives a null entry.
        /// </summary>
        public string[] GetGroupRights(){

            Hashtable ht = new Hashtable();

            Permission perm = new Permission();
            perm.SetDataCmd(comm);
            Permission[] perms = perm.GetPermissions();
            int ii;
            for(ii=0; ii<perms.Length; ii++){
                ht[perms[ii].PermissionId] = perms[ii].Name;
            }

            int[] arPerm = this.GetRights();
            string[] info = new string[arPerm.Length];
            for(ii=0; ii<arPerm.Length; ii++){
                info[ii] = (string) ht[arPerm[ii]];
            }
            return info;
        }

        override public string ToString()
		{
			return name;
        }

        public int GroupId{
            get { return this.groupId; }
            set { this.groupId = value; }
        }
        public int GroupTypeId{
            get { return this.groupTypeId; }
            set { this.groupTypeId = value; }
        }
        public string Name{
            get { return this.name; }
            set { this.name = value; }
        }
        public string Desc{
            get { return this.description; }
            set { this.description = value; }
        }
        public int Active{
            get { return this.active; }
            set { this.active = value; }
        }

        private int groupId;
        private int groupTypeId;
		private string name;
        private string description;
        private int active;
        /// <summary>
        /// Display captions for the group columns, in the same order as the columns ViewGroup
        /// selects.
        /// </summary>
        public static string[] groupFields = new string[] {"ID", "Group Name", "Description", "Group Type", "Active"};
        /// <summary>
        /// Data set for each instance, reused by GetFromKey, ViewGroup, Add, Edit and Delete.
        /// </summary>
        QM ds = new QM();
    }
}
