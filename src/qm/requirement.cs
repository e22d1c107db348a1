/*
 * Maps rows of the Requirement table to Requirement objects and writes changes back through the
 * inherited comm command object. The read methods build one object per row, and most of them hand
 * comm to each object through SetDataCmd so it can later add, update or delete itself.
 * Requirements form a tree through ParentId, with -1 marking a top-level item, and Get(int) walks
 * that tree depth-first to list a project's active requirements, each parent before its children.
 * Delete() only clears the Active flag, and the tree, condition and count queries filter on ACTIVE
 * = 1, so such rows drop out of their results.
 */
using System;
using System.Collections;
using System.Data;

namespace qm
{
	/// <summary>
	/// Summary description for Requirement.
	/// </summary>
	public class Requirement : DataItem
	{		
		private int requirementId;				
		private int requirementType; 
		private int owner;
		private string customizedName;
		private int status;
		private int priority;
		private string requirementDesc;
		private int parentId;
		private int projectId;
		private string creationDate;

		public static string[] options = new string[] {"Add Requirement", "Edit Requirement", "Delete Requirement"};		

		/// <summary>
		/// Working dataset for Add, Delete and Update. Each instance gets its own, and Delete
		/// replaces it with the dataset its select returns.
		/// </summary>
		private QM ds = new QM();

		/// <summary>
		/// Leaves parentId and projectId at 0 and creationDate null. The id stays 0 until it is set
		/// through RequirmentId or by a read method.
		/// </summary>
		public Requirement()
		{
			requirementId = 0;
			requirementType = 0;
			owner = 0;
			customizedName = "";
			status = 0;
			priority = 0;
			requirementDesc = "";	
		}

		/// <summary>
		/// Does not set requirementId, so it stays 0. The read methods copy it from the row
		/// afterwards, and Add sets it from the insert.
		/// </summary>
		public Requirement(int requirementType, int owner, string customizedName, int status, int priority, string requirementDesc, int parent, int proj, string date)
		{
			this.requirementType = requirementType;
			this.owner = owner;
			this.customizedName = customizedName;
			this.status = status;
			this.priority = priority;
			this.requirementDesc = requirementDesc;
			this.parentId = parent;
			this.projectId = proj;
			this.creationDate = date;			
		}

		/// <summary>
		/// Looks up one requirement by id, with no ACTIVE filter, so a soft-deleted requirement is
		/// still returned. Because the parameter is long, a plain int argument binds to the project
		/// overload Get(int) instead; cast to long to look up by id.
		/// </summary>
		public Requirement[] Get(long reqId)
		{
			Requirement[] reqs = null;
			QM dsReqs = comm.SelectDataSet(new QM(), false, new string[] {"REQUIREMENTID", "REQUIREMENTTYPEID", "OWNERID", "CUSTOMIZEDNAME",
																		  "STATUSID", "PRIORITYID", "REQUIREMENTDESC", "PARENTID", "PROJECTID",
																		  "CREATIONDATE"}, new string[] {"Requirement"}, new string[] {" REQUIREMENTID =  "}, new string[] {""+reqId},
				                                                          new string[] {}, "REQUIREMENT", true, true);
			reqs = new Requirement[dsReqs.REQUIREMENT.Rows.Count];
			for(int i = 0; i < reqs.Length; i++)
			{
				reqs[i] = new Requirement(dsReqs.REQUIREMENT[i].REQUIREMENTTYPEID, dsReqs.REQUIREMENT[i].OWNERID, dsReqs.REQUIREMENT[i].CUSTOMIZEDNAME, dsReqs.REQUIREMENT[i].STATUSID,
					                      dsReqs.REQUIREMENT[i].PRIORITYID, dsReqs.REQUIREMENT[i].REQUIREMENTDESC, dsReqs.REQUIREMENT[i].PARENTID, dsReqs.REQUIREMENT[i].PROJECTID, dsReqs.REQUIREMENT[i].CREATIONDATE);	
				reqs[i].requirementId = dsReqs.REQUIREMENT[i].REQUIREMENTID;
				// Hands the command object to the new item so that its Add, Delete and Update
				// calls can reach the database.
				reqs[i].SetDataCmd(comm);
			}
			return reqs;
		}

