/*
 * Maps rows of the Requirement table to Requirement objects and back, with each query and change
 * going through the inherited comm object. Read methods build a fresh QM typed dataset per call
 * and copy each row into a new Requirement through the nine-argument constructor. They then set
 * requirementId, and most of them hand on the same comm so the result can run its own queries.
 * Get(int) walks the parent tree depth-first through the two GetAll overloads, starting from
 * top-level rows whose ParentId is -1. Add, Delete and Update first load matching rows into the
 * instance's ds field, change them there, and then write the change through comm.
 */
using System;
using System.Collections;
using System.Data;
using qm.db;
using qm;

namespace qm
{
	public class Requirement : DataItem
	{
		private int  requirementId;
		private int requirementType;
		private int owner;
		private string customizedName;
		private int status;
		private int priority;
		private string requirementDesc;
		private int parentId;
		private int projectId;
		/// <summary>
		/// Kept as a string and passed to the database unchanged; Add writes it as CreationDate.
		/// </summary>
		private string creationDate;
        	
		/// <summary>
		/// Instance dataset reused by Add, Delete and Update, while the read methods use their own
		/// new QM; both Delete overloads replace it with whatever SelectDataSet returns.
		/// </summary>
		private QM ds = new QM();

		/// <summary>
		/// Sets only six fields, so parentId and projectId stay 0 and creationDate stays null by
		/// field default.
		/// </summary>
		public Requirement()
		{
			requirementId=0;
			requirementType=0;
			owner=0;
			customizedName="";
			status=0;
			priority=0;
			requirementDesc="";		
		}

		/// <summary>
		/// Sets every field but requirementId, which stays 0 until a caller assigns it, as the read
		/// methods do right after construction.
		/// </summary>
		public Requirement( int requirementType,int owner, string customizedName, int status, int priority, string requirementDesc, int parent, int proj, string date)
		{

			
			this.requirementType=requirementType;
			this.owner=owner;
			this.customizedName=customizedName;
			this.status=status;
			this.priority=priority;
			this.requirementDesc=requirementDesc;
			this.parentId=parent;
			this.projectId=proj;
			this.creationDate=date;
		}

        /// <summary>
        /// Returns an array holding each row whose id equals reqId, empty when none match. No
        /// ACTIVE filter is applied, so a soft-deleted requirement is still returned. The parameter
        /// is long: an int argument such as Get(5) resolves to the project overload Get(int)
        /// instead, so a caller must pass a long such as Get(5L).
        /// </summary>
        public Requirement[] Get(long reqId)
        {
            Requirement[] requirements = null;

            QM ds1 = comm.SelectDataSet(new QM(), false, new string[] { "REQUIREMENTID", "REQUIREMENTTYPEID", "OWNERID",
                                                                                      "CUSTOMIZEDNAME", "STATUSID", "PRIORITYID",
                                                                                      "REQUIREMENTDESC", "PARENTID", "PROJECTID",
                                                                                      "CREATIONDATE"},
                                                                        new string[] { "Requirement" },
                                                                        new string[] { " REQUIREMENTID =  " },
                                                                        new string[] { reqId + "" }, new string[] { }, "REQUIREMENT", true, true);

            requirements = new Requirement[ds1.REQUIREMENT.Rows.Count];
                                          
        	for(int i=0; i<requirements.Length;i++)
        	{
                requirements[i] = new Requirement(ds1.REQUIREMENT[i].REQUIREMENTTYPEID, ds1.REQUIREMENT[i].OWNERID, ds1.REQUIREMENT[i].CUSTOMIZEDNAME, ds1.REQUIREMENT[i].STATUSID, ds1.REQUIREMENT[i].PRIORITYID,
                                                                                           ds1.REQUIREMENT[i].REQUIREMENTDESC, ds1.REQUIREMENT[i].PARENTID, ds1.REQUIREMENT[i].PROJECTID, ds1.REQUIREMENT[i].CREATIONDATE);
                 	
                requirements[i].requirementId = ds1.REQUIREMENT[i].REQUIREMENTID;
                // Gives the object the same comm so its own Add, Delete or Update can run.
                requirements[i].SetDataCmd(comm);
			}
			return requirements;
        }

