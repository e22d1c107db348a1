/*
 * Keeps one row of the SCHEDULE table, linking a test to a run time within a project, and mirrors
 * each change in the schedule of the Test it points to. Readers build new Schedule objects from
 * query rows and give each one the same comm through SetDataCmd, so the result can call Add,
 * Update or Delete in turn. Add and Update first write the row, then load the Test by id and call
 * its Schedule method with the parsed runtime. Delete removes the row and then calls Unschedule on
 * that Test. The shared QM dataset ds is refilled by each query and reused by the edit that
 * follows it.
 */
using System;
using System.Data;
using System.Collections;
using qm.db;

namespace qm
{   
	public class Schedule:DataItem
	{   private int scheduleId;
		private int testId;
		/// <summary>
		/// Run time as text. Add and Update pass it to DateTime.Parse, which throws FormatException
		/// for text it cannot parse.
		/// </summary>
		private string runtime;
		private int enabled;
        private int projectId;
        private int userId;
        /// <summary>
        /// Refilled by every query. Delete and Update look for their row in it, so they depend on
        /// the query they run just before.
        /// </summary>
        private QM ds = new QM();


		/// <summary>
		/// scheduleId and projectId also stay 0, by field default.
		/// </summary>
		public Schedule() { 
            testId = 0;
			runtime = "";
			enabled = 0;
            userId = 0;
        
        }

        /// <summary>
        /// The id argument is the test id, not the schedule id. scheduleId stays 0 until a reader
        /// or Add sets it.
        /// </summary>
        public Schedule(int id, string time, int enable,int proj,int usr) { 
            testId = id;
			runtime =time;
			enabled = enable;
            projectId = proj;
            userId = usr;  
        }

        
        /// <summary>
        /// Joins SCHEDULE to Test on TestId and copies only the test id, runtime and enabled
        /// columns, so scheduleId, projectId and userId stay 0 in each result. Each row Y is an
        /// ArrayList of the three columns in the order requested. The numbers are parsed from their
        /// string form, so a non-numeric value throws FormatException.
        /// </summary>
        public Schedule[] Get(){
            Schedule[] Schedules = null;

           ArrayList X = comm.SelectArrayList(new string[]{ "Test.TestId","Schedule.Runtime","Schedule.Enabled" },
               new string[]{ "Test","Schedule" },
               new string[]{ "Schedule.TestId = Test.TestId  " },new string[]{ });

           Schedules = new Schedule[X.Count];           
           for(int j=0; j < X.Count; j++) {
               ArrayList Y = (ArrayList) X[j];
               Schedules[j] = new Schedule();
               Schedules[j].testId = int.Parse(Y[0].ToString());
               Schedules[j].runtime = Y[1].ToString();    
               Schedules[j].enabled = int.Parse(Y[2].ToString());               

               Schedules[j].SetDataCmd(comm);
           }      
           return Schedules;
        }

        /// <summary>
        /// Returns null unless exactly one row matches. A call with an int argument binds to
        /// Get(int projId), so fetching by schedule id needs a long: Get((long)5) reads schedule 5,
        /// while Get(5) lists project 5.
        /// </summary>
        public Schedule Get(long schId) {
            Schedule tmpSch = null;
             ds = comm.SelectDataSet(ds,false,
                new string[]{ "SCHEDULEID", "TESTID", "RUNTIME", "ENABLED", "PROJECTID", "USERID" },
                new string[]{ "SCHEDULE" },
                new string[]{ " SCHEDULEID =  " },
                new string[]{ ""+schId},
                new string[]{  },"SCHEDULE",true,true);

            if(ds.SCHEDULE.Rows.Count ==1){
                tmpSch =  new Schedule(ds.SCHEDULE[0].TESTID,
                    ds.SCHEDULE[0].RUNTIME,ds.SCHEDULE[0].ENABLED, ds.SCHEDULE[0].PROJECTID, ds.SCHEDULE[0].USERID);
                tmpSch.scheduleId = ds.SCHEDULE[0].SCHEDULEID;
                tmpSch.SetDataCmd(comm);
            }
            return tmpSch;
        }


        /// <summary>
        /// Lists every schedule of the project in the order of the filled table. Returns an empty
        /// array, not null, when none match.
        /// </summary>
        public Schedule[] Get(int projId) { 
            Schedule[] T = null;
            
            ds = comm.SelectDataSet(ds,false,
                new string[]{ "SCHEDULEID", "TESTID", "RUNTIME", "ENABLED", "PROJECTID", "USERID" },
                new string[]{ "SCHEDULE" },
                new string[]{ " PROJECTID =  " },
                new string[]{ projId+"" },
                new string[]{  },"SCHEDULE",true,true);
            T = new Schedule[ds.SCHEDULE.Rows.Count];

            for(int j=0; j < T.Length; j++)
            {
                T[j]                  = new Schedule( ds.SCHEDULE[j].TESTID,
                    ds.SCHEDULE[j].RUNTIME,ds.SCHEDULE[j].ENABLED , ds.SCHEDULE[j].PROJECTID, ds.SCHEDULE[j].USERID);
                T[j].scheduleId  = ds.SCHEDULE[j].SCHEDULEID;
                T[j].SetDataCmd(comm);
            }
            return T;

        }