		/// <summary>
		/// Returns every active requirement of the project in depth-first order, with each parent
		/// directly before its subtree. For a top-level A with children B and C, where B has child
		/// D, the result is A, B, D, C. One query runs for the top level and one more for each
		/// requirement.
		/// </summary>
		public Requirement[] Get(int projectId)
		{
			//get all requirments for the given project
			Requirement[] childs = GetAll(-1, projectId);

			// Collects each top-level item followed by all its descendants, which the
			// three-argument GetAll appends recursively.
			ArrayList al = new ArrayList();

			//for each child, recurse
			foreach(Requirement child in childs)
			{
				//add this requirement to the arraylist
				al.Add(child);
				//recurse to child
				GetAll(child.requirementId, projectId, al);
			}						

			Requirement[] reqs = new Requirement[al.Count];
			for(int i = 0; i < al.Count; i++)
			{
				reqs[i] =  (Requirement)al[i];
			}

			return reqs;
		}

		/// <summary>
		/// Returns the project's active requirements that also match sCondition, a raw condition
		/// fragment placed in front of the project filter. With "STATUSID = 2" the fragments read
		/// "STATUSID = 2 AND PROJECTID = " and then " AND ACTIVE = ", and they are paired in order
		/// with the project id and "1". A null or empty condition leaves only the project filter.
		/// </summary>
		public Requirement[] GetFromCondition(int projectId, string sCondition)
		{
			String projectCondition = " PROJECTID = ";
			if(sCondition != null && sCondition.Length != 0)
			{
				projectCondition = sCondition + " AND PROJECTID = ";
			}
			Requirement[] reqs = null;
			QM dsReqs = comm.SelectDataSet(new QM(), false, new string[] {"REQUIREMENTID", "REQUIREMENTTYPEID", "OWNERID", "CUSTOMIZEDNAME",
																		  "STATUSID", "PRIORITYID", "REQUIREMENTDESC", "PARENTID", "PROJECTID",
					                                                      "CREATIONDATE"}, new string[] {"Requirement"}, new string[] {projectCondition, " AND ACTIVE =  "}, new string[] {System.Convert.ToString(projectId), "1"},
				                                                          new string[] {}, "REQUIREMENT", true, true);
			reqs = new Requirement[dsReqs.REQUIREMENT.Rows.Count];
			for(int i = 0; i < reqs.Length; i++)
			{
				reqs[i] = new Requirement(dsReqs.REQUIREMENT[i].REQUIREMENTTYPEID, dsReqs.REQUIREMENT[i].OWNERID, dsReqs.REQUIREMENT[i].CUSTOMIZEDNAME, dsReqs.REQUIREMENT[i].STATUSID,
					                      dsReqs.REQUIREMENT[i].PRIORITYID, dsReqs.REQUIREMENT[i].REQUIREMENTDESC, dsReqs.REQUIREMENT[i].PARENTID, dsReqs.REQUIREMENT[i].PROJECTID, dsReqs.REQUIREMENT[i].CREATIONDATE);	
				reqs[i].requirementId = dsReqs.REQUIREMENT[i].REQUIREMENTID;
			}
			return reqs;
		}
		
