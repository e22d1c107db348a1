/*
 * Loads, creates, edits and retires project records through the inherited comm data command, and
 * builds Project objects from rows of the typed QM data set. Loading by id also pulls the
 * project's requirements, schedules, tests and issues through their own classes. Each of those
 * classes is handed the same comm through SetDataCmd before use. Save inserts the row and then
 * creates a default module, release and build, while Delete marks the row inactive and then
 * deletes the project's children one kind at a time. Update, Rename and Delete act on projectId,
 * so they need an object whose id was set by a loader or by Save.
 */
using System;
using System.Data;
using dormetro.db;

namespace qm
{
	/// <summary>
	/// Summary description for Project.
	/// </summary>
	public class Project : DataItem
	{
		private long projectId;
		private String name;
		private String desc;
		private long owner;
		private Requirement[] requirement;
		private Schedule[] schedule;
		private Test[] test;
		private Issue[] issue;
		private bool modified;
		/// <summary>
		/// Typed data set used as the working buffer. Most methods replace it with the result of
		/// their query, so its contents reflect only the last call.
		/// </summary>
		private QM ds = new QM();

		/// <summary>
		/// Starts with empty strings and zero-length child arrays, so callers can read the arrays
		/// without null checks. projectId keeps its default of 0.
		/// </summary>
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
		/// Sets projectId to -1 for a project not yet stored. The child arrays stay null until a
		/// loader fills them.
		/// </summary>
		public Project(String name, String desc, long own)
		{
			this.projectId = -1;
			this.name = name ;
			this.desc = desc ;
			this.owner = own;
		}

		/// <summary>
		/// Loads project id together with its children and assumes the id exists, since reading row
		/// 0 of an empty PROJECT table throws. Unlike Get(int), SetDataCmd is not called on the
		/// returned object.
		/// </summary>
		public Project GetFromKey(int id)
		{
			Project proj = null;
			ds = comm.SelectDataSet(new QM(), false, new String[]{"Project.ProjId","Project.ProjName", "Project.ProjDesc","PROJECT.OWNER"}, new String[]{"Project  "},new String[]{"ProjId   = "}, new String[]{Convert.ToString(id)}, new String[0], "Project", true, true );
			proj = new Project(ds.PROJECT[0].PROJNAME, ds.PROJECT[0].PROJDESC, ds.PROJECT[0].OWNER);
			proj.projectId = ds.PROJECT[0].PROJID;			
			Requirement dsRequirement = new Requirement ();
			dsRequirement.SetDataCmd(comm);
			proj.requirement = dsRequirement.Get(id);
			Schedule dsSchedule = new Schedule ();
			dsSchedule.SetDataCmd(comm);
			proj.schedule = dsSchedule.Get(id);
			Test dsTest = new Test ();
			dsTest.SetDataCmd(comm);
			// Test.Get is called with a long here, while the other child loaders take the int id.
			proj.test = dsTest.Get((long)id);
			Issue dsIssue = new Issue();
			dsIssue.SetDataCmd(comm);
			proj.issue = dsIssue.Get (id);
			return proj;
		}

		/// <summary>
		/// Returns every project with ACTIVE = 1, without children, and gives each result comm.
		/// With no matching rows it returns an empty array.
		/// </summary>
		public Project[] Get()
		{
			Project[] proj = null;
			ds = comm.SelectDataSet(new QM(), false, new String[]{"Project.ProjId","Project.ProjName", "Project.ProjDesc","PROJECT.OWNER"}, new String[]{"Project  "},new String[]{" ACTIVE = " }, new String[]{ "1"}, new String[0], "Project", true, true );
			proj = new Project[ds.PROJECT.Rows.Count];
		
			for (int i=0; i<proj.Length; i++)
			{
				proj[i] = new Project(ds.PROJECT[i].PROJNAME, ds.PROJECT[i].PROJDESC, ds.PROJECT[i].OWNER);
				proj[i].projectId = ds.PROJECT[i].PROJID;				
				proj[i].SetDataCmd(comm);
			}

			return proj;
		}

		/// <summary>
		/// Same load as GetFromKey, but the returned project is given comm, so it can be updated,
		/// renamed or deleted directly.
		/// </summary>
		public Project Get(int id)
		{
			Project proj = null;
			ds = comm.SelectDataSet(new QM(), false, new String[]{"Project.ProjId","Project.ProjName", "Project.ProjDesc","PROJECT.OWNER"}, new String[]{"Project  "},new String[]{"ProjId   = "}, new String[]{id+""}, new String[0], "Project", true, true );
			proj = new Project(ds.PROJECT[0].PROJNAME, ds.PROJECT[0].PROJDESC, ds.PROJECT[0].OWNER);
			proj.SetDataCmd(comm);
			proj.projectId = ds.PROJECT[0].PROJID;
			Requirement dsRequirement = new Requirement ();
			dsRequirement.SetDataCmd(comm);
			proj.requirement = dsRequirement.Get(id);
			Schedule dsSchedule = new Schedule ();
			dsSchedule.SetDataCmd(comm);
			proj.schedule = dsSchedule.Get(id);
			Test dsTest = new Test ();
			dsTest.SetDataCmd(comm);
			proj.test = dsTest.Get((long)id);
			Issue dsIssue = new Issue();
			dsIssue.SetDataCmd(comm);
			proj.issue = dsIssue.Get (id);
			return proj;
		}

