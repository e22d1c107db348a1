using System;
using qm.db;

namespace qm
{
	/// <summary>
	/// Summary description for Test.
	/// </summary>
	public class Test:DataItem
	{
		/// <summary>
		/// Constructor with all fields parameter
		/// </summary>
		/// <param name="type"></param>
		/// <param name="user"></param>
		/// <param name="title"></param>
		/// <param name="st"></param>
		/// <param name="pr"></param>
		/// <param name="name"></param>
		/// <param name="path"></param>
		/// <param name="desc"></param>
		/// <param name="func"></param>
		/// <param name="sRisk"></param>
		/// <param name="itr"></param>
		/// <param name="parent"></param>
		/// <param name="proj"></param>

		public Test(int type, int user, string title, int st, int pr, string name ,string path, string desc, string func, string sRisk, int itr, int parent, int proj)
		{
			testId = 0;
			testType = type;
			owner = user;
			customizedName = title;
			status = st;
			priority = pr;
			scriptName = name;
			scriptPath = path;
			testDesc = desc;
			functionality = func;
			risk = sRisk;
			shouldIterate = itr;
			parentId = parent;
			projectId = proj;
		}

		/// <summary>
		/// Constructor without parameters
		/// </summary>
		public Test()
		{
			testId = 0;
			testType = 0;
			owner = 0;
			customizedName = "";
			status = 0;
			priority = 0;
			scriptPath = "";
			testDesc = "";
			risk = "";
		}


		/// <summary>
		/// Obtains all tests
		/// </summary>
		/// <returns></returns>
		public Test[] Get()
		{
			Test[] tsts = null;
			ds = comm.SelectDataSet(ds, false, new string[]{"TESTID", "TESTTYPEID", "OWNERID", "CUSTOMIZEDNAME", "STATUSID", "PRIORITYID", "SCRIPTNAME", "SCRIPTPATH", "TESTDESC", "FUNCTIONALITY","RISK", "SHOULDITERATE", "PARENTID", "PROJID"}, new string[]{"TEST"}, new string[]{" ACTIVE =  "}, new string[]{"1"}, new string[0], "TEST", true, true);

			tsts = new qm.Test[ds.TEST.Rows.Count];

			for(int i=0; i<tsts.Length; i++)
			{
				tsts[i] = new qm.Test(ds.TEST[i].TESTTYPEID, ds.TEST[i].OWNERID, ds.TEST[i].CUSTOMIZEDNAME, ds.TEST[i].STATUSID, ds.TEST[i].PRIORITYID, ds.TEST[i].SCRIPTNAME, ds.TEST[i].SCRIPTPATH, ds.TEST[i].TESTDESC, ds.TEST[i].FUNCTIONALITY, ds.TEST[i].RISK, ds.TEST[i].SHOULDITERATE, ds.TEST[i].PARENTID, ds.TEST[i].PROJID);
				tsts[i].testId = ds.TEST[i].TESTID;
				tsts[i].SetDataCmd(comm);
			}

			return tsts;
		}

		/// <summary>
		/// Obtains a Test by its id
		/// </summary>
		/// <param name="tstId"></param>
		/// <returns></returns>
		public Test Get(int tstId)
		{
			Test tst = null;
			ds = comm.SelectDataSet(ds, false, new string[]{"TESTID", "TESTTYPEID", "OWNERID", "CUSTOMIZEDNAME", "STATUSID", "PRIORITYID", "SCRIPTNAME", "SCRIPTPATH", "TESTDESC", "FUNCTIONALITY","RISK", "SHOULDITERATE", "PARENTID", "PROJID"}, new string[]{"TEST"}, new string[]{"TESTID  =  "}, new string[]{tstId.ToString()}, new string[0], "TEST", true, true);

			if(ds.TEST.Rows.Count == 1)
			{
				tst = new qm.Test(ds.TEST[0].TESTTYPEID, ds.TEST[0].OWNERID, ds.TEST[0].CUSTOMIZEDNAME, ds.TEST[0].STATUSID, ds.TEST[0].PRIORITYID, ds.TEST[0].SCRIPTNAME, ds.TEST[0].SCRIPTPATH, ds.TEST[0].TESTDESC, ds.TEST[0].FUNCTIONALITY, ds.TEST[0].RISK, ds.TEST[0].SHOULDITERATE, ds.TEST[0].PARENTID, ds.TEST[0].PROJID);
				tst.testId = ds.TEST[0].TESTID;
				tst.SetDataCmd(comm);
			}

			return tst;
		}