		/// <summary>
		/// Counts a project's active requirements per category name and appends each name and its
		/// count to categories and counts at matching positions. The lists are not cleared first.
		/// The query is a template in which [table] stands for the category table. sCondition is
		/// appended right after the project id, so it must be empty or start with an operator such
		/// as " and ".
		/// </summary>
		public void GetCategoryCount(int projectId, string sCondition, string categoryObject, ArrayList categories, ArrayList counts)
		{
			string cmd = "select [table].[table]name, count(*) from requirement, [table] where ";
							cmd = cmd + " requirement.[table]id = [table].[table]id and [table].active = 1 and requirement.active = 1 and requirement.projectid = "+System.Convert.ToString(projectId);
			cmd+=sCondition;
			cmd+=" group by [table].[table]name ";
		
			
			// For "Status" the text becomes "select status.statusname, count(*) from requirement,
			// status where requirement.statusid = status.statusid and status.active = 1 ...". Only
			// the three names tested here get their placeholders replaced.
			if(categoryObject.Equals("RequirementTypes"))
			{
				cmd = cmd.Replace("[table]", "requirementtype");
			}
			else if(categoryObject.Equals("Status"))
			{
				cmd = cmd.Replace("[table]", "status");
			}
			else if(categoryObject.Equals("Priority"))
			{
				// The priority columns are named priorityname and priorityid, but the table is
				// btpriority. The column placeholders must therefore be replaced before the bare
				// [table]; in the other order they would become btpriorityname and btpriorityid.
				cmd = cmd.Replace("[table]name", "priorityname");
				cmd = cmd.Replace("[table]id", "priorityid");
				cmd = cmd.Replace("[table]", "btpriority");
			}
						
			System.Data.DataTable dt = comm.SelectRawDataTable(cmd);
			for(int i = 0; i < dt.Rows.Count ;i++)
			{
				String categoryName = (String)dt.Rows[i][0];
				// The cast needs the count column to arrive as a 64-bit integer; any other boxed
				// type throws InvalidCastException.
				long categoryCount = (long)dt.Rows[i][1];
				categories.Add(categoryName);
				counts.Add(categoryCount);
			}
		}

		/// <summary>
		/// Returns only the direct active children of reqId within the project, one level deep.
		/// Passing -1 asks for the top-level requirements.
		/// </summary>
		public Requirement[] GetAll(int reqId, int projId)
		{
			Requirement[] reqs = null;
			QM dsReqs = comm.SelectDataSet(new QM(), false, new string[] {"REQUIREMENTID", "REQUIREMENTTYPEID", "OWNERID", "CUSTOMIZEDNAME",
				"STATUSID", "PRIORITYID", "REQUIREMENTDESC", "PARENTID", "PROJECTID",
				"CREATIONDATE"}, new string[] {"Requirement"}, new string[] {"PARENTID = ", " AND PROJECTID =  ", " AND ACTIVE =  "}, new string[] {""+reqId, ""+projId, "1"},
				new string[] {}, "REQUIREMENT", true, true);
			reqs = new Requirement[dsReqs.REQUIREMENT.Rows.Count];
			for(int i = 0; i < reqs.Length; i++)
			{
				reqs[i] = new Requirement(dsReqs.REQUIREMENT[i].REQUIREMENTTYPEID, dsReqs.REQUIREMENT[i].OWNERID, dsReqs.REQUIREMENT[i].CUSTOMIZEDNAME, dsReqs.REQUIREMENT[i].STATUSID,
					dsReqs.REQUIREMENT[i].PRIORITYID, dsReqs.REQUIREMENT[i].REQUIREMENTDESC, dsReqs.REQUIREMENT[i].PARENTID, dsReqs.REQUIREMENT[i].PROJECTID, dsReqs.REQUIREMENT[i].CREATIONDATE);	
				reqs[i].requirementId = dsReqs.REQUIREMENT[i].REQUIREMENTID;
				reqs[i].SetDataCmd(comm);
			}
			return reqs;
		}