        /// <summary>
        /// Lists every active requirement of the project with each parent followed by its whole
        /// subtree. For example, top-level A with child B, where B has child C, and a second
        /// top-level D give A, B, C, D.
        /// </summary>
        public Requirement[] Get(int projectId)
        {
            // A parent of -1 selects the top-level requirements.
            Requirement[] parentRequirements = GetAll(-1, projectId);
			
            ArrayList list = new ArrayList();
            foreach(Requirement r in parentRequirements)
            {
                list.Add(r);
                // Appends the whole subtree of r right after r, so each parent precedes its
                // descendants.
                GetAll(r.requirementId, projectId, list);
            }

            // Convert arraylist to array
            Requirement[] requirements = new Requirement[list.Count];
            for(int i = 0; i< list.Count; i++)
            {
               requirements[i] = (Requirement)list[i];
            }

            return requirements;
        }

        /// <summary>
        /// Reads active requirements of a project with an extra raw SQL filter placed before the
        /// project test. For example, "STATUSID = 2" gives the first condition fragment "STATUSID =
        /// 2 AND PROJECTID = ", paired with projectId. So sCondition must be a complete condition
        /// that does not end with a connective.
        /// </summary>
        public Requirement[] GetFromCondition(int projectId, string sCondition)
        {
            string sTempCondition = " PROJECTID = ";
            // Null and empty both fall back to the project test alone.
            if (sCondition != null && sCondition.Length > 0)
            {
                sTempCondition = sCondition + " AND PROJECTID = ";
            }

            Requirement[] requirements = null;

            QM ds = comm.SelectDataSet(new QM(), false, new string[] { "REQUIREMENTID", "REQUIREMENTTYPEID", "OWNERID", "CUSTOMIZEDNAME", "STATUSID", "PRIORITYID",
                                                                                      "REQUIREMENTDESC", "PARENTID", "PROJECTID", "CREATIONDATE" },
                                                                        new string[] { "Requirement" },
                                                                        new string[] { sTempCondition, " AND ACTIVE =  " },
                                                                        new string[] { Convert.ToString(projectId), "1" }, new string[] { }, "REQUIREMENT", true, true);

            requirements = new Requirement[ds.REQUIREMENT.Rows.Count];
            for (int i = 0; i < requirements.Length; i++)
            {
                requirements[i] = new Requirement(ds.REQUIREMENT[i].REQUIREMENTTYPEID, ds.REQUIREMENT[i].OWNERID, ds.REQUIREMENT[i].CUSTOMIZEDNAME, ds.REQUIREMENT[i].STATUSID, ds.REQUIREMENT[i].PRIORITYID,
                                                                                           ds.REQUIREMENT[i].REQUIREMENTDESC, ds.REQUIREMENT[i].PARENTID, ds.REQUIREMENT[i].PROJECTID, ds.REQUIREMENT[i].CREATIONDATE);

                requirements[i].requirementId = ds.REQUIREMENT[i].REQUIREMENTID;
            }

            return requirements;
        }

        /// <summary>
        /// Counts active requirements of one project per category and appends each category name to
        /// categories and its count to counts. Equal indexes in the two lists belong together, and
        /// entries already in either list are kept.
        /// </summary>
        public void GetCategoryCount(int projectId, string sCondition, string categoryObject, ArrayList categories, ArrayList counts)
        {
            // [table] is a placeholder that is later replaced by the category table name, so one
            // template serves all three categories.
            string sql = "select [table].[table]name, count(*) from requirement, [table] where ";
            sql += " requirement.[table]id = [table].[table]id and [table].active = 1 and requirement.active = 1 and requirement.projectid = " + Convert.ToString(projectId);
            // sCondition follows the project id directly, so it must be empty or start with a
            // space and AND, for example " AND requirement.statusid = 2".
            sql += sCondition;
            sql += " group by [table].[table]name ";

            // Any other categoryObject leaves [table] in the SQL unreplaced.
            if (categoryObject.Equals("RequirementTypes"))
            {
                sql = sql.Replace("[table]", "requirementtype");
            }
            else if (categoryObject.Equals("Status"))
            {
                sql = sql.Replace("[table]", "status");
            }
            else if (categoryObject.Equals("Priority"))
            {
                // The column forms must be replaced before the bare placeholder. Done the other
                // way round, "[table]name" would become "btpriorityname" instead of
                // "priorityname".
                sql = sql.Replace("[table]name", "priorityname");
                sql = sql.Replace("[table]id", "priorityid");
                sql = sql.Replace("[table]", "btpriority");
            }

            DataTable dt = comm.SelectRawDataTable(sql);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string category = (string)dt.Rows[i][0];
                // The unboxing casts need column 0 to hold a string and column 1 to hold exactly a
                // long; a count arriving as another numeric type throws InvalidCastException.
                long count = (long)dt.Rows[i][1];
                categories.Add(category);
                counts.Add(count);
            }
        }