		/// <summary>
		/// The overload chosen matters. Get(5) resolves to Get(int) and loads project 5, while
		/// Get(5L) resolves here and returns the active projects linked to user 5 through
		/// PROJECTUSER.
		/// </summary>
		public Project[] Get(long userId)
		{
		  string query = "select project.projid, project.projname, project.projdesc, project.owner from project, projectuser ";
		  query += "where project.projid = projectuser.projectid ";
		  query += "and projectuser.userid = {0} and project.active = 1";
		  string commandText = String.Format(query,userId);
		  DataTable subset = comm.SelectRawDataTable(commandText);
		  Project[] projects = new Project[subset.Rows.Count];
		  for(int i=0;  i < subset.Rows.Count; i++)
		  {
			// Columns are read by position in select-list order: projid, projname, projdesc,
			// owner. A NULL name or description would fail the String cast.
			long projId = Convert.ToInt64(subset.Rows[i][0]);
			String projName = (String)(subset.Rows[i][1]);
			String description = (String)subset.Rows[i][2];
			long owner = Convert.ToInt64(subset.Rows[i][3]);
			projects[i] = new Project(projName, description,owner);
			projects[i].projectId = projId;
			projects[i].SetDataCmd(comm);
		  }
		  return projects;

		}

		/// <summary>
		/// Returns -1 when any PROJECT row with this name already exists, active or not. Otherwise
		/// it inserts the row and returns the new id. If a default item then fails, the project row
		/// stays stored but -1 is returned.
		/// </summary>
		public long Save()
		{
			if(comm.SelectDataSet(ds, false, new String[]{"*"}, new String[]{"PROJECT "},new String[]{"PROJNAME = "},new String[]{name}, new String[0], "PROJECT", true, true).PROJECT.Rows.Count > 0){
				return -1;
			}			
			// The 0 is a placeholder id and the 1 sets ACTIVE. The id that comm.Insert returns
			// becomes projectId.
			ds.PROJECT.AddPROJECTRow(0,name,desc,(int)owner,1);
			projectId = comm.Insert (ds.GetChanges(),"PROJECT",new String[]{"PROJID","PROJNAME","PROJDESC","OWNER", "ACTIVE"}, new String[]{"","","","",""}, null );
			bool retValue = AddDefaultItems((int) projectId);
			if (retValue == false)
				return -1;
			return projectId;
		}

		/// <summary>
		/// Creates a default module, release and build, all named and described with the text
		/// DataItem.GetString returns for "Unspecified". The release must come before the build,
		/// because the build stores its releaseId. A failure clears the flag, but the later steps
		/// still run, so a failed release passes its id of 0 or less into the build.
		/// </summary>
		private bool AddDefaultItems(int nProjectId)
		{
			// Store the Default Module
			bool defaultAdded = true;
			String defaultName = DataItem.GetString("Unspecified");
			Module defaultModule = new Module(defaultName,defaultName,nProjectId);
			defaultModule.SetDataCmd(comm);
			if (defaultModule.Add() <= 0)
				defaultAdded = false;

			// Store the Default Release
			Release defaultRelease = new Release(nProjectId,defaultName,defaultName);
			defaultRelease.SetDataCmd(comm);
			int releaseId = defaultRelease.Add();
			if (releaseId <= 0)
				defaultAdded = false;

			// Store the Default Build
			Build defaultBuild = new Build(releaseId,nProjectId,defaultName,defaultName);
			defaultBuild.SetDataCmd(comm);
			if (defaultBuild.Add() <= 0)
				defaultAdded = false;
			return defaultAdded;
		}

		/// <summary>
		/// Reloads every PROJECT row so FindByPROJID can locate this project. A projectId that is
		/// not among them makes the lookup return null and the assignment throw. Returns true only
		/// when comm.Update returns 1.
		/// </summary>
		public bool Update(String name, String description,int userId)
		{
			ds = comm.SelectDataSet(ds, false, new String[]{"*"}, new String[]{"PROJECT"},new String[]{" PROJID <> "}, new String[]{ "-1"}, new String[0], "PROJECT", true, true );
			ds.PROJECT.FindByPROJID((int)projectId)["ProjName"] = name;
			ds.PROJECT.FindByPROJID((int)projectId)["ProjDesc"] = description;
			// Owner is replaced by userId, so this call also changes the project's owner.
			ds.PROJECT.FindByPROJID((int)projectId)["Owner"] = userId;			
			if(comm.Update (ds, "Project",new String[]{"ProjName","ProjDesc","Owner"},new String[]{name,description,Convert.ToString(userId)},new String[]{"ProjId = "}, new String[]{projectId+""}, true, true) == 1){
				return true;
			}
			else{
				return false;
			}	
		}		