		/// <summary>
		/// Obtain all the test of a project
		/// </summary>
		/// <param name="projectId"></param>
		/// <returns></returns>
		public Test[] Get(long projectId)
		{
			Test[] tsts = Get(-1, (int)projectId);
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			foreach(Test tst in tsts)
			{
				list.Add(tst);
				Get(tst.testId, (int)projectId, list);
			}
			Test[] allTsts = new Test[list.Count];
			for(int i=0; i<list.Count; i++)
			{
				allTsts[i] = (Test)list[i];
				allTsts[i].SetDataCmd(comm);
			}
			return allTsts;
		}

		/// <summary>
		/// Obtains all the tests of a project and father
		/// </summary>
		/// <param name="tstId"></param>
		/// <param name="projId"></param>
		/// <returns></returns>
		public Test[] Get(int tstId, int projId)
		{
			Test[] tsts = null;
			ds = comm.SelectDataSet(ds, false, new string[]{"TESTID", "TESTTYPEID", "OWNERID", "CUSTOMIZEDNAME", "STATUSID", "PRIORITYID", "SCRIPTNAME", "SCRIPTPATH", "TESTDESC", "FUNCTIONALITY","RISK", "SHOULDITERATE", "PARENTID", "PROJID"}, new string[]{"TEST"}, new string[]{"PARENTID = ", " AND PROJID =  ", " AND ACTIVE =  "}, new string[]{tstId.ToString(), projId.ToString(), "1"}, new string[0], "TEST", true, true);
			tsts = new qm.Test[ds.TEST.Rows.Count];

			for(int i=0; i<tsts.Length; i++)
			{
				tsts[i] = new qm.Test(ds.TEST[i].TESTTYPEID, ds.TEST[i].OWNERID, ds.TEST[i].CUSTOMIZEDNAME, ds.TEST[i].STATUSID, ds.TEST[i].PRIORITYID, ds.TEST[i].SCRIPTNAME, ds.TEST[i].SCRIPTPATH, ds.TEST[i].TESTDESC, ds.TEST[i].FUNCTIONALITY, ds.TEST[i].RISK, ds.TEST[i].SHOULDITERATE, ds.TEST[i].PARENTID, ds.TEST[i].PROJID);
				tsts[i].testId = ds.TEST[i].TESTID;
				tsts[i].SetDataCmd(comm);
			}
			return tsts;
		}

		/// <summary>
		/// Build an array of the active tests of a project that match a condition
		/// </summary>
		/// <param name="projectId">project of the tests</param>
		/// <param name="sCondition">additional condition on the tests</param>
		/// <returns></returns>
		public Test[] GetFromCondition(int projectId, string sCondition)
		{
			string condition = " PROJID = ";
			if (sCondition != null && sCondition.Length != 0)
			{
				condition = sCondition + " AND PROJID = ";
			}
			Test[] tsts = null;

			ds = comm.SelectDataSet(ds, false, new string[]{"TESTID", "TESTTYPEID", "OWNERID", "CUSTOMIZEDNAME", "STATUSID", "PRIORITYID", "SCRIPTNAME", "SCRIPTPATH", "TESTDESC", "FUNCTIONALITY","RISK", "SHOULDITERATE", "PARENTID", "PROJID"}, new string[]{"TEST"}, new string[]{condition, " AND ACTIVE =  "}, new string[]{Convert.ToString(projectId), "1"}, new string[0], "TEST", true, true);

			tsts = new qm.Test[ds.TEST.Rows.Count];

			for(int i=0; i<tsts.Length; i++)
			{
				tsts[i] = new qm.Test(ds.TEST[i].TESTTYPEID, ds.TEST[i].OWNERID, ds.TEST[i].CUSTOMIZEDNAME, ds.TEST[i].STATUSID, ds.TEST[i].PRIORITYID, ds.TEST[i].SCRIPTNAME, ds.TEST[i].SCRIPTPATH, ds.TEST[i].TESTDESC, ds.TEST[i].FUNCTIONALITY, ds.TEST[i].RISK, ds.TEST[i].SHOULDITERATE, ds.TEST[i].PARENTID, ds.TEST[i].PROJID);
				tsts[i].testId = ds.TEST[i].TESTID;
				tsts[i].SetDataCmd(comm);
			}

			return tsts;
		}

