using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using dormetro.db;

namespace qm
{
	/// <summary>
	/// Manages rows of the MODULES table, each tied to a project by projectId, using comm, the data
	/// command inherited from DataItem. Each instance keeps its own QM dataset in ds. Lookups fill
	/// ds and build new Module objects that share comm through SetDataCmd. Add, Delete and Update
	/// reload ds, stage or edit a row in memory, then hand it to comm. A delete only sets ACTIVE to
	/// 0, so the row stays in the table.
	/// </summary>
	public class Module:DataItem
	{
		public static string[] moduleFields = {"ID", "Module Name", "Description", "Project", "Active"}; 
		
		
		private int moduleId;
		private string moduleName;
		private string moduleDesc;
		private int projectId;
		private int active;
		
		/// <summary>
		/// Dataset reused by every method of this instance; GetFromKey, Delete and Update replace
		/// it with what SelectDataSet returns.
		/// </summary>
		QM ds = new QM();

		/// <summary>
		/// Starts with empty name and description and project 0, so ToString returns "" instead of
		/// null.
		/// </summary>
		public Module()
		{
			moduleName = "";
			moduleDesc = "";
			projectId = 0;			
		}

		public Module(string name, string desc, int projectId)
		{
			moduleName = name;
			moduleDesc = desc;
			this.projectId = projectId;
		}
		
		/// <summary>
		/// Builds a new Module from the first row for this id, copying its id, project and active
		/// flag and sharing comm with it.
		/// </summary>
		public Module GetFromKey(int id)
		{
			Module mod = null;
			ds = comm.SelectDataSet(ds, false, new String[5]{"Moduleid", "ModuleName", "Moduledesc", "ProjectId", "Active"},
												new String[1]{"Modules   "},
												new String[1]{" MODULEID   = "},
												new String[1]{Convert.ToString(id)},
												new String[0],
												"MODULES", true, true);
			mod = new Module(ds.MODULES[0].MODULENAME, ds.MODULES[0].MODULEDESC, ds.MODULES[0].PROJECTID);


			mod.moduleId = ds.MODULES[0].MODULEID;
			mod.active = ds.MODULES[0].ACTIVE;
			mod.SetDataCmd(comm);
			return mod;
		}

		/// <summary>
		/// Only rows with ACTIVE = 1 are loaded, and the active flag is not copied, so Active stays
		/// 0 on each result.
		/// </summary>
		public Module[] Get()
		{
			Module[] modules = null;
			comm.SelectDataSet(ds, false, new String[5]{"Moduleid", "ModuleName", "Moduledesc", "ProjectId", "Active"},
												new String[1]{"Modules   "},
												new String[1]{" ACTIVE = "},
												new String[1]{"1"},
												new String[0],
												"MODULES", true, true);			
			modules = new Module[ds.MODULES.Rows.Count];			
			for(int i = 0; i < modules.Length; i++)
			{
				modules[i] = new Module(ds.MODULES[i].MODULENAME, ds.MODULES[i].MODULEDESC, ds.MODULES[i].PROJECTID);
				modules[i].moduleId = ds.MODULES[i].MODULEID;
				modules[i].SetDataCmd(comm);
			}
			return modules;
		}
		
		/// <summary>
		/// Returns every module of one project except id -1, inactive ones included.
		/// </summary>
		public Module[] Get(int projectId)
		{
			Module[] modules = null;
			comm.SelectDataSet(ds, false, new String[5]{"Moduleid", "ModuleName", "Moduledesc", "ProjectId", "Active"},
												new String[1]{"Modules   "},
												new String[2]{"ProjectId   = ", " AND Moduleid <> "},
												new String[2]{string.Concat(projectId), "-1"},
												new String[0],
												"MODULES", true, true);			
			modules = new Module[ds.MODULES.Rows.Count];			
			for(int i = 0; i < modules.Length; i++)
			{
				modules[i] = new Module(ds.MODULES[i].MODULENAME, ds.MODULES[i].MODULEDESC, ds.MODULES[i].PROJECTID);
				modules[i].moduleId = ds.MODULES[i].MODULEID;
				modules[i].SetDataCmd(comm);
			}
			return modules;
		}