        	/// <summary>
        	/// Gets direct child requirements from the database
        	/// </summary>
        	/// <param name="reqId">The most recent parent requirement</param>
        	/// <param name="projId">The project requirements belong to</param>
        public Requirement[] GetAll(int reqId, int projId)
        {
            Requirement[] requirements = null;

            // Only active rows whose ParentId equals reqId are read, so -1 returns the top-level
            // requirements and grandchildren are not included.
            QM ds = comm.SelectDataSet(new QM(), false, new string[] { "REQUIREMENTID", "REQUIREMENTTYPEID", "OWNERID", "CUSTOMIZEDNAME", "STATUSID", "PRIORITYID", 
                                                                                       "REQUIREMENTDESC", "PARENTID", "PROJECTID", "CREATIONDATE" },
                                                                        new string[] { "Requirement" },
                                                                        new string[] { "PARENTID = ", " AND PROJECTID =  ", " AND ACTIVE =  " },
                                                                        new string[] { reqId + "", projId + "", "1" }, new string[] { }, "REQUIREMENT", true, true);

            requirements = new Requirement[ds.REQUIREMENT.Rows.Count];
            for (int i = 0; i < requirements.Length; i++)
            {
                requirements[i] = new Requirement(ds.REQUIREMENT[i].REQUIREMENTTYPEID, ds.REQUIREMENT[i].OWNERID, ds.REQUIREMENT[i].CUSTOMIZEDNAME, ds.REQUIREMENT[i].STATUSID, ds.REQUIREMENT[i].PRIORITYID,
                                                                                          ds.REQUIREMENT[i].REQUIREMENTDESC, ds.REQUIREMENT[i].PARENTID, ds.REQUIREMENT[i].PROJECTID, ds.REQUIREMENT[i].CREATIONDATE);

                requirements[i].requirementId = ds.REQUIREMENT[i].REQUIREMENTID;
                requirements[i].SetDataCmd(comm);
            }

            return requirements;
        }

        	/// <summary>
        	/// Recursively gets all of the child requirements
        	/// </summary>
        	/// <param name="reqId">The id of the current parent requirement</param>
        	/// <param name="projId">The total project of all requirements</param>
        	/// <param name="list">An list of requirements to add too</param>
        public Requirement[] GetAll(int reqId, int projId, ArrayList list)
        {
            Requirement[] requirements = null;

            // Reads the direct active children of reqId in the project, with the same filters as
            // the two-argument overload.
            QM ds = comm.SelectDataSet(new QM(), false, new string[] { "REQUIREMENTID", "REQUIREMENTTYPEID", "OWNERID",
                                                                                       "CUSTOMIZEDNAME", "STATUSID", "PRIORITYID",
                                                                                       "REQUIREMENTDESC", "PARENTID", "PROJECTID",
                                                                                       "CREATIONDATE"},
                                                                        new string[] { "Requirement" },
                                                                        new string[] { "PARENTID = ", " AND PROJECTID =  ", " AND ACTIVE =  " },
                                                                        new string[] { reqId + "", projId + "", "1" }, new string[] { }, "REQUIREMENT", true, true);

            requirements = new Requirement[ds.REQUIREMENT.Rows.Count];
            for (int i = 0; i < requirements.Length; i++)
            {
                requirements[i] = new Requirement(ds.REQUIREMENT[i].REQUIREMENTTYPEID, ds.REQUIREMENT[i].OWNERID, ds.REQUIREMENT[i].CUSTOMIZEDNAME, ds.REQUIREMENT[i].STATUSID, ds.REQUIREMENT[i].PRIORITYID,
                                                                                           ds.REQUIREMENT[i].REQUIREMENTDESC, ds.REQUIREMENT[i].PARENTID, ds.REQUIREMENT[i].PROJECTID, ds.REQUIREMENT[i].CREATIONDATE);

                requirements[i].requirementId = ds.REQUIREMENT[i].REQUIREMENTID;
                requirements[i].SetDataCmd(comm);
                // Each child is added before the recursive call below, so the list ends up with
                // every parent ahead of its descendants. The returned array still holds only the
                // direct children.
                list.Add(requirements[i]);

                // Recursion stops at requirements with no active children. It relies on the
                // ParentId links forming a tree: a requirement that is its own ancestor would
                // recurse without end.
                GetAll(requirements[i].requirementId, projId, list);
            }

            return requirements;
        }

