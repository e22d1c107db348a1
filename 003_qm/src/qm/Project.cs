/*
 * Loads, creates, edits and deactivates project records through the inherited comm command, which
 * each method uses to query the PROJECT table into the typed QM dataset held in ds. The
 * single-project loaders fill the requirement, schedule, test and issue arrays by handing comm to
 * a fresh child object and asking it for the rows of the project id. The list loaders return bare
 * projects carrying only id, name, description and owner. Save inserts a new active row and then
 * creates an Unspecified module, release and build. Delete sets ACTIVE to 0 and then walks the
 * child types in a fixed order, deleting each one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using qm;

namespace qm
{
	public class Project :DataItem
	{
		#region class var
		/// <summary>
		/// Set to -1 by the three-argument constructor for a project that has not been saved; Save
		/// replaces it with the id returned by the insert.
		/// </summary>
		private long projectId;
		private string name;
		private string desc;
		private long owner;
		/// <summary>
		/// The parameterless constructor makes these child arrays empty and the three-argument one
		/// leaves them null; only GetFromKey and Get(int) fill them.
		/// </summary>
		private Requirement[] requirement;
		private Schedule[] schedule;
		private Test[] test;
		private Issue[] issue;
        /// <summary>
        /// Read and written only through the Modified property; no method here sets it.
        /// </summary>
        private bool modified;
        
		/// <summary>
		/// Working dataset shared by all methods; each one queries into it before reading or
		/// changing rows.
		/// </summary>
		private QM ds = new QM();

		#endregion
		public Project()
		{
			name = "";
			desc = "";
			owner = 0;
			requirement = new Requirement[0];
			schedule = new Schedule[0];
			test = new Test[0];
			issue = new Issue[0];
		}
        
		/// <summary>
		/// Builds an unsaved project: the id is -1 and the child arrays stay null until a loader
		/// fills them.
		/// </summary>
		public Project(string name, string desc, long own)
		{
            projectId = -1;
			this.name = name;
			this.desc = desc;
			owner = own;
		}

		/// <summary>
		/// Reads the project whose ProjId equals id, expecting at least one matching row and using
		/// the first. Unlike Get(int), the returned project is not given comm, so it needs
		/// SetDataCmd before Save, Update, Rename or Delete.
		/// </summary>
		public Project GetFromKey(int id)
		{
			Project project = null;
			ds = comm.SelectDataSet(new QM(),false,
				new string[] {"Project.ProjId","Project.ProjName","Project.ProjDesc","PROJECT.OWNER"},
				new string[] {"Project  "},
				new string[] {"ProjId   = "},
				new string[] {System.Convert.ToString(id)},
				new string[] {},"Project",true, true);
			
			project = new Project();
			project = new Project (ds.PROJECT[0].PROJNAME,
				ds.PROJECT[0].PROJDESC, ds.PROJECT[0].OWNER);

			project.projectId = ds.PROJECT[0].PROJID;
			//set the child relations of project
			Requirement req = new Requirement();
			req.SetDataCmd(comm);
			project.requirement = req.Get(id);

			Schedule sche = new Schedule();
			sche.SetDataCmd(comm);
			project.schedule = sche.Get(id);

			Test tst = new Test();
            tst.SetDataCmd(comm);
			project.test = tst.Get((long)id);

			Issue bug = new Issue();
			bug.SetDataCmd(comm);
			project.issue = bug.Get(id);
			return (project);
		}

		/// <summary>
		/// Lists every project with ACTIVE = 1 without loading children; each result is given comm
		/// so it can be changed directly.
		/// </summary>
		public Project[] Get()
		{
			Project[] projects=null;
			ds =  comm.SelectDataSet(	new QM(), false,
				new string[]{"Project.ProjId","Project.ProjName","Project.ProjDesc", "PROJECT.OWNER"},
				new string[]{"Project  "},
				new string[]{" ACTIVE = " },
				new string[] {"1"},
				new string[]{},"Project", true, true);
			
			projects = new Project[ds.PROJECT.Rows.Count];

			for (int i=0; i < projects.Length; i++)
			{
				projects[i] = new Project(ds.PROJECT[i].PROJNAME,
					ds.PROJECT[i].PROJDESC, ds.PROJECT[i].OWNER);
				projects[i].projectId = ds.PROJECT[i].PROJID;
				projects[i].SetDataCmd(comm);
			}
			return (projects);
		}

		/// <summary>
		/// Same lookup and child loading as GetFromKey, but the returned project is handed comm
		/// first, so it can be updated, renamed or deleted without further setup.
		/// </summary>
		public Project Get(int id)
		{
			Project project = null;
			ds = comm.SelectDataSet(new QM(),false,
				new string[] {"Project.ProjId","Project.ProjName","Project.ProjDesc","PROJECT.OWNER"},
				new string[] {"Project  "},
				new string[] {"ProjId   = "},
				new string[] {id.ToString()},
				new string[] {},"Project",true, true);

			project = new Project (ds.PROJECT[0].PROJNAME,
				ds.PROJECT[0].PROJDESC, ds.PROJECT[0].OWNER);
			project.SetDataCmd(comm);
			project.projectId = ds.PROJECT[0].PROJID;

			Requirement req = new Requirement();
			req.SetDataCmd(comm);
			project.requirement = req.Get(id);

			Schedule sche = new Schedule();
			sche.SetDataCmd(comm);
			project.schedule = sche.Get(id);

			Test tst = new Test();
			tst.SetDataCmd(comm);
			project.test = tst.Get((long)id);

			Issue bug = new Issue();
			bug.SetDataCmd(comm);
			project.issue = bug.Get(id);
			return (project);
		}

		/// <summary>
		/// Returns only active projects the user belongs to through projectuser; the id columns are
		/// converted to long, so any integer width is accepted.
		/// </summary>
		public Project[] Get(long userId)
		{
			// Joins project with projectuser, so a project appears only while active and once per
			// membership row matching this user.
			string sSql =
				"select project.projid, project.projname, project.projdesc, project.owner from project, projectuser ";
			sSql += "where project.projid = projectuser.projectid ";
			sSql += "and projectuser.userid = {0} and project.active = 1";

			// userId is written into the SQL text by String.Format; for userId 7 the condition
			// reads projectuser.userid = 7.
			string sQuery = String.Format(sSql, userId);
			System.Data.DataTable dt = comm.SelectRawDataTable(sQuery);

			Project [] list = new Project[dt.Rows.Count];

			for (int i = 0; i <  dt.Rows.Count; i++)
			{
				// Columns are read by position in select order: 0 id, 1 name, 2 description, 3
				// owner; the string casts expect non-null name and description values.
				long nProjId = Convert.ToInt64(dt.Rows[i][0]);
				string sProjName = (string)dt.Rows[i][1];
				string sProjDesc = (string)dt.Rows[i][2];
				long nOwner = Convert.ToInt64(dt.Rows[i][3]);

				list[i] = new Project(sProjName, sProjDesc, nOwner);
				list[i].projectId = nProjId;
				list[i].SetDataCmd(comm);
			}

			return list;
		}

		/// <summary>
		/// Returns the new id, or -1 when a PROJECT row already has this name or a default item
		/// could not be added. The name lookup ignores ACTIVE, so a deactivated project still
		/// blocks its name. In the second case the project row is already inserted when -1 comes
		/// back.
		/// </summary>
		public long Save()
		{
			ds = comm.SelectDataSet(ds, false,
									new string[]{"*"},
									new string[]{"PROJECT "},
									new string[]{ "PROJNAME = "},
									new string[] {name},
									new string[] {},"PROJECT",true, true);

			if (ds.PROJECT.Rows.Count > 0)
			{
				return -1;
			}
			// Id 0 is a placeholder in the new row; Insert returns the id the database assigns,
			// and the final 1 makes the project active.
			ds.PROJECT.AddPROJECTRow(0, name, desc, (int) owner, 1);
			projectId = comm.Insert (	ds.GetChanges(), "PROJECT",
										new string[]{"PROJID","PROJNAME",
														 "PROJDESC","OWNER", "ACTIVE"},
														new string[]{"","","","",""}, null );
			// Defaults are created only after the insert because they need the new project id.
			bool bDefaultAdded = AddDefaultItems((int) projectId);
			if (!bDefaultAdded) return -1;
			return projectId;
		}

		// Add default Module, Release & Build for the project
		private bool AddDefaultItems(int nProjectId)
		{
			// Attempts all three inserts even after one fails and returns false if any reported an
			// id of 0 or less; Release.Add, for example, returns -1 when an active release of that
			// name exists in the project.
			bool success = true;
			string sUnspec = DataItem.GetString("Unspecified");
			Module mod = new Module( sUnspec, sUnspec, nProjectId );
			mod.SetDataCmd( comm );
			if ( mod.Add() <= 0 )
				success = false;

			Release rel = new Release( nProjectId, sUnspec, sUnspec );
			rel.SetDataCmd( comm );
			int nNewId = rel.Add();
			if ( nNewId <= 0 )
				success = false;
			
			// The build is attached to the release id produced in the previous step.
			Build bld = new Build( nNewId, nProjectId, sUnspec, sUnspec);
			bld.SetDataCmd( comm );
			if ( bld.Add() <= 0 )
				success = false;

			return success;
		}

		/// <summary>
		/// Loads every project row except id -1 so FindByPROJID can locate this one; a projectId
		/// absent from the table yields a null row. The owner is replaced by userId along with name
		/// and description. Returns true only when comm.Update reports exactly one row.
		/// </summary>
		public bool Update(string name, string description, int userId)
		{
			ds = comm.SelectDataSet(	ds,
				false,
				new string[]{"*"},
				new string[]{"PROJECT"},
				new string[]{" PROJID <> "},
				new string[]{"-1"},
				new string[]{},"PROJECT", true, true);
			ds.PROJECT.FindByPROJID((int) projectId)["ProjName"] = name;
			ds.PROJECT.FindByPROJID((int) projectId)["ProjDesc"] = description;
			ds.PROJECT.FindByPROJID((int) projectId)["Owner"] = userId;
			if (comm.Update(ds,"Project",new string[]{
													 "ProjName",
													 "ProjDesc", "Owner"},
													 new string[] {name, description
																	 ,System.Convert.ToString(userId)},
													 new string[] {"ProjId = "},
													 new string[] {projectId.ToString()}, true, true) == 1)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Same load-and-find pattern as Update, changing only ProjName; true only for exactly one
		/// updated row.
		/// </summary>
		public bool Rename(string newName)
		{
			ds = comm.SelectDataSet(	ds,
				false,
				new string[]{"*"},
				new string[]{"PROJECT"},
				new string[]{" PROJID <> "},
				new string[]{"-1"},
				new string[]{},"PROJECT", true, true);
			ds.PROJECT.FindByPROJID((int) projectId)["ProjName"] = newName;
			if (comm.Update(ds,"Project",new string[]{
												 "ProjName"}, new string[] {newName},
											     new string[] {"ProjId = "},
												 new string[] {projectId.ToString()}, true, true) == 1)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Soft-deletes the project by setting ACTIVE to 0, then deletes requirements, issues,
		/// tests, schedules, project-user links, builds, releases and modules in that order. The
		/// first child that fails stops the walk with false, and everything already changed,
		/// including the deactivated project row, stays changed.
		/// </summary>
		public bool Delete()
		{
			ds = comm.SelectDataSet(	ds,
				false,
				new string[]{"*"},
				new string[]{"PROJECT"},
				new string[]{" PROJID <> "},
				new string[]{"-1"},
				new string[]{},"PROJECT", true, true);
			ds.PROJECT.FindByPROJID((int) projectId)["Active"] = 0;
			if (comm.Update(ds,"Project",new string[]{"ACTIVE"},
				new string[] {"0"},
				new string[] {" PROJID = "},
				new string[] {projectId.ToString()}, true, true) == 1)
			{
				Requirement req = new Requirement();
				req.SetDataCmd(comm);
				Requirement[] reqList = req.Get((int) projectId);
				foreach (Requirement rq in reqList)
				{
					if (!rq.Delete())
						return false;
				}

				// Added to ensure cascading delete.
				Issue iss = new Issue();
				iss.SetDataCmd(comm);
				Issue[] issList = iss.Get((int) projectId);
				foreach(Issue i in issList)
				{
					if(!i.Delete())
						return false;
				}
				
				// Added to ensure cascading delete.
				Test t = new Test();
				t.SetDataCmd(comm);
				Test[] tList = t.Get(projectId);
				foreach(Test tst in tList)
				{
					if(!tst.Delete())
						return false;
				}

				Schedule sch = new Schedule();
				sch.SetDataCmd(comm);
				Schedule[] schList = sch.Get((int) projectId);
				for (int i=0; i < schList.Length; i++)
				{
					// Schedule.Delete takes the id to remove as an argument.
					if (!schList[i].Delete(schList[i].ScheduleId))
						return false;
				}

				ProjectUser pu = new ProjectUser();
				pu.SetDataCmd(comm);
				if (!pu.Delete((int) projectId))
					return false;
				
				Build b = new Build();
				b.SetDataCmd(comm);
				Build[] bList = b.Get(projectId);
				foreach(Build bd in bList)
				{
					if(!bd.Delete())
						return false;
				}

				Release r = new Release();
				r.SetDataCmd(comm);
				Release[] rList = r.Get((int) projectId);
				foreach(Release rl in rList)
				{
					if(!rl.Delete())
						return false;
				}

				Module m = new Module();
				m.SetDataCmd(comm);
				Module[] mList = m.Get((int) projectId);
				foreach(Module md in mList)
				{
					if(!md.Delete())
						return false;
				}
				return true;
			}
			else
				return false;
		}

		public override  string ToString()
		{
			return name;
		}
		#region Public Properties
		public long ProjecId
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
		public string Name
		{
			set
			{
				name = value;
			}
			get
			{
				return name;
			}
		}
		public string Description
		{
			set
			{
				desc = value;
			}
			get
			{
				return desc;
			}
		}

		public Requirement[] Requirement
		{
			set
			{
				requirement = value;
			}
			get
			{
				return requirement;
			}
		}
		public Schedule[] Schedule
		{
			set
			{
				schedule = value;
			}
			get
			{
				return schedule;
			}
		}
		public Test[] Test
		{
			set
			{
				test = value;
			}
			get
			{
				return test;
			}
		}
		public Issue[] Issue
		{
			set
			{
				issue = value;
			}
			get
			{
				return issue;
			}
		}

		public bool Modified
		{
			set
			{
				modified=value;
			}
			get
			{
				return modified;
			}
		}
		#endregion
	}
}