		/// <summary>
		/// Chosen only for a long argument: Get(5) picks the int overload and returns Module[],
		/// while Get(5L) returns the raw column values as an ArrayList.
		/// </summary>
		public ArrayList Get(long id)
		{
			ArrayList values = comm.SelectArrayList(
									new String[5]{"moduleid", "modulename", "moduledesc", "ProjectId", "Active"},
									new String[1]{"Modules    "},
									new String[1]{"moduleid   = "},
									new String[1]{string.Concat(id)},
									0); 
			return values;
		}
		
		/// <summary>
		/// Returns -1 when an active module with this name already exists in the same project. For
		/// example, "Core" active in project 3 blocks another "Core" in project 3, but not in
		/// project 4.
		/// </summary>
		public int Add()
		{
			DataSet tempData = comm.SelectDataSet(ds, false, new String[1]{"MODULEID"},
													new String[1]{"MODULES  "},
													new String[3]{"MODULENAME = ", " AND PROJECTID = ", " AND ACTIVE  =  "},
													new String[3]{moduleName, Convert.ToString(projectId), "1"},
													new String[0],
													"MODULES", true, true);
			if(tempData.Tables["MODULES"].Rows.Count > 0)
				return -1;
			
			ds.MODULES.AddMODULESRow(0, moduleName, moduleDesc, projectId, 1);
			// GetChanges passes only the newly staged row, whose placeholder id is 0; the id
			// returned by Insert is stored in moduleId.
			moduleId = (int)comm.Insert(ds.GetChanges(), "MODULES",
										new String[]{"MODULEID", "MODULENAME", "MODULEDESC", "PROJECTID", "ACTIVE"},
										new String[0],
				null);
			return moduleId;
		}

		/// <summary>
		/// Loads only the rows of this module's project, so FindByMODULEID finds the row only when
		/// projectId matches the stored project.
		/// </summary>
		public bool Delete()
		{
			ds = comm.SelectDataSet(ds, false, new String[1]{"*"},
												new String[1]{"MODULES   "},
												new String[1]{"PROJECTID   = "},
												new String[1]{string.Concat(projectId)},
												new String[0],
												"MODULES", true, true);
			ds.MODULES.FindByMODULEID(moduleId)["ACTIVE"] = 0;
			// Passes only the changed row through GetChanges, and any positive count counts as
			// success.
			if (comm.Update((QM)ds.GetChanges(), "MODULES", 
								new String[1]{"ACTIVE"},
								new String[1]{""}, 
								new String[1]{"MODULEID = "}, 
								new String[1]{moduleId.ToString()}, true, true) > 0)
				return true;
			else
				return false;
		}
		
		/// <summary>
		/// Reloads all modules and changes name, description, project and active flag together.
		/// Returns true only for exactly one updated row; the object's own fields keep their old
		/// values.
		/// </summary>
		public bool Update(String name, String desc, int project, int active)
		{
			ds = comm.SelectDataSet(ds, false, new String[1]{"*"},
												new String[1]{"MODULES   "},
												new String[0],
												new String[0],
												new String[0],
												"MODULES", true, true);
			
			DataRow row = ds.MODULES.FindByMODULEID(moduleId);
			row.BeginEdit();
			row["MODULENAME"] = name;
			row["MODULEDESC"] = desc;
			row["PROJECTID"] = project;
			row["ACTIVE"] = active;
			row.EndEdit();
			if (comm.Update(ds, "MODULES", 
								new String[4]{"MODULENAME", "MODULEDESC", "PROJECTID", "ACTIVE"},
								new String[4]{"", "", "", ""}, 
								new String[1]{"MODULEID = "}, 
								new String[1]{moduleId.ToString()}, true, true) ==  1)
				return true;
			else
				return false;
		}
		
		public override string ToString()
		{
			return moduleName;
		}

		public int ModuleId
		{
			get{return moduleId;}
			set{moduleId = value;}
		}

		public string ModuleName
		{
			get{return moduleName;}
			set{moduleName = value;}
		}

		public string ModuleDesc
		{
			get{return moduleDesc;}
			set{moduleDesc = value;}
		}
		
		public int ProjectId
		{
			get{return projectId;}
			set{projectId = value;}
		}
		
		public int Active
		{
			get{return active;}
			set{active = value;}
		}
	}
}