        	/// <summary>
        	/// Gets/fills an array of requirements (from the database)
        	/// </summary>
        	/// <param name="childs">An array of requirements that need to have their children gotten</param>
        	/// <param name="projectId">the id of the project</param>
        public void Get(Requirement[] childs, int projectId)
        {
            if (childs.Length > 0)
            {
                for (int i = 0; i < childs.Length; i++)
                {
                    // Fetches each element's direct children and recurses on them, going
                    // depth-first through the whole subtree and stopping at a level with no
                    // children; no result is collected or returned.
                    Get(GetAll(childs[i].requirementId, projectId), projectId);
                }
            }
        }

        /// <summary>
        /// Inserts this requirement unless an active requirement with the same customizedName
        /// already sits under the same parent in the same project. It returns the new id, or -1 for
        /// such a duplicate; adding "Login" twice under parent 4 of project 2 returns an id the
        /// first time and -1 the second.
        /// </summary>
        public int Add()
        {
            QM ds1 = comm.SelectDataSet(ds, false, new string[] { "*" }, new string[] { "Requirement" },
                                      new string[] { "customizedname = ", " AND ParentId = ", " AND ProjectId = ", " AND Active   = " },
                                      new string[] { customizedName, parentId.ToString(), projectId.ToString(), "1" }, new string[] { }, "Requirement", true, true);
                                      
			if(ds1.REQUIREMENT.Rows.Count == 0)
			{
				// The row is staged in ds with id 0 and Active 1, the same values that are passed
				// to Insert below.
				ds.REQUIREMENT.AddREQUIREMENTRow(0, requirementType, owner, customizedName, status, priority, requirementDesc, parentId,
                                                              projectId, creationDate, 1);

                // The id returned by Insert is cast to int and kept on this object for later
                // Update or Delete calls.
                requirementId = (int)comm.Insert(ds, "Requirement",
                                               new string[] { "requirementid", "requirementtypeid", "ownerid", "customizedname", "statusid", "priorityid", "requirementdesc", "ParentId", "ProjectId", "CreationDate", "Active" },
                                               new string[] { 0.ToString(), requirementType.ToString(), owner.ToString(), customizedName, status.ToString(), priority.ToString(), requirementDesc, parentId.ToString(), projectId.ToString(), creationDate, "1" }, null);

                return requirementId;
			}

			return -1;
		}