		/// <summary>
		/// Get data to make charts
		/// </summary>
		/// <param name="projectId"></param>
		/// <param name="sCondition"></param>
		/// <param name="categoryObject"></param>
		/// <param name="categories"></param>
		/// <param name="counts"></param>
		public void GetCategoryCount(int projectId, string sCondition, string categoryObject,
			System.Collections.ArrayList categories,
			System.Collections.ArrayList counts)
		{
			string sCommand =
				"select [table].[table]name, count(*) from test, [table] where ";
			sCommand += " test.[table]id = [table].[table]id and [table].active = 1 and test.active = 1 and test.projid = " + Convert.ToString(projectId);
			sCommand += sCondition;
			sCommand += " group by [table].[table]name ";
			if (categoryObject.Equals("TestTypes"))
			{
				sCommand = sCommand.Replace("[table]", "testtype");
			}
			else if (categoryObject.Equals("Status"))
			{
				sCommand = sCommand.Replace("[table]", "status");
			}
			else if (categoryObject.Equals("Priority"))
			{
				sCommand = sCommand.Replace("[table]name", "priorityname");
				sCommand = sCommand.Replace("[table]id", "priorityid");
				sCommand = sCommand.Replace("[table]", "btpriority");
			}

			System.Data.DataTable dt = comm.SelectRawDataTable(sCommand);

			for (int i = 0; i < dt.Rows.Count; i++)
			{
				string sCategory = (string)dt.Rows[i][0];
				long count = (long)dt.Rows[i][1];
				categories.Add(sCategory);
				counts.Add(count);
			}
		}

		/// <summary>
		/// Obtains one test
		/// </summary>
		/// <param name="tstId"></param>
		/// <param name="projId"></param>
		/// <returns></returns>
		public string[] Get(int tstId, long projId)
		{
			string[] values = null;
			ds = comm.SelectDataSet(ds, false, new string[]{"TESTID", "TESTTYPEID", "OWNERID", "CUSTOMIZEDNAME", "STATUSID", "PRIORITYID", "SCRIPTNAME", "SCRIPTPATH", "TESTDESC", "FUNCTIONALITY","RISK", "SHOULDITERATE", "PARENTID", "PROJID"}, new string[]{"TEST"}, new string[]{"TESTID = ", " AND PROJID =  ", " AND ACTIVE =  "}, new string[]{tstId.ToString(), projId.ToString(), "1"}, new string[0], "TEST", true, true);
			values = new string[14];
			if(ds.TEST.Rows.Count == 1)
			{
				for (int i = 0; i < 14; i++)
				{
					values[i] = ds.TEST[0][i].ToString();
				}
			}
			return values;
		}

		/// <summary>
		/// Obtains all the tests of a project and father
		/// </summary>
		/// <param name="tstId"></param>
		/// <param name="projId"></param>
		/// <returns></returns>
		public Test[] Get(int tstId, int projId, System.Collections.ArrayList list)
		{
			Test[] tsts = null;
			QM ds = comm.SelectDataSet(new QM(), false, new string[]{"TESTID", "TESTTYPEID", "OWNERID", "CUSTOMIZEDNAME", "STATUSID", "PRIORITYID", "SCRIPTNAME", "SCRIPTPATH", "TESTDESC", "FUNCTIONALITY","RISK", "SHOULDITERATE", "PARENTID", "PROJID"}, new string[]{"TEST"}, new string[]{"PARENTID = ", " AND PROJID =  ", " AND ACTIVE =  "}, new string[]{tstId.ToString(), projId.ToString(), "1"}, new string[0], "TEST", true, true);
			tsts = new qm.Test[ds.TEST.Rows.Count];

			for(int i=0; i<tsts.Length; i++)
			{
				tsts[i] = new qm.Test(ds.TEST[i].TESTTYPEID, ds.TEST[i].OWNERID, ds.TEST[i].CUSTOMIZEDNAME, ds.TEST[i].STATUSID, ds.TEST[i].PRIORITYID, ds.TEST[i].SCRIPTNAME, ds.TEST[i].SCRIPTPATH, ds.TEST[i].TESTDESC, ds.TEST[i].FUNCTIONALITY, ds.TEST[i].RISK, ds.TEST[i].SHOULDITERATE, ds.TEST[i].PARENTID, ds.TEST[i].PROJID);
				tsts[i].testId = ds.TEST[i].TESTID;
				list.Add(tsts[i]);
				Get(tsts[i].testId, projId, list);
			}

			return tsts;
		}
		
