/*
 * Keeps test schedules in the SCHEDULE table and keeps each scheduled Test in step with them.
 * Loads go through comm into the per-object dataset ds and produce Schedule objects that carry the
 * same comm. Add, Update and Delete change the row first, then call Schedule or Unschedule on the
 * Test named by the test id. Edits and deletes find their row by this object's scheduleId among
 * rows of its projectId, so both values must come from a load or be set before the call.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;

using dormetro.db;

namespace qm
{
	public class Schedule : DataItem
	{
		private int scheduleId;
		private int testId;
		private string runtime;
		private int enabled;
		private int projectId;
		private int userId;

		QM ds = new QM ();

		public Schedule()
		{
			testId = 0;
			runtime = "";
			enabled = 0;
			userId = 0;
		}
		public Schedule( int id, string time, int enable, int proj, int usr )
		{
			testId = id;
			runtime = time;
			enabled = enable;
			projectId = proj;
			userId = usr;
		}
		/// <summary>
		/// Joins Test and Schedule on TestId and fills only testId, runtime and enabled from each
		/// row's value list; scheduleId, projectId and userId stay 0.
		/// </summary>
		public Schedule[] Get()
		{
			Schedule[] scheds = null;
			ArrayList oneSched ;
			ArrayList sched = comm.SelectArrayList( new String[]{"Test.TestId","Schedule.Runtime","Schedule.Enabled"},
				new String[]{"Test","Schedule"},new String[]{"Schedule.TestId = Test.TestId  "}, new String[0]);

			scheds = new Schedule[ sched.Count];
			for(int i = 0;i < sched.Count ; i++){

				oneSched = (ArrayList)sched[i];

				scheds[i] = new Schedule();
				scheds[i].testId = int.Parse( oneSched[0].ToString()); 
				scheds[i].runtime = oneSched[1].ToString(); 
				scheds[i].enabled = int.Parse(oneSched[2].ToString()); 
				scheds[i].SetDataCmd(comm);
			}
			return scheds;
		}
		/// <summary>
		/// Returns null unless exactly one row has this id. An int argument binds to Get(int)
		/// below, which is a project lookup, so Get(5) lists project 5's schedules while Get(5L)
		/// fetches schedule 5.
		/// </summary>
		public Schedule Get(long schId)
		{
			Schedule sched = null;
			ds = comm.SelectDataSet(ds, false, new String[]{"SCHEDULEID","TESTID","RUNTIME","ENABLED","PROJECTID","USERID"},
				new String[]{"SCHEDULE"}, new String[]{" SCHEDULEID =  "},
				new String[]{schId+""},new String[0],"SCHEDULE", true, true);

			if( ds.SCHEDULE.Rows.Count == 1)
			{
				sched = new Schedule( ds.SCHEDULE[0].TESTID , ds.SCHEDULE[0].RUNTIME ,
					ds.SCHEDULE[0].ENABLED ,  ds.SCHEDULE[0].PROJECTID , ds.SCHEDULE[0].USERID );
				sched.scheduleId = ds.SCHEDULE[0].SCHEDULEID;
				sched.SetDataCmd(comm);
			}
			return sched;
		}
		public Schedule[] Get(int projId)
		{
			Schedule[] scheds = null;
			ds = comm.SelectDataSet(ds, false, new String[]{"SCHEDULEID","TESTID","RUNTIME","ENABLED","PROJECTID","USERID"},
				new String[]{"SCHEDULE"},  new String[]{" PROJECTID =  "},
				new String[]{projId+""},new String[0],"SCHEDULE", true, true);
			scheds = new Schedule[ ds.SCHEDULE.Rows.Count];
			for(int i=0; i < scheds.Length; i++)
			{
				scheds[i] = new Schedule(ds.SCHEDULE[i].TESTID,ds.SCHEDULE[i].RUNTIME,
					ds.SCHEDULE[i].ENABLED,ds.SCHEDULE[i].PROJECTID,
					ds.SCHEDULE[i].USERID );
				scheds[i].scheduleId = ds.SCHEDULE[i].SCHEDULEID;
				scheds[i].SetDataCmd(comm);
			}
			return scheds;
		}
		/// <summary>
		/// A schedule with the same test, project and runtime blocks the add and gives -1. runtime
		/// must be text that DateTime.Parse accepts, because it is parsed to register the test.
		/// </summary>
		public int Add(string dbName,string systemUser, string systemPassword, string machineName)
		{
			if (comm.SelectDataSet(ds, false, new String[]{"*"}, new String[]{"SCHEDULE"}, 
				new String[]{"TESTID = ", " AND PROJECTID = ", " AND RUNTIME = "},
				new String[]{testId + "", projectId + "", runtime + ""}, 
				new String[0], "SCHEDULE", true, true).SCHEDULE.Rows.Count == 0) {
				ds.SCHEDULE.AddSCHEDULERow (0, testId, runtime, enabled, 
					projectId, userId);

				scheduleId = (int)comm.Insert (ds, "SCHEDULE", 
					new String[]{"SCHEDULEID", "TESTID", "RUNTIME", "ENABLED", 
						"PROJECTID", "USERID"}, 
					new String[]{"0", ""+testId, runtime, ""+enabled, ""+projectId, ""+userId}, null);
			
				Test t = new Test();
				t.SetDataCmd(comm);
				t = t.Get(testId);
				// The row is stored before the test is registered. If registering throws, the row
				// stays in the table; so it does when Schedule refuses the test, and Add then returns -1.
				if (!t.Schedule(UserId, dbName, systemUser, systemPassword, machineName, DateTime.Parse(runtime), false)) return -1;
				return scheduleId;
			}
			return -1;
		}
		/// <summary>
		/// Removes the row named by this object's scheduleId, looked up among rows of its
		/// projectId. The test is unscheduled only when the delete touches at least one row.
		/// </summary>
		public bool Delete( int sId )
		{
			ds = comm.SelectDataSet( ds, true, new String[]{"*"}, new String[]{"SCHEDULE"}, 
				new String[]{" PROJECTID = "}, new String[]{projectId + ""}, 
				new String[0], "SCHEDULE", true, true);
			ds.SCHEDULE.FindBySCHEDULEID(scheduleId).Delete();

			if(comm.Delete(ds,"SCHEDULE",new String[]{"SCHEDULEID   =  "}, new String[]{scheduleId+""}, true, true)> 0)
			{
				Test t = new Test();
				t.SetDataCmd(comm);
				t = t.Get(testId);
				t.Unschedule();
				return true;
			}
			return false;
		}
		/// <summary>
		/// Row lookup uses this.projectId, the stored project, because the parameter of the same
		/// name holds the new one. The new values go to the row but not to this object's fields.
		/// </summary>
		public bool Update( int tId, string time, int enable, int projectId, int userId,string dbName, string systemUser, 
		                    string systemPassword, string machineName)
		{
			ds = comm.SelectDataSet( ds, true, new String[]{"*"}, new String[]{"SCHEDULE"}, 
				new String[]{" PROJECTID = "}, new String[]{this.projectId+""}, 
				new String[0], "SCHEDULE", true, true);
			DataRow dr = ds.SCHEDULE.FindBySCHEDULEID(scheduleId);
			dr.BeginEdit();
			dr["TESTID"]= tId;
			dr["RUNTIME"] = time;
			dr["ENABLED"] = enable;
			dr["USERID"] = userId;
			dr["PROJECTID"] = projectId;
			dr.EndEdit();

			if(comm.Update(ds, "SCHEDULE", 
				new String[]{"TESTID","RUNTIME","ENABLED"},
				new String[]{testId.ToString() , runtime, enabled+""},
				new String[]{"SCHEDULEID  =  "}, 
				new String[]{scheduleId+""}, true, true) == 1 )
			{
				Test t = new Test();
				t.SetDataCmd(comm);
				t = t.Get(tId);
				// When the schedule moves to another test, the old test (still in testId) is
				// unscheduled before the new one is scheduled. The result of Schedule does not
				// change the true return.
				if (tId != testId) t.Get(testId).Unschedule();
				t.Schedule(userId, dbName, systemUser, systemPassword, machineName, DateTime.Parse(time), false);
				return true;
			}
			return false;
		}
		public override string ToString()
		{
			return runtime;
		}
		public int ScheduleId { get{ return scheduleId; } set{ scheduleId = value;}}
		public int TestId { get{ return testId; } set{ testId = value;}}
		public string Runtime { get{ return runtime; } set{ runtime = value;}}
		public int Enabled { get{ return enabled; } set{ enabled = value;}}
		public int ProjectId { get{ return projectId; } set{ projectId = value;}}
		public int UserId { get{ return userId; } set{ userId = value;}}
	}
}