		/// <summary>
		/// Same reload-and-update pattern as Update but changes only ProjName. Unlike Save, it does
		/// not check the new name against other projects.
		/// </summary>
		public bool Rename(String newName)
		{
			ds = comm.SelectDataSet(ds, false, new String[]{"*"}, new String[]{"PROJECT"},new String[]{" PROJID <> "}, new String[]{ "-1"}, new String[0], "PROJECT", true, true );
			ds.PROJECT.FindByPROJID((int)projectId)["ProjName"] = newName ;
			
			if(comm.Update (ds, "Project",new String[]{"ProjName"},new String[]{newName},new String[]{"ProjId = "}, new String[]{projectId+""}, true, true) == 1){
				return true;
			}
			else{
				return false;
			}	
		}
		
		/// <summary>
		/// Sets ACTIVE to 0 instead of removing the row, then deletes each kind of child in turn.
		/// The first child that fails stops the method with false, which leaves the project
		/// inactive and the earlier children already deleted.
		/// </summary>
		public bool Delete()
		{
			ds = comm.SelectDataSet(ds, false, new String[]{"*"}, new String[]{"PROJECT"},new String[]{" PROJID <> "},new String[]{"-1"}, new String[0], "PROJECT", true, true);
			ds.PROJECT.FindByPROJID((int)projectId)["Active"] = 0;			
			if(comm.Update (ds, "Project",new String[]{"ACTIVE"},new String[]{"0"},new String[]{" PROJID = "}, new String[]{projectId+""}, true, true) == 1){
				Requirement qmRequirement = new Requirement ();
				qmRequirement.SetDataCmd(comm);
				foreach(Requirement requirement in qmRequirement.Get((int)projectId)){
					if(!requirement.Delete())
						return false;
				}

				Issue qmIssue = new Issue();
				qmIssue.SetDataCmd(comm);
				foreach(Issue issue in qmIssue.Get((int)projectId)){
					if(!issue.Delete())
						return false;
				}

				Test qmTest = new Test ();
				qmTest.SetDataCmd(comm);
				foreach(Test qmtest in qmTest.Get(projectId)){
					if(!qmtest.Delete())
						return false;
				}
				Schedule dsSchedule = new Schedule();
				dsSchedule.SetDataCmd(comm);
				Schedule[] schedule = dsSchedule.Get((int)projectId);
				for(int i=0; i< schedule.Length;i++){
					// Schedule.Delete takes the schedule id as an argument, unlike the
					// parameterless Delete of the other children.
					if(!schedule[i].Delete(schedule[i].ScheduleId))
						return false;
				}

				ProjectUser dsProject = new ProjectUser();
				dsProject.SetDataCmd(comm);
				// ProjectUser.Delete is called once with the project id, not once per row.
				if(!dsProject.Delete((int)projectId))
					return false;

				Build build = new Build();
				build.SetDataCmd(comm);
				// Builds are deleted before releases and modules. Build.Get receives the long
				// projectId, while the other loaders receive it cast to int.
				foreach(Build b in build.Get(projectId)){
					if (!b.Delete())
					return false;
				}

				Release release = new Release();
				release.SetDataCmd(comm);
				foreach(Release r in release.Get((int)projectId)){
					if (!r.Delete())
					return false;
				}

				Module module = new Module();
				module.SetDataCmd(comm);
				foreach(Module m in module.Get((int)projectId)){
					if (!m.Delete())
						return false;
				}
				return true;
			}
			else{
				return false;
			}
		}

		public override String ToString() {
			return name;
		}

		/// <summary>
		/// Settable, so a caller can point an object at an existing row before calling Update,
		/// Rename or Delete.
		/// </summary>
		public long ProjecId 
		{ 
			get { return projectId; }
			set { projectId = value; }
		}
		
		public String Name
		{ 
			get { return name; }
			set { name= value;}
		}

		public String Description
		{ 
			get { return desc; }
			set { desc= value;}
		}
		
		public Requirement[] Requirement
		{ 
			get { return requirement; }
			set { requirement= value;}
		}

		public Schedule[] Schedule
		{ 
			get { return schedule; }
			set { schedule= value;}
		}

		public Test[] Test
		{ 
			get { return test; }
			set { test= value;}
		}

		public Issue[] Issue
		{ 
			get { return issue; }
			set { issue= value;}
		}

		public bool Modified
		{ 
			get { return modified; }
			set { modified= value;}
		}
	}
}