		/// <summary>
		/// Adds a new test if it doesnt exists
		/// </summary>
		/// <returns></returns>
		public int Add()
		{
			QM existing = comm.SelectDataSet(ds, false, new String[]{"*"}, new String[]{"TEST"}, new String[]{"CUSTOMIZEDNAME = ", " AND PARENTID = ", " AND PROJID = ", " AND ACTIVE   = "}, new String[]{customizedName, this.parentId.ToString(), this.projectId.ToString(), "1"}, new string[0], "TEST", true, true);
			if(existing.TEST.Rows.Count == 0)
			{
				ds.TEST.AddTESTRow(0,this.testType,  this.owner, this.customizedName, this.status, this.priority, this.scriptName, this.scriptPath, this.testDesc, this.functionality, this.risk, this.shouldIterate, this.parentId, this.projectId, 1);	
				testId = (int)comm.Insert(ds, "TEST", new string[]{"TESTID", "TESTTYPEID", "OWNERID", "CUSTOMIZEDNAME", "STATUSID", "PRIORITYID", "SCRIPTNAME", "SCRIPTPATH", "TESTDESC", "FUNCTIONALITY", "RISK", "SHOULDITERATE", "PARENTID", "PROJID", "Active"}, new string[]{"0", this.testType.ToString(), this.owner.ToString(), this.customizedName, this.status.ToString(), this.priority.ToString(), this.scriptName, this.scriptPath, this.testDesc, this.functionality, this.risk == null ? "" : this.risk, this.shouldIterate.ToString(), this.parentId.ToString(), this.projectId.ToString(), "1"}, null);
				return testId;
			}
			else return -1;
		}


		/// <summary>
		/// Deletes the test
		/// </summary>
		/// <returns></returns>
		public bool Delete()
		{
			ds = comm.SelectDataSet(ds, true, new String[]{"*"}, new String[]{"TEST"}, new String[]{" PROJID = ", " AND Active   = "}, new String[]{this.projectId.ToString(), "1"}, new string[0], "TEST", true, true);
			ds.TEST.FindByTESTID(testId)["Active"] = 0;
			if(comm.Update(ds, "TEST", new string[]{"ACTIVE"}, new string[] {"0"}, new String[]{" TESTID = "}, new String[]{testId.ToString()}, true, true) == 1)
				return true;
			return false;
		}

		/// <summary>
		/// Deletes the test form database
		/// </summary>
		/// <returns></returns>
		public bool Delete(int id)
		{
			ds = comm.SelectDataSet(ds, true, new String[]{"*"}, new String[]{"TEST"}, new String[]{" TESTID = "}, new String[]{id.ToString()}, new string[0], "TEST", true, true);
			ds.TEST.FindByTESTID(id).Delete();
			if(comm.Delete(ds, "TEST", new string[]{" TESTID = "}, new String[]{id.ToString()}, true, true) == 1)
				return true;
			return false;
		}

		/// <summary>
		/// Update a test
		/// </summary>
		/// <param name="type"></param>
		/// <param name="own"></param>
		/// <param name="customName"></param>
		/// <param name="stat"></param>
		/// <param name="pr"></param>
		/// <param name="name"></param>
		/// <param name="path"></param>
		/// <param name="desc"></param>
		/// <param name="function"></param>
		/// <param name="sRisk"></param>
		/// <param name="shIterate"></param>
		/// <returns></returns>
		public bool Update(int type, int own, string customName, int stat, int pr, string name, string path, string desc, string function, string sRisk, int shIterate)
		{
			ds = comm.SelectDataSet(ds, true, new String[]{"*"}, new String[]{"TEST"}, new String[]{" PARENTID = ", " AND PROJID = ", " AND ACTIVE   = "}, new String[]{parentId.ToString(), this.projectId.ToString(), "1"}, new string[0], "TEST", true, true);
			System.Data.DataRow dr = ds.TEST.FindByTESTID(this.testId);
			dr.BeginEdit();
			dr["TESTTYPEID"] = type;
			dr["OWNERID"] = own;
			dr["CUSTOMIZEDNAME"] = customName;
			dr["STATUSID"] = stat;
			dr["PRIORITYID"] = pr;
			dr["SCRIPTNAME"] = name;
			dr["SCRIPTPATH"] = path;
			dr["TESTDESC"] = desc;
			dr["FUNCTIONALITY"] = function;
			dr["RISK"] = sRisk;
			dr["SHOULDITERATE"] = shIterate;
			dr["PARENTID"] = this.parentId;
			dr["PROJID"] = this.projectId;
			dr.EndEdit();
			if(comm.Update(ds, "TEST", new String[]{"TESTTYPEID", "OWNERID", "CUSTOMIZEDNAME", "STATUSID", "PRIORITYID", "SCRIPTNAME", "SCRIPTPATH", "TESTDESC", "FUNCTIONALITY", "RISK", "SHOULDITERATE", "PARENTID", "PROJID"}, new String[]{"", "", "", "", "", "","", "", "", "", "", "", ""}, new String[]{"TESTID = "}, new String[]{this.testId.ToString()}, true, true) == 1)
				return true;
			return false;
		}