		/// <summary>
		/// this is a recursive call to get all requirements of this project, 
		/// it returns a sorted arraylist of all the requirements. (sorted from parent to children)
		/// </summary>
		/// <param name="reqId">the parent requirement id to begin with</param>
		/// <param name="projId">the project</param>
		/// <param name="list">anew list to populate</param>
		/// <returns>the list of child requirements for the given parent</returns>
		public Requirement[] GetAll(int reqId, int projId, ArrayList list)
		{
			// Appends in pre-order, so each child goes into the list before its own descendants.
			// The recursion stops only at a requirement with no active children, so the ParentId
			// links must not form a cycle.
			Requirement[] reqs = null;
			QM dsReqs = comm.SelectDataSet(new QM(), false, new string[] {"REQUIREMENTID", "REQUIREMENTTYPEID", "OWNERID", "CUSTOMIZEDNAME",
																		  "STATUSID", "PRIORITYID", "REQUIREMENTDESC", "PARENTID", "PROJECTID",
					                                                      "CREATIONDATE"}, new string[] {"Requirement"}, new string[] {"PARENTID = ", " AND PROJECTID =  ", " AND ACTIVE =  "}, new string[] {""+reqId, ""+projId, "1"},
				                                                          new string[] {}, "REQUIREMENT", true, true);
			reqs = new Requirement[dsReqs.REQUIREMENT.Rows.Count];
			for(int i = 0; i < reqs.Length; i++)
			{
				reqs[i] = new Requirement(dsReqs.REQUIREMENT[i].REQUIREMENTTYPEID, dsReqs.REQUIREMENT[i].OWNERID, dsReqs.REQUIREMENT[i].CUSTOMIZEDNAME, dsReqs.REQUIREMENT[i].STATUSID,
					                      dsReqs.REQUIREMENT[i].PRIORITYID, dsReqs.REQUIREMENT[i].REQUIREMENTDESC, dsReqs.REQUIREMENT[i].PARENTID, dsReqs.REQUIREMENT[i].PROJECTID, dsReqs.REQUIREMENT[i].CREATIONDATE);	
				reqs[i].requirementId = dsReqs.REQUIREMENT[i].REQUIREMENTID;
				reqs[i].SetDataCmd(comm);
				
				//add the child to the given list
				list.Add(reqs[i]);
				
				//recurse to child
				GetAll(reqs[i].requirementId, projId, list);
			}
            
			return reqs;
		}

		/// <summary>
		/// Walks the subtree below each given requirement with one GetAll query per node,
		/// descending until a level returns no rows. The fetched arrays are neither returned nor
		/// stored.
		/// </summary>
		public void Get(Requirement[] childs, int projectId)
		{
			if ( childs.Length > 0 )
			{
				Requirement[] child;

				for( int i = 0; i < childs.Length; ++i )
				{
					child = GetAll(childs[i].requirementId, projectId);
					Get(child, projectId);
				}
			}
		}