        /// <summary>
        /// Inserts only when no row has the same test, project and runtime. A duplicate returns -1
        /// and changes nothing. The new row goes into ds with 0 as a placeholder id, and the id
        /// that Insert returns is stored in scheduleId.
        /// </summary>
        public int Add(string dbName, string systemUser, string systemPassword, string machineName) {
            if(comm.SelectDataSet(ds,false,
                new string[]{ "*" },
                new string[]{ "SCHEDULE" },
                new string[]{ "TESTID = ", " AND PROJECTID = ", " AND RUNTIME = " },
                new string[]{ testId+"", projectId+"", runtime+""},
                new string[]{  },
                "SCHEDULE",true,true).SCHEDULE.Rows.Count == 0)
            {  
                ds.SCHEDULE.AddSCHEDULERow(0,testId,runtime,enabled, projectId, userId);
                scheduleId =  (int) comm.Insert(ds,"SCHEDULE",
                    new string[]{ "SCHEDULEID", "TESTID", "RUNTIME", "ENABLED" , "PROJECTID", "USERID" },
                    new string[]{ "0",testId.ToString(),
                                     runtime,enabled.ToString(), projectId.ToString(), userId.ToString() },null);
                //Gets test object with give testId,
                Test tmpTest = new Test();
                // SetDataCmd must come before Get so the lookup has comm. Get then replaces
                // tmpTest.
                tmpTest.SetDataCmd(comm);
                tmpTest = tmpTest.Get(testId);
                //schedules Test
                tmpTest.Schedule(UserId,dbName, systemUser, systemPassword, machineName,
                    DateTime.Parse(runtime), false);
                return scheduleId;
            }
            else
                return -1;
        }
        
        /// <summary>
        /// Works from this instance's scheduleId, projectId and testId. The row is searched for
        /// among the rows loaded for projectId, so those fields must match a stored schedule, as
        /// they do on objects from Get(long) or Get(int).
        /// </summary>
        public bool Delete(int sId) //delete 
        {
            ds = comm.SelectDataSet(ds,true,
                new string[]{ "*" },
                new string[]{ "SCHEDULE" },
                new string[]{ " PROJECTID = "},
                new string[]{ projectId+"" },
                new string[]{  },
                "SCHEDULE",true,true);
            // Marks the row deleted in ds before comm.Delete runs. The Test is unscheduled only
            // when Delete reports at least one row.
            ds.SCHEDULE.FindBySCHEDULEID(scheduleId).Delete();
            if(comm.Delete(ds,"SCHEDULE", 
                new string[]{ "SCHEDULEID   =  "},
                new string[]{ scheduleId+""},true,true)> 0)
            {   //get all executions and delete them
                Test tmpTest = new Test();
                tmpTest.SetDataCmd(comm);
                tmpTest = tmpTest.Get(testId);
                tmpTest.Unschedule();
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// The row is found by the stored projectId and scheduleId, and the new values come from
        /// the parameters. The projectId and userId parameters shadow the fields, hence
        /// this.projectId in the query. Returns true only when exactly one row is updated, and only
        /// then reschedules the Test given by tId.
        /// </summary>
        public bool Update(int tId, string time, int enable, int projectId, int userId, string dbName, string systemUser, string systemPassword, string machineName)
        {   
            ds = comm.SelectDataSet(ds,true,
                new string[]{ "*" },
                new string[]{ "SCHEDULE" },
                new string[]{ " PROJECTID = "},
                new string[]{ this.projectId+"" },
                new string[]{  },
                "SCHEDULE",true,true);
            DataRow dr  = ds.SCHEDULE.FindBySCHEDULEID(scheduleId);
            dr.BeginEdit();
			dr["TESTID"]    = tId;
			dr["RUNTIME"]   = time;
			dr["ENABLED"]   = enable;
            dr["USERID"]    = userId;
            dr["PROJECTID"] = projectId;
            dr.EndEdit();
            // Names TESTID, RUNTIME and ENABLED with their new values, keyed by scheduleId.
            if(comm.Update(ds,"SCHEDULE" ,
                new string[]{ "TESTID","RUNTIME", "ENABLED"},
                new string[]{ tId.ToString(), time,enable.ToString()},
                new string[]{ "SCHEDULEID  =  " },
                new string[]{ scheduleId+"" },true,true ) == 1)
            {

                //Gets test object with give testId,
                Test tmpTest = new Test();
                tmpTest.SetDataCmd(comm);
                tmpTest = tmpTest.Get(tId);
                //schedules Test
                tmpTest.Schedule(userId,dbName, systemUser, systemPassword, machineName, 
                    DateTime.Parse(time), false);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns the raw runtime string with no formatting.
        /// </summary>
        public override string ToString() {
            return runtime;
        }

	
	public int ScheduleId{
		get{ return scheduleId;}
		set{scheduleId = value;}
	}

	public int TestId{
		get{ return testId;}
		set{testId = value;}
	}

	
	 public string Runtime{
		get{ return runtime;}
		set{runtime = value;}
	}

	 public int Enabled{
		get{ return enabled;}
		set{enabled = value;}
	}
        public int ProjectId{
		get{ return projectId;}
		set{ projectId = value;}
	}
        public int UserId{
		get{ return userId;}
		set{ userId = value;}
	}
	}
}
