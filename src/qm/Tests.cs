/*
 * Maps rows of the TEST table to Test objects and builds the project's test tree from PARENTID
 * links. It inserts, soft-deletes, hard-deletes and updates those rows, and turns a test into a
 * named Task Scheduler job that starts the test runner. Each query goes through the inherited comm
 * object and reloads the per-instance ds dataset. Every Test returned by a Get method gets
 * SetDataCmd(comm), so it can run its own Delete, Update or Schedule calls. The file also holds
 * two plain result holders and SmtpSetting, which reads and rewrites the first row of SMTPSETTING.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Collections;
using qm.config;
using dormetro.db;
using qm.components;
using qm;
using TaskScheduler;

namespace qm
{
	/// <summary>
	/// Summary description for Test.
	/// </summary>
	public class Test: DataItem
	{
		// Test types that Execution runs: a .test file asks for a machine, a .vtest file runs directly.
		public const int TEST = (int)DefaultNames.TestTypeEnum.Rft;
		public const int VTEST = (int)DefaultNames.TestTypeEnum.ManualTest;

		private int testId;
		private int testType;
		private int owner;
		private string customizedName;
		private int status;
		private int priority;
		private string scriptName;
		private string scriptPath;
		private string testDesc;
		private string functionality;
		private string risk;
		private int shouldIterate;
		private int parentId;
		private int projectId;
		/// <summary>
		/// Shared working dataset that most queries below reload; Add, Delete and Update rely on
		/// the rows left in it by their own select just before.
		/// </summary>
		private QM ds = new QM();

		public Test(int type, int user, string title, int st, int pr, string name, string path, 
					string desc, string func, string sRisk, int itr, int parent, int proj)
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
		/// Returns every active test across all projects, in the order the query yields them; an
		/// empty table gives an empty array, not null.
		/// </summary>
		public Test[] Get()
		{
			Test[] tests = null;
			ds = comm.SelectDataSet(ds, false, 
										new string[] {"TESTID", "TESTTYPEID", "OWNERID", "CUSTOMIZEDNAME", 
														"STATUSID", "PRIORITYID", "SCRIPTNAME", "SCRIPTPATH", "TESTDESC", "FUNCTIONALITY", 
														"RISK", "SHOULDITERATE", "PARENTID", "PROJID" },
										new string[] {"TEST"},
										new string[] {" ACTIVE =  "}, new string[1] {"1"}, new string[0], "TEST", true, true);
			
			tests = new Test[ds.TEST.Rows.Count];
			for (int i = 0; i < tests.Length; i++)
			{
				tests[i] = new Test(ds.TEST[i].TESTTYPEID, ds.TEST[i].OWNERID, ds.TEST[i].CUSTOMIZEDNAME, ds.TEST[i].STATUSID, ds.TEST[i].PRIORITYID, ds.TEST[i].SCRIPTNAME,
									ds.TEST[i].SCRIPTPATH, ds.TEST[i].TESTDESC, ds.TEST[i].FUNCTIONALITY, ds.TEST[i].RISK, ds.TEST[i].SHOULDITERATE, ds.TEST[i].PARENTID, ds.TEST[i].PROJID);
				tests[i].testId = ds.TEST[i].TESTID;
				tests[i].SetDataCmd(comm);
			}
			return tests;
		}

		/// <summary>
		/// Returns null unless exactly one row has this id; there is no ACTIVE filter here, so a
		/// soft-deleted test is still found.
		/// </summary>
		public Test Get(int tstId)
		{
			Test test = null;

			ds = comm.SelectDataSet(ds, false, 
				new string[] {"TESTID", "TESTTYPEID", "OWNERID", "CUSTOMIZEDNAME", 
								"STATUSID", "PRIORITYID", "SCRIPTNAME", "SCRIPTPATH", "TESTDESC", "FUNCTIONALITY", 
								"RISK", "SHOULDITERATE", "PARENTID", "PROJID" },
				new string[] {"TEST"},
				new string[] {"TESTID  =  "}, new string[1] {tstId + ""}, new string[0], "TEST", true, true);
			if (ds.TEST.Rows.Count == 1)
			{
				test = new Test(ds.TEST[0].TESTTYPEID, ds.TEST[0].OWNERID, ds.TEST[0].CUSTOMIZEDNAME, ds.TEST[0].STATUSID, ds.TEST[0].PRIORITYID, ds.TEST[0].SCRIPTNAME,
					ds.TEST[0].SCRIPTPATH, ds.TEST[0].TESTDESC, ds.TEST[0].FUNCTIONALITY, ds.TEST[0].RISK, ds.TEST[0].SHOULDITERATE, ds.TEST[0].PARENTID, ds.TEST[0].PROJID);
				test.testId = ds.TEST[0].TESTID;
				test.SetDataCmd(comm);
			}
			return test;
		}

		/// <summary>
		/// Flattens a whole project tree in pre-order: roots are tests whose PARENTID is -1, and
		/// each is followed by its full subtree. Example: root A with child B and grandchild C,
		/// then root D, gives A, B, C, D. A plain int argument picks Get(int) instead, so callers
		/// must pass a long.
		/// </summary>
		public Test[] Get(long projectId)
		{
			ArrayList bigList = new ArrayList();
			Test[] parents = Get(-1, (int)projectId);
			foreach (Test t in parents)
			{
				bigList.Add(t);
				// The recursive helper fills bigList but sets no data command on what it builds,
				// so the loop below does that for every entry.
				Get(t.testId, (int)projectId, bigList);
			}
			Test[] tests = new Test[bigList.Count];
			for (int i = 0; i < bigList.Count; i++)
			{
				tests[i] = (Test)bigList[i];
				tests[i].SetDataCmd(comm);
			}
			return tests;
		}

		/// <summary>
		/// Returns only the direct active children of tstId within projId, not deeper descendants.
		/// </summary>
		public Test[] Get(int tstId, int projId)
		{
			Test[] tests = null;
			ds = comm.SelectDataSet(ds, false, 
				new string[] {"TESTID", "TESTTYPEID", "OWNERID", "CUSTOMIZEDNAME", 
								"STATUSID", "PRIORITYID", "SCRIPTNAME", "SCRIPTPATH", "TESTDESC", "FUNCTIONALITY", 
								"RISK", "SHOULDITERATE", "PARENTID", "PROJID" },
				new string[] {"TEST"},
				new string[] {"PARENTID = ", " AND PROJID =  ", " AND ACTIVE =  "}, new string[3] {tstId + "", projId + "", "1"}, new string[0], "TEST", true, true);
			
			tests = new Test[ds.TEST.Rows.Count];
			for (int i = 0; i < tests.Length; i++)
			{
				tests[i] = new Test(ds.TEST[i].TESTTYPEID, ds.TEST[i].OWNERID, ds.TEST[i].CUSTOMIZEDNAME, ds.TEST[i].STATUSID, ds.TEST[i].PRIORITYID, ds.TEST[i].SCRIPTNAME,
					ds.TEST[i].SCRIPTPATH, ds.TEST[i].TESTDESC, ds.TEST[i].FUNCTIONALITY, ds.TEST[i].RISK, ds.TEST[i].SHOULDITERATE, ds.TEST[i].PARENTID, ds.TEST[i].PROJID);
				tests[i].testId = ds.TEST[i].TESTID;
				tests[i].SetDataCmd(comm);
			}
			return tests;
		}

		/// <summary>
		/// sCondition is prefixed to the project filter, so it must be a complete condition without
		/// a leading AND; null or empty means project filter only.
		/// </summary>
		public Test[] GetFromCondition(int projectId, string sCondition)
		{
			string sCond = " PROJID = ";
			if ((sCondition != null) && (sCondition.Length > 0))
				sCond = sCondition + " AND PROJID = ";

			Test[] tests = null;
			ds = comm.SelectDataSet(ds, false, 
				new string[] {"TESTID", "TESTTYPEID", "OWNERID", "CUSTOMIZEDNAME", 
								"STATUSID", "PRIORITYID", "SCRIPTNAME", "SCRIPTPATH", "TESTDESC", "FUNCTIONALITY", 
								"RISK", "SHOULDITERATE", "PARENTID", "PROJID" },
				new string[] {"TEST"},
				new string[] {sCond, " AND ACTIVE =  "}, new string[2] {Convert.ToString(projectId), "1"}, new string[0], "TEST", true, true);
			
			tests = new Test[ds.TEST.Rows.Count];
			for (int i = 0; i < tests.Length; i++)
			{
				tests[i] = new Test(ds.TEST[i].TESTTYPEID, ds.TEST[i].OWNERID, ds.TEST[i].CUSTOMIZEDNAME, ds.TEST[i].STATUSID, ds.TEST[i].PRIORITYID, ds.TEST[i].SCRIPTNAME, 
									ds.TEST[i].SCRIPTPATH, ds.TEST[i].TESTDESC, ds.TEST[i].FUNCTIONALITY, ds.TEST[i].RISK, ds.TEST[i].SHOULDITERATE, ds.TEST[i].PARENTID, ds.TEST[i].PROJID);
				tests[i].testId = ds.TEST[i].TESTID;
				tests[i].SetDataCmd(comm);
			}
			return tests;
		}

		/// <summary>
		/// Appends one category name and its count of active tests to the two caller lists, at
		/// matching indexes. "[table]" is a placeholder replaced below. Example for "Status":
		/// "select status.statusname, count(*) from test, status where test.statusid =
		/// status.statusid ...". sCondition is appended as is, so it must start with " and" or be
		/// empty.
		/// </summary>
		public void GetCategoryCount(int projectId, string sCondition, string categoryObject, ArrayList categories, ArrayList counts)
		{
			// craft the query
			string sSql = "select [table].[table]name, count(*) from test, [table] where ";
			sSql += " test.[table]id = [table].[table]id and [table].active = 1 and test.active = 1 and test.projid = " + Convert.ToString(projectId);
			sSql += sCondition;
			sSql += " group by [table].[table]name ";
			// Any other categoryObject leaves the placeholder in the SQL text unreplaced.
			if (categoryObject.Equals("TestTypes"))
			{
				sSql = sSql.Replace("[table]", "testtype");
			}
			else if (categoryObject.Equals("Status"))
			{
				sSql = sSql.Replace("[table]", "status");
			}
			else if (categoryObject.Equals("Priority"))
			{
				// Priority rows live in btpriority while keeping the column names priorityname and
				// priorityid, so those two are replaced before the table name.
				sSql = sSql.Replace("[table]name", "priorityname");
				sSql = sSql.Replace("[table]id", "priorityid");
				sSql = sSql.Replace("[table]", "btpriority");
			}
			
			DataTable tblCats = comm.SelectRawDataTable(sSql);
			for (int i = 0; i < tblCats.Rows.Count; i++)
			{
				string sCategory = (string)tblCats.Rows[i][0];
				// The cast assumes the database returns count(*) as a 64-bit integer; another
				// numeric type would throw here.
				long nCount = (long)tblCats.Rows[i][1];
				categories.Add(sCategory);
				counts.Add(nCount);
			}
		}

		/// <summary>
		/// Returns the 14 column values of one active test as strings, by column position in the
		/// typed TEST table. If there is no single match it returns 14 nulls. With two int
		/// arguments the Get(int, int) overload is chosen instead.
		/// </summary>
		public string[] Get(int tstId, long projId)
		{
			string[] tests = null;
			ds = comm.SelectDataSet(ds, false, 
				new string[] {"TESTID", "TESTTYPEID", "OWNERID", "CUSTOMIZEDNAME", 
								"STATUSID", "PRIORITYID", "SCRIPTNAME", "SCRIPTPATH", "TESTDESC", "FUNCTIONALITY", 
								"RISK", "SHOULDITERATE", "PARENTID", "PROJID" },
				new string[] {"TEST"},
				new string[] {"TESTID = ", " AND PROJID =  ", " AND ACTIVE =  "}, new string[3] {tstId + "", projId + "", "1"}, new string[0], "TEST", true, true);
			
			tests = new string[14];
			if (ds.TEST.Rows.Count == 1)
			{
				for (int i = 0; i < 14; i++)
					tests[i] = ds.TEST[0][i].ToString();
			}
			return tests;
		}

		/// <summary>
		/// Recursive worker for Get(long): it uses its own temp dataset so nested calls do not
		/// overwrite ds or the rows still being iterated. Each child is added to list before its
		/// own children, which gives pre-order.
		/// </summary>
		public Test[] Get(int tstId, int projId, ArrayList list)
		{
			Test[] tests = null;
			QM temp = new QM();
			temp = comm.SelectDataSet(new QM(), false, 
										new string[] {"TESTID", "TESTTYPEID", "OWNERID", "CUSTOMIZEDNAME", 
														"STATUSID", "PRIORITYID", "SCRIPTNAME", "SCRIPTPATH", "TESTDESC", "FUNCTIONALITY", 
														"RISK", "SHOULDITERATE", "PARENTID", "PROJID" },
										new string[] {"TEST"},
										new string[] {"PARENTID = ", " AND PROJID =  ", " AND ACTIVE =  "}, new string[3] {tstId + "", projId + "", "1"}, new string[0], "TEST", true, true);
			
			tests = new Test[temp.TEST.Rows.Count];
			for (int i = 0; i < tests.Length; i++)
			{
				tests[i] = new Test(temp.TEST[i].TESTTYPEID, temp.TEST[i].OWNERID, temp.TEST[i].CUSTOMIZEDNAME, temp.TEST[i].STATUSID, temp.TEST[i].PRIORITYID, temp.TEST[i].SCRIPTNAME,
									temp.TEST[i].SCRIPTPATH, temp.TEST[i].TESTDESC, temp.TEST[i].FUNCTIONALITY, temp.TEST[i].RISK, temp.TEST[i].SHOULDITERATE, temp.TEST[i].PARENTID, 
									temp.TEST[i].PROJID);
				tests[i].testId = temp.TEST[i].TESTID;
				list.Add(tests[i]);
				Get(tests[i].testId, projId, list);
			}
			return tests;
		}

		/// <summary>
		/// Names must be unique among active siblings: if an active test with the same name, parent
		/// and project exists, nothing is written and -1 is returned. Otherwise it returns the new
		/// id from comm.Insert and stores it in testId.
		/// </summary>
		public int Add()
		{
			DataSet qry = comm.SelectDataSet(ds, false, 
											 new string[] {"*"},
											 new string[] {"TEST"},
											 new string[] {"CUSTOMIZEDNAME = ", " AND PARENTID = ", " AND PROJID = ", " AND ACTIVE   = "}, 
											 new string[4] {customizedName, "" + parentId, "" + projectId, "1"}, 
											 new string[0], "TEST", true, true);

			if (qry.Tables["TEST"].Rows.Count == 0)
			{
				// The 0 id and the trailing 1 fill the local row as a new, active test; the insert
				// call below sends the same values.
				ds.TEST.AddTESTRow(0, testType, owner, customizedName, status, priority, scriptName, 
									  scriptPath, testDesc, functionality, risk, shouldIterate, parentId, projectId, 1);

				testId = (int)comm.Insert(ds, "TEST", new string[] {"TESTID", "TESTTYPEID", "OWNERID", "CUSTOMIZEDNAME",
												   "STATUSID", "PRIORITYID", "SCRIPTNAME", "SCRIPTPATH", "TESTDESC", "FUNCTIONALITY", "RISK", "SHOULDITERATE", "PARENTID", "PROJID", "Active"},
												   new string[] {"0", testType + "", owner + "", customizedName, status + "", priority + "", 
																Convert.ToString(scriptPath), testDesc, functionality, "" + risk, 
																shouldIterate + "", parentId + "", projectId + "", "1"}, null);
				return testId;
			}
			else
				return -1;
		}

		/// <summary>
		/// Soft delete: the row stays and ACTIVE becomes 0, so the Get methods that filter on
		/// ACTIVE stop returning it. Returns true only when exactly one row was updated.
		/// </summary>
		public bool Delete()
		{
			// Loads the project's active tests so Rows.Find can locate this test by its key; a
			// test that is inactive or outside projectId yields a null row and the next assignment
			// throws.
			ds = comm.SelectDataSet(ds, true, 
				new string[] {"*"},
				new string[] {"TEST"},
				new string[] {" PROJID = ", " AND Active   = "}, 
				new string[] {projectId + "", "1"}, new string[0], "TEST", true, true);

			DataRow tempRow =  ds.Tables["TEST"].Rows.Find(testId);
			tempRow["Active"] = 0;
			if (comm.Update(ds, "TEST", new string[] {"ACTIVE"},
				new string[1] {"0"}, new string[1]{" TESTID = "}, new string[1]{testId + ""}, true, true) == 1)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Hard delete of the row with this id, whatever its ACTIVE value. FindByTESTID returns
		/// null for an unknown id, and Delete on it then throws.
		/// </summary>
		public bool Delete(int id)
		{
			ds = comm.SelectDataSet(ds, true, 
									new string[] {"*"},
									new string[] {"TEST"},
									new string[] {" TESTID = "}, 
									new string[] {id + ""}, new string[0], "TEST", true, true);

			ds.TEST.FindByTESTID(id).Delete();
			if (comm.Delete(ds, "TEST", new string[1] {" TESTID = "}, 
									 new string[1] {id+""}, true, true) == 1)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Writes the given values to this test's row and returns true only when exactly one row
		/// changed. parentId and projectId are written back unchanged, so this cannot move a test.
		/// The fields of this object keep their old values.
		/// </summary>
		public bool Update(int type, int own, string customName, int stat, int pr, string name, string path, 
						   string desc, string function, string sRisk, int shIterate)
		{
			// Loads the active siblings of this test; the row must be among them for Rows.Find to
			// succeed.
			ds = comm.SelectDataSet(ds, true,
									new string[] {"*"},
									new string[] {"TEST"},
									new string[] {" PARENTID = ", " AND PROJID = ", " AND ACTIVE   = "}, 
									new string[] {parentId + "", projectId + "", "1"}, new string[0], "TEST", true, true);

			DataRow tempRow = ds.Tables["TEST"].Rows.Find(testId);
			tempRow.BeginEdit();
			tempRow["TESTTYPEID"] = type;
			tempRow["OWNERID"] = own;
			tempRow["CUSTOMIZEDNAME"] = customName;
			tempRow["STATUSID"] = stat;
			tempRow["PRIORITYID"] = pr;
			tempRow["SCRIPTNAME"] = name;
			tempRow["SCRIPTPATH"] = path;
			tempRow["TESTDESC"] = desc;
			tempRow["FUNCTIONALITY"] = function;
			tempRow["RISK"] = sRisk;
			tempRow["SHOULDITERATE"] = shIterate;
			tempRow["PARENTID"] = parentId;
			tempRow["PROJID"] = projectId;
			tempRow.EndEdit();

			if (comm.Update(ds, "TEST", new string[13] {"TESTTYPEID", "OWNERID", "CUSTOMIZEDNAME", "STATUSID", "PRIORITYID", "SCRIPTNAME", "SCRIPTPATH", "TESTDESC", "FUNCTIONALITY", "RISK", "SHOULDITERATE", "PARENTID", "PROJID"}, 
										new string[13] {"", "", "", "", "", "", "", "", "", "", "", "", ""}, 
										new string[1] {"TESTID = "}, 
										new string[1] { testId.ToString() }, true, true) == 1)
			return true;
		else
			return false;
		}
		
		/// <summary>
		/// Runs at once: the date passed is ignored because bNow is true.
		/// </summary>
		public bool Execute(int userId, string dbName, string user, string password, string machineName)
		{
			return Schedule(userId, dbName, user, password, machineName, DateTime.Now, true);
		}
		
		/// <summary>
		/// Returns false only when GetTaskInfo rejects the test type; otherwise the job is saved
		/// under the test's name with the given account.
		/// </summary>
		public bool Schedule(int userId, string dbName, string user, string password, string machineName, DateTime date, bool bNow)
		{
			string appName = "";
			string workingDir = "";
			string parameters = "";
			if (!GetTaskInfo(userId, dbName, machineName, out appName, out workingDir, out parameters))
				return false;
			
			// schedule the task
			TaskScheduler.ScheduledTasks scheduler = new TaskScheduler.ScheduledTasks();
			Task newTask;
			try
			{
				// The job name comes from CustomizedName, so two tests sharing a name in different
				// parents or projects share one job, and renaming a test leaves its old job in
				// place.
				newTask = scheduler.CreateTask(CustomizedName + ".job");
			}
			catch (System.ArgumentException)
			{
					// the task already exists, re-use it.
				newTask = scheduler.OpenTask(CustomizedName + ".job");
				// Clearing the triggers stops an earlier scheduled time from still firing after
				// the job is reused.
				newTask.Triggers.Clear();
			}
			
			newTask.ApplicationName = appName;
			newTask.WorkingDirectory = workingDir;
			newTask.Parameters = parameters;
			newTask.Comment = this.TestDesc;
			newTask.SetAccountInformation(user, password);
			newTask.IdleWaitMinutes = 2;
			newTask.Priority = ProcessPriorityClass.Normal;
			
			// A future run gets a single run-once trigger at date. An immediate run is saved
			// without a trigger and started with Run.
			if (!bNow)
			{
				newTask.Triggers.Add(new TaskScheduler.RunOnceTrigger(date));
				newTask.Save();
			}
			else
			{
				newTask.Save();
				newTask.Run();
			}
			
			// dump the job
			newTask.Close();
			scheduler.Dispose();
			
			return true;
		}

		/// <summary>
		/// Deletes the job whose name exactly matches CustomizedName plus ".job"; the comparison is
		/// case-sensitive, and nothing happens if no job matches.
		/// </summary>
		public void Unschedule()
		{
			TaskScheduler.ScheduledTasks scheduler = new TaskScheduler.ScheduledTasks();
			string[] tasks;
			tasks = scheduler.GetTaskNames();
			foreach (string task in tasks)
			{
				if (task.Equals(CustomizedName + ".job"))
					scheduler.DeleteTask(task);
			}
			
			scheduler.Dispose();
		}
		
		/// <summary>
		/// Manual tests cannot be automated and return false. Rft, ManualTest and Robot tests start
		/// the runner path from the registry. Any other type returns true with all three outputs
		/// empty.
		/// </summary>
		private bool GetTaskInfo(int userId, string dbName, string machineName, out string appName, out string workingDir, out string parameters)
		{
			appName = "";
			workingDir = "";
			parameters = "";
			
			string path = ScriptPath;
			
				// resolve the application based on the test type
				if (TestType == (int)DefaultNames.TestTypeEnum.Manual)
					return false;
				else if (TestType == (int)DefaultNames.TestTypeEnum.Rft ||
					TestType == (int)DefaultNames.TestTypeEnum.ManualTest ||
					TestType == (int)DefaultNames.TestTypeEnum.Robot)
				{
					appName = RegistryAccess.GetTestRunnerPath();
								
					// resolve the working directory
					int index = appName.LastIndexOf("\\");
					if (index >= 0)
						workingDir = appName.Substring(0, index + 1);
					// Five space-separated arguments in a fixed order: test id, database name,
					// project id, user id, machine name. Example: 12, "qa", 3, 7, "M1" gives "12
					// qa 3 7 M1".
					parameters = String.Format("{0} {1} {2} {3} {4}", this.TestId, dbName, ProjectId, userId, machineName);
					parameters.TrimEnd();
				} 

			return true;
		}
		
		/// <summary>
		/// The display text is the test name, the same value that names the scheduled job.
		/// </summary>
		public override string ToString()
		{
			return customizedName;
		}

		public int TestId
		{
			get
			{
				return testId;
			}
			set
			{
				testId = value;
			}
		}
		public int TestType
		{
			get
			{
				return testType;
			}
			set
			{
				testType = value;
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
				owner = value;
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
				customizedName = value;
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
				status = value;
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
				priority = value;
			}
		}
		public string ScriptName
		{
			get
			{
				return scriptName;
			}
			set
			{
				scriptName = value;
			}
		}
		public string ScriptPath
		{
			get
			{
				return scriptPath;
			}
			set
			{
				scriptPath = value;
			}
		}
		public string TestDesc
		{
			get
			{
				return testDesc;
			}
			set
			{
				testDesc = value;
			}
		}
		public string Functionality
		{
			get
			{
				return functionality;
			}
			set
			{
				functionality = value;
			}
		}
		public string Risk
		{
			get {
				return risk;
			}
			set {
				risk = value;
			}
		}
		public int ShouldIterate
		{
			get
			{
				return shouldIterate;
			}
			set
			{
				shouldIterate = value;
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
				parentId = value;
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
				projectId = value;
			}
		}
	}

	/// <summary>
	/// Value holder for one step's result: a result code, a summary text and a type code, with no
	/// validation.
	/// </summary>
	public class TestStepRunParameter 
	{
		private int result;
		private string summary;
		private int type;

		public TestStepRunParameter(int res, string summ, int t)
		{
			result = res;
			summary = summ;
			type = t;
		}
		public int Result
		{
			get {return result;}
			set {result = value;}
		}
		public string Summary
		{
			get {return summary;}
			set {summary = value;}
		}
		public int Type
		{
			get {return type;}
			set {type = value;}
		}
	}

	/// <summary>
	/// Value holder for one run: date and version are kept as strings, plus result code, summary
	/// and type.
	/// </summary>
	public class TestRunParameter
	{
		private string date;
		private string version;
		private int result;
		private string summary;
		private int type;

		public TestRunParameter(string dat, string ver, int res, string summ, int t)
		{
			date = dat;
			version = ver;
			result = res;
			summary = summ;
			type = t;
		}
		public string Date
		{
			get {return date;}
			set {date = value;}
		}
		public string Version
		{
			get {return version;}
			set {version = value;}
		}
		public int Result
		{
			get {return result;}
			set {result = value;}
		}
		public string Summary
		{
			get {return summary;}
			set {summary = value;}
		}
		public int Type
		{
			get {return type;}
			set {type = value;}
		}
	}
	
	/// <summary>
	/// Reads and writes the single SMTP configuration; only the first row of SMTPSETTING is ever
	/// used.
	/// </summary>
	public class SmtpSetting:DataItem
	{
		private int id;
		private string smtpServer;
		private string smtpUser;
		private string smtpPassword;
		private string fromAddress;
		private QM ds = new QM();

		public SmtpSetting()
		{
		}
	
		public SmtpSetting(string server, string user, string password, string from)
		{
			smtpServer = server;
			smtpUser = user;
			smtpPassword = password;
			fromAddress = from;
		}
		
		/// <summary>
		/// Returns null when the table is empty; if there are several rows, the others are ignored.
		/// </summary>
		public SmtpSetting Get()
		{
			SmtpSetting setting = null;
			comm.SelectDataSet(ds, false, 
				new string[] {"ID", "SMTPSERVER", "SMTPUSER", "SMTPPASSWORD", "FROMADDRESS"},
				new string[] {"SMTPSETTING"},
				new string[0], new string[0], new string[0], "SMTPSETTING", true, true);
			
			if (ds.SMTPSETTING.Rows.Count > 0)
			{
				setting = new SmtpSetting(ds.SMTPSETTING[0].SMTPSERVER, ds.SMTPSETTING[0].SMTPUSER, 
										  ds.SMTPSETTING[0].SMTPPASSWORD, ds.SMTPSETTING[0].FROMADDRESS);
				setting.id = ds.SMTPSETTING[0].ID;
			}
			
			return setting;
		}

		/// <summary>
		/// Requires at least one existing row: with none, Rows[0] throws, because this method never
		/// inserts. Only the changed rows from GetChanges are sent, and the number written is
		/// returned, or -1 when it is zero.
		/// </summary>
		public int Update()
		{
			int res;

			comm.SelectDataSet(ds, false, 
				new string[] {"*"},
				new string[] {"SMTPSETTING"},
				new string[0], new string[0], new string[0], "SMTPSETTING", true, true);
			ds.SMTPSETTING.Rows[0].BeginEdit();
			ds.SMTPSETTING[0].SMTPSERVER = smtpServer;
			ds.SMTPSETTING[0].SMTPUSER = smtpUser;
			ds.SMTPSETTING[0].SMTPPASSWORD = smtpPassword;
			ds.SMTPSETTING[0].FROMADDRESS = fromAddress;
			ds.SMTPSETTING[0].EndEdit();
			
			res = comm.Update((QM)ds.GetChanges(), "SMTPSETTING", 
				new string[4] {"SMTPSERVER", "SMTPUSER", "SMTPPASSWORD", "FROMADDRESS"}, 
				new string[4] {"", "", "", ""}, 
				new string[0], new string[0], true, true);

			if (res > 0)
				return res;
			else
				return -1;
		}

		public string SmtpServer
		{
			get {return smtpServer;}
			set {smtpServer = value;}
		}

		public string SmtpUser
		{
			get {return smtpUser;}
			set {smtpUser = value;}
		}

		public string SmtpPassword
		{
			get {return smtpPassword;}
			set {smtpPassword = value;}
		}

		public string FromAddress
		{
			get {return fromAddress;}
			set {fromAddress = value;}
		}
	}
}