		/// <summary>
		/// Selective Execute Method that can run a single test or a container
		/// </summary>
		/// <param name="userId">Current connected user ID</param>
		/// <param name="dbName">Database name</param>
		/// <param name="user">user name</param>
		/// <param name="password">password</param>
		/// <param name="machineName">machine name</param>
		/// <returns></returns>
		public bool Execute(int userId, string dbName, string user, string password, string machineName)
		{
			return Schedule(userId, dbName, user, password, machineName, DateTime.Now, true);
		}

		/// <summary>
		/// Schedules a test to execute at the provided date and time
		/// </summary>
		/// <param name="userId">connected user</param>
		/// <param name="dbName"></param>
		/// <param name="user"></param>
		/// <param name="password"></param>
		/// <param name="machineName"></param>
		/// <param name="date"></param>
		/// <param name="bNow"></param>
		/// <returns></returns>
		public bool Schedule(int userId, string dbName, string user, string password, string machineName, DateTime date, bool bNow)
		{
			// Get the application path and parameters
			string appName = "";
			string workingDir = "";
			string parameters = "";
			if (!GetTaskInfo(userId, dbName, machineName, out appName, out workingDir, out parameters))
				return false;

			// Create the task object from system tasks
			TaskScheduler.ScheduledTasks tasks = new TaskScheduler.ScheduledTasks();
			TaskScheduler.Task task = null;
			try
			{
				// If task doesnt exists, create a new one
				task = tasks.CreateTask(CustomizedName + ".job");
			}
			catch (ArgumentException)
			{
				// Otherwise, load the existant task
				task = tasks.OpenTask(CustomizedName + ".job");
				task.Triggers.Clear();
			}
			task.ApplicationName = appName;
			task.WorkingDirectory = workingDir;
			task.Parameters = parameters;
			task.Comment = TestDesc;
			task.SetAccountInformation(user, password);
			task.IdleWaitMinutes = 2;
			task.Priority = System.Diagnostics.ProcessPriorityClass.Normal;

			if (!bNow)
			{
				// Set runonce trigger in date and time
				task.Triggers.Add(new TaskScheduler.RunOnceTrigger(date));
				task.Save();
			}
			else
			{
				// Save the new task
				task.Save();

				// Now, run the task
				task.Run();
			}
			task.Close();
			tasks.Dispose();
			return (true);
		}

		/// <summary>
		/// Remove a scheduled task
		/// </summary>
		public void Unschedule()
		{
                TaskScheduler.ScheduledTasks tasks = new TaskScheduler.ScheduledTasks();
            
                string[] tskNames = tasks.GetTaskNames();

                foreach (string tskName in tskNames)
                {
                    if (tskName.Equals(CustomizedName + ".job"))
                    {
                        tasks.DeleteTask(tskName);
                    }
				}
			tasks.Dispose();
		}

		/// <summary>
		/// Gets info to schedule or execute now a task
		/// </summary>
		/// <param name="userId"></param>
		/// <param name="dbName"></param>
		/// <param name="machineName"></param>
		/// <param name="appName"></param>
		/// <param name="workingDir"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
		private bool GetTaskInfo(int userId, string dbName, string machineName, out string appName, out string workingDir, out string parameters)
		{
			appName = "";
			workingDir = "";
			parameters = "";

			if (TestType == 1)
			{
				// No content
				return false;
			}
			else if (TestType == 2 || TestType == 3 || TestType == 4)
			{
				appName = qm.config.RegistryAccess.GetTestRunnerPath();
				int iPos = appName.LastIndexOf("\\");
				if (iPos >= 0)
				{
					workingDir = appName.Substring(0, iPos + 1);
				}
				parameters = string.Format("{0} {1} {2} {3} {4}", TestId, dbName, ProjectId, userId, machineName);
                        
				parameters.TrimEnd(new char[0]);
			}
                    
			return true;
		}