        /// <summary>
        /// Soft-deletes this requirement by setting Active to 0 instead of removing the row;
        /// returns true only when exactly one row changed.
        /// </summary>
        public bool Delete()
        {
            // Only active rows of projectId are loaded, so this requirement must be active and in
            // that project; otherwise FindByREQUIREMENTID returns null and the next line throws
            // NullReferenceException.
            ds = comm.SelectDataSet(ds, true, new string[] { "*" }, new string[] { "Requirement" },
                                  new string[] { " ProjectId = ", " AND Active   = " },
                                  new string[] { projectId.ToString(), "1" }, new string[] { }, "Requirement", true, true);

            ds.REQUIREMENT.FindByREQUIREMENTID(requirementId)["Active"] = 0;

            int rows = comm.Update(ds, "Requirement", new string[] { "Active" }, new string[] { "0" },
                                  new string[] { " RequirementId = " },
                                  new string[] { requirementId.ToString() }, true, true);

            if (rows == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Removes the row with the given id outright, independent of this object's fields. The
        /// DataRow is marked deleted in ds before comm.Delete runs, and true means exactly one row
        /// was removed.
        /// </summary>
        public bool Delete(int id)
        {
            ds = comm.SelectDataSet(ds, true, new string[] { "*" }, new string[] { "Requirement" },
                                  new string[] { " RequirementId = " },
                                  new string[] { id.ToString() }, new string[] { }, "Requirement", true, true);

            // If no row has this id, Find returns null and this line throws
            // NullReferenceException.
            ds.REQUIREMENT.FindByREQUIREMENTID(id).Delete();

            int rows = comm.Delete(ds, "Requirement", new string[] { " RequirementId = " },
                                  new string[] { id.ToString() }, true, true);

            if (rows == 1)
                return true;
            else
                return false;
		}
		/// <summary>
		/// Overwrites nine columns of this requirement's row with the arguments; the object's own
		/// fields keep their old values.
		/// </summary>
		public bool Update(int requirementType, int owner,string customizedName,int status,int priority,string requirementDesc,int parent,int proj,string date)
		{
			DataRow req;
			
			// The rows are chosen by the current parentId and projectId fields, not by the parent
			// and proj arguments. So the row must be active under its present parent for
			// FindByREQUIREMENTID to find it.
			comm.SelectDataSet(ds,true,new string[]{"*"},new string[]{"Requirement"},new string[]{" ParentId = "," AND ProjectId = "," AND Active   = "},
                                  new string[]{ parentId.ToString(), projectId.ToString(), "1" }, new string[] { }, "Requirement", true, true);
			req = ds.REQUIREMENT.FindByREQUIREMENTID(requirementId);
			req.BeginEdit();
			req["REQUIREMENTTYPEID"] = requirementType;
			req["OWNERID"]=owner;
			req["CUSTOMIZEDNAME"]=customizedName;
			req["STATUSID"]=status;
			req["PRIORITYID"]=priority;
			req["REQUIREMENTDESC"]=requirementDesc;
			req["PARENTID"]=parent;
			req["PROJECTID"]=proj;
			req["CREATIONDATE"]=date;
			req.EndEdit();
			// The row to change is chosen by RequirmentId, which is the current requirementId;
			// returns true only when exactly one row changed.
			int rows = comm.Update(ds, "Requirement", new string[] { "REQUIREMENTTYPEID", "OWNERID", "CUSTOMIZEDNAME", 
																						     "STATUSID", "PRIORITYID", "REQUIREMENTDESC", "PARENTID", "PROJECTID", "CREATIONDATE"},
                                                                                             new string[] { "", "",	"", "", "", "", "","", ""},
                                                                									 new string[] { "RequirementId = " }, 
                                                                									new string[] { RequirmentId.ToString() }, true, true);

			if(rows == 1)
				return true;
			else
				return false;
		}

        /// <summary>
        /// Returning the name lets string formatting and any caller of ToString show a requirement
        /// by its customized name.
        /// </summary>
        public override string ToString()
        {
            return customizedName;
        }

		/// <summary>
		/// Labels for the three actions add, edit and delete, shared by all instances because the
		/// field is static.
		/// </summary>
		public static string[] options = new string[]{"Add Requirement","Edit Requirement","Delete Requirement"};
		
		/// <summary>
		/// Set by the read methods after construction; Update and Delete() use it to pick the row.
		/// </summary>
		public int RequirmentId
		{
			get
			{
				
				return requirementId;
			}
			set
			{
				
				requirementId=value;
			}
		}
		public int RequirmentType
		{
			get
			{
				
				return requirementType;
			}
			set
			{
				
				requirementType=value;
			}
		}
		public int Owner
		{
			get
			{
			
				return owner;
			}
			set
			{
				
				owner=value;
			}
		}
		public string CustomizedName
		{
			get
			{
				
				return customizedName;
			}
			set
			{
				
				customizedName=value;
			}
		}
		public int Status
		{
			get
			{
				
				return status;
			}
			set
			{
				
				status=value;
			}
		}
		public int Priority
		{
			get
			{
				
				return priority;
			}
			set
			{
				
				priority=value;
			}
		}
		public string RequirmentDesc
		{
			get
			{
				
				return requirementDesc;
			}
			set
			{
				
				requirementDesc=value;
			}
		}
		public int ParentId
		{
			get
			{
				
				return parentId;
			}
			set
			{
				parentId=value;
			}
		}
		public int ProjectId
		{
			get
			{
				
				return projectId;
			}
			set
			{
				
				projectId=value;
			}
		}
	}
}