		/// <summary>
		/// Inserts this object as a new active requirement. If an active requirement with the same
		/// name already exists under the same parent in the same project, it writes nothing and
		/// returns -1. On success it stores the id returned by comm.Insert in requirementId and
		/// returns it.
		/// </summary>
		public int Add()
		{
			//get all from the project.
			QM ds1 = comm.SelectDataSet(ds, false, new string[] {"*"}, new string[] {"Requirement"}, 
				   new string[] {"customizedname = ", " AND ParentId = ", " AND ProjectId = ", " AND Active   = "}, new string[] {customizedName, parentId + "", projectId + "", "1"}, 
				   new string[] {}, "Requirement", true, true);
			if(ds1.REQUIREMENT.Rows.Count == 0)
			{
				// The local row carries id 0; requirementId is set from the Insert result below.
				ds.REQUIREMENT.AddREQUIREMENTRow(0, requirementType, owner, customizedName, status, priority, requirementDesc, parentId, projectId, creationDate, 1);			
				requirementId = (int)comm.Insert(ds, "Requirement", new string[] {"requirementid", "requirementtypeid", "ownerid", "customizedname", "statusid",
																				  "priorityid", "requirementdesc", "ParentId", "ProjectId", "CreationDate", "Active" },
				   				   new string[] {0.ToString(), requirementType.ToString(), owner.ToString(), customizedName, status.ToString(), priority.ToString(), requirementDesc, parentId + "", projectId + "", creationDate, "" + 1}, null);			
     
				return requirementId;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Soft delete: clears Active on this requirement's row so the filtered reads skip it,
		/// while its children keep their own Active flag. Returns true only when comm.Update
		/// reports one affected row.
		/// </summary>
		public bool Delete()
		{
			ds = comm.SelectDataSet(ds, true, new string[] {"*"}, new string[] {"Requirement"}, 
				                                      new string[] {" ProjectId = ", " AND Active   = "}, new string[] {projectId + "", "1"}, 
				                                       new string[] {}, "Requirement", true, true);			
			// Only the project's active rows are loaded, so if the requirement is inactive or
			// belongs to another project, FindByREQUIREMENTID returns null and this line throws.
			ds.REQUIREMENT.FindByREQUIREMENTID(requirementId)["Active"] = 0;
			if(comm.Update(ds, "Requirement", new string[] {"Active"}, new string[] {"0"}, 
				                                                 new string[] {" RequirementId = "}, 
															     new string[] {requirementId + ""}, true, true) == 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Removes the row with the given id from the table for good, whether or not it is active.
		/// Returns true only when comm.Delete reports one affected row. An unknown id makes
		/// FindByREQUIREMENTID return null, and the Delete call on that null throws.
		/// </summary>
		public bool Delete(int id)
		{			
			ds = comm.SelectDataSet(ds, true, new string[] {"*"}, new string[] {"Requirement"}, 
																  new string[] {" RequirementId = "}, new string[] {id + ""}, 
				                                                   new string[] {}, "Requirement", true, true);			
			ds.REQUIREMENT.FindByREQUIREMENTID(id).Delete();
			if(comm.Delete(ds, "Requirement", new string[] {" RequirementId = "}, 
														     new string[] {id + ""}, true, true) == 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Writes the given values to this requirement's row and returns true when one row is
		/// updated. The object's own fields are not changed, so they still hold the old values
		/// after a successful call.
		/// </summary>
		public bool Update(int requirementType, int owner, string customizedName, int status, int priority, string requirementDesc, int parent, int proj, string date)
		{			
			// The selection uses the stored parentId and projectId, not the new parent and proj
			// arguments. The row is therefore found only while it is still active under its stored
			// parent.
			comm.SelectDataSet(ds, true, new string[] {"*"}, new string[] {"Requirement"}, 
				                                      new string[] {" ParentId = ", " AND ProjectId = ", " AND Active   = "}, new string[] {parentId + "", projectId + "", "1"}, 
				                                       new string[] {}, "Requirement", true, true);
			// The row is null when it was not loaded above, and then BeginEdit throws.
			DataRow dr = ds.REQUIREMENT.FindByREQUIREMENTID(requirementId);
			dr.BeginEdit();
			dr["REQUIREMENTTYPEID"] = requirementType;
			dr["OWNERID"] = owner;
			dr["CUSTOMIZEDNAME"] = customizedName;
			dr["STATUSID"] = status;
			dr["PRIORITYID"] = priority;
			dr["REQUIREMENTDESC"] = requirementDesc;
			dr["PARENTID"] = parent;
			dr["PROJECTID"] = proj;
			dr["CREATIONDATE"] = date;
			dr.EndEdit();
			if(comm.Update(ds, "Requirement", 
				new string[] { "REQUIREMENTTYPEID", "OWNERID", "CUSTOMIZEDNAME", "STATUSID", "PRIORITYID", 
							 "REQUIREMENTDESC", "PARENTID", "PROJECTID", "CREATIONDATE"}, 
				new string[] {"", "", "", "", "", 
							  "", "", "", "" }, 
				new string[] {"RequirementId = "}, 
				new string[] {RequirmentId.ToString()}, true, true) == 1)				
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		public override string ToString()
		{
			return customizedName;
		}

		/// <summary>
		/// Update reads the key of the row it writes through this property.
		/// </summary>
		public int RequirmentId
		{
			set
			{
				requirementId = value;
			}
			get
			{
				return requirementId;
			}
		}

		public int RequirmentType
		{
			set
			{
				requirementType = value;
			}
			get
			{
				return requirementType;
			}
		}

		public int Owner
		{
			set
			{
				owner = value;
			}
			get
			{
				return owner;
			}
		}

		public string CustomizedName
		{
			set
			{
				customizedName = value;
			}
			get
			{
				return customizedName;
			}
		}

		public int Status
		{
			set
			{
				status = value;
			}
			get
			{
				return status;
			} 
		}

		public int Priority
		{
			set
			{
				priority = value;
			}
			get
			{
				return priority;
			}
		}

		public string RequirmentDesc
		{
			set
			{
				requirementDesc = value;
			}
			get
			{
				return requirementDesc;
			}
		}

		public int ParentId
		{
			set
			{
				parentId = value;
			}
			get
			{
				return parentId;
			}
		}

		public int ProjectId
		{
			set
			{
				projectId = value;
			}
			get
			{
				return projectId;
			}
		}

	}
}