		/// <summary>
		/// Obtains the testId
		/// </summary>
		public int TestId
		{
			get
			{
				return this.testId;
			}
			set
			{
				this.testId = value;
			}
		}
		
		/// <summary>
		/// Obtains the test type
		/// </summary>
		public int TestType
		{
			get
			{
				return this.testType;
			}
			
			set
			{
				this.testType = value;
			}
		}
		
		/// <summary>
		/// Obtains the test creator
		/// </summary>
		public int Owner
		{
			get
			{
				return owner;
			}
			set
			{
				this.owner = value;
			}
		}

		/// <summary>
		/// Obtains the test name
		/// </summary>
		public string CustomizedName
		{
			get
			{
				return this.customizedName;
			}
			set
			{
				this.customizedName = value;
			}
		}

		/// <summary>
		/// Obtains the test status
		/// </summary>
		public int Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}

		/// <summary>
		/// Obtains the test priority
		/// </summary>
		public int Priority
		{
			get
			{
				return this.priority;
			}
			set
			{
				this.priority = value;
			}
		}

		/// <summary>
		/// Obtains the test script name
		/// </summary>
		public string ScriptName
		{
			get
			{
				return this.scriptName;
			}
			set
			{
				this.scriptName = value;
			}
		}

		/// <summary>
		/// Obtains the test script path
		/// </summary>
		public string ScriptPath
		{
			get
			{
				return this.scriptPath;
			}
			set
			{
				this.scriptPath = value;
			}
		}

		/// <summary>
		/// Obtains the test description
		/// </summary>
		public string TestDesc
		{
			get
			{
				return this.testDesc;
			}
			set
			{
				this.testDesc = value;
			}
		}

		/// <summary>
		/// Obtains the test functionality
		/// </summary>
		public string Functionality
		{
			get
			{
				return this.functionality;
			}
			set
			{
				this.functionality = value;
			}
		}

		/// <summary>
		/// Obtains the test risk
		/// </summary>
		public string Risk
		{
			get
			{
				return this.risk;
			}
			set
			{
				this.risk = value;
			}
		}

		/// <summary>
		/// Obtains the test iteration flag
		/// </summary>
		public int ShouldIterate
		{
			get
			{
				return this.shouldIterate;
			}
			set
			{
				this.shouldIterate = value;
			}
		}

		/// <summary>
		/// Obtains the test fatherId
		/// </summary>
		public int ParentId
		{
			get
			{
				return this.parentId;
			}
			set
			{
				this.parentId = value;
			}
		}

		/// <summary>
		/// Obtains the test projectId
		/// </summary>
		public int ProjectId
		{
			get
			{
				return this.projectId;
			}
			set
			{
				this.projectId = value;
			}
		}

		/// <summary>
		/// Gets the string representation of the test
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return customizedName;
		}

		#region Data

		/// <summary>
		/// Stored Test Id
		/// </summary>
		private int testId;

		/// <summary>
		/// Stored Test Type
		/// </summary>
		private int testType;
		
		/// <summary>
		/// Stored creator Id
		/// </summary>
		private int owner;
		
		/// <summary>
		/// Stored Test name
		/// </summary>
		private string customizedName;
		
		/// <summary>
		/// Stored Status Id
		/// </summary>
		private int status;

		/// <summary>
		/// Stored priority Id
		/// </summary>
		private int priority;

		/// <summary>
		/// Stored Script name
		/// </summary>
		private String scriptName;
		
		/// <summary>
		/// Stored Script path
		/// </summary>
		private string scriptPath;

		/// <summary>
		/// Stored Test description
		/// </summary>
		private String testDesc;

		/// <summary>
		/// Stored Test functionality
		/// </summary>
		private String functionality;

		/// <summary>
		/// Stored Test risk
		/// </summary>
		private String risk;

		/// <summary>
		/// Stored Test iteration flag
		/// </summary>
		private int shouldIterate;

		/// <summary>
		/// Stored test fatherId
		/// </summary>
		private int parentId;
		
		/// <summary>
		/// Stored test projectId
		/// </summary>
		private int projectId;

		/// <summary>
		/// Spawn dataset of the object
		/// </summary>
		private QM ds = new QM();
		#endregion
	}
}
