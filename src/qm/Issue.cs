/*
 * Reads, creates, updates and retires rows of the ISSUE table. It moves them between Issue objects
 * and the database through the comm object that DataItem supplies, and it also builds string rows
 * and per-category counts. The query methods load ISSUE, sometimes joined to lookup tables, into
 * ds and copy each row into a new Issue. Most of them hand that object the same comm through
 * SetDataCmd, so the copy can later call Add, Update or Delete on itself. Those three work from
 * the instance's own fields; Update and both Delete methods reload the project's active rows and
 * find the row by issueId, so proj and issueId must be set first. Add and Update also write an
 * IssueLog entry, and Delete(int) removes the log entries after it removes the row.
 */
using System;
using System.Collections;
using System.Data;

namespace qm {

	/// <summary>
	/// Entity class encapsulating one row of the ISSUE table. 
	/// </summary>
	public class Issue : DataItem {
		/// <summary>
		/// Column values of one ISSUE row. The int fields hold ids that Get() joins to lookup
		/// tables, such as ReporterId to btuser.UserId and StatusId to Status.StatusId.
		/// </summary>
		private int issueId, issueType;
		private string customizedName, issueTitle, issueDesc, stepsToRep;
		private int reporter, assignedTo;
		private string configDesc;
		private int statusId, priority, severity, referenceIssue;
		private int build, release, proj, frequency;
		private int assignedBy, moduleId, issueStatus;
		private string lockedBy,version;
		private int platformId;

		/// <summary>
		/// Most methods reuse this object and assign the result of comm.SelectDataSet back to it,
		/// so its ISSUE table holds whatever the most recent query loaded.
		/// </summary>
		private QM ds = new QM();

		/// <summary>
		/// Constructor initializes the object
		/// </summary>
		public Issue() {
			// An issueId of 0 means the object has not been stored yet; Add replaces it with the
			// value the insert returns. platformId is not assigned here and keeps the int default
			// of 0.
			issueId=0;
			issueType=0;
			customizedName="";
			issueTitle="";
			issueDesc="";
			stepsToRep="";
			reporter=0;
			assignedTo=0;
			configDesc="";
			statusId=0;
			priority=0;
			severity=0;
			referenceIssue=0;
			build=0;
			release=0;
			proj=0;
			frequency=0;
			assignedBy=0;
			lockedBy="";
			version="";			
			moduleId=0;
			issueStatus=0;
		}
		
		/// <summary>
		/// Constructor initializes the object with the given values
		/// </summary>
		public Issue(int type,string name,string title,string desc,string steps,int rep,int assignTo,string confDesc,
				int st,int pr,int svr,int refIssue,int bld,int rel,int prj,int fiss,int assignBy,string lockBy,
				string ver,int plat,int mod,int issSt){
			// The constructor always leaves issueId at 0, so readers set it after construction.
			// Argument order follows the ISSUE columns except that ver comes before plat, matching
			// how callers pass VERSION and then PLATFORMID.
			issueId=0;
			issueType=type;
			customizedName=name;
			issueTitle=title;
			issueDesc=desc;
			stepsToRep=steps;
			reporter=rep;
			assignedTo=assignTo;
			configDesc=confDesc;
			statusId=st;
			priority=pr;
			severity=svr;
			referenceIssue=refIssue;
			build=bld;
			release=rel;
			proj=prj;
			frequency=fiss;
			assignedBy=assignBy;
			lockedBy=lockBy;
			platformId=plat;
			version=ver;
			moduleId =mod;
			issueStatus = issSt;
			
		}

		/// <summary>
		/// Returns all Issue objects in the Issue table
		/// </summary>
		public Issue [] Get() {
			
			Issue[] issues =new Issue[1];
			// The second array lists the tables and the third links ISSUE to each lookup table by
			// id, so an issue lacking a matching lookup row does not appear in the result.
			ArrayList list = comm.SelectArrayList(
				new string[] {"ISSUE.ISSUEID","ISSUE.ISSUETYPEID","ISSUE.CUSTOMIZEDNAME","ISSUE.ISSUETITLE","ISSUE.ISSUEDESC","ISSUE.STEPSTOREP","ISSUE.REPORTERID","ISSUE.ASSIGNEDTOID","ISSUE.CONFIGDESC","ISSUE.STATUSID","ISSUE.PRIORITYID","ISSUE.SEVERITYID",
				"ISSUE.REFERENCEISSUEID","ISSUE.BUILDID","ISSUE.RELEASEID","ISSUE.PROJID","ISSUE.FREQUENCYID","ISSUE.ASSIGNEDBYID","ISSUE.LOCKEDBY","ISSUE.VERSION","ISSUE.PLATFORMID","ISSUE.MODULEID","ISSUE.ISSUESTATUS"},
				new string[] {"ISSUE","ISSUETYPE","BTUSER","STATUS","SEVERITY","BUILD","RELEASE","PROJECT","FREQUENCY  "},
				new string[] {"IssueType.IssueTypeId = Issue.IssueTypeId"," AND Issue.ReporterId = btuser.UserId"," AND Issue.StatusId = Status.StatusId",
				" AND Issue.SeverityId = Severity.SeverityId"," AND Issue.BuildId = Build.BuildId"," AND Issue.ReleaseId = Release.ReleaseId",
				" AND Issue.ProjId = Project.ProjId", " AND Frequency.FrequencyId = Issue.FrequencyId  "}, 
				new string[] {});
			
			// Each element of list is itself an ArrayList whose positions follow the column array
			// above, for example position 0 is ISSUEID and position 6 is REPORTERID.
			issues=new Issue[list.Count];

			for (int i=0;i<list.Count;i++){
				ArrayList subList = (ArrayList) list[i];
				issues[i]=new Issue();
				issues[i].issueId=int.Parse(subList[0].ToString());
				issues[i].issueType=int.Parse(subList[1].ToString());
				issues[i].customizedName=subList[2].ToString();
				issues[i].issueTitle=subList[3].ToString();
				issues[i].issueDesc=subList[4].ToString();
				issues[i].stepsToRep=subList[5].ToString();
				issues[i].reporter=int.Parse(subList[6].ToString());
				issues[i].assignedTo=int.Parse(subList[7].ToString());
				issues[i].configDesc=subList[8].ToString();
				issues[i].statusId=int.Parse(subList[9].ToString());
				issues[i].priority=int.Parse(subList[10].ToString());
				issues[i].severity=int.Parse(subList[11].ToString());
				issues[i].referenceIssue=int.Parse(subList[12].ToString());
				issues[i].build=int.Parse(subList[13].ToString());
				issues[i].release=int.Parse(subList[14].ToString());
				issues[i].proj=int.Parse(subList[15].ToString());
				issues[i].frequency=int.Parse(subList[16].ToString());
				issues[i].assignedBy=int.Parse(subList[17].ToString());
				issues[i].lockedBy=subList[18].ToString();
				// Each returned Issue gets this instance's comm, so it can run its own Update or
				// Delete later without further setup.
				issues[i].SetDataCmd(comm);
			}

			return issues;
		}
		
		/// <summary>
		/// Returns the active Issue objects filtered on project id
		/// </summary>
		public Issue[] Get(int projId) {
			Issue[] issues=null;
			// Each text in the condition array is paired with the value at the same index. This
			// reads as PROJID = projId AND ACTIVE = 1 AND ISSUEID <> -1, so rows stored with id -1
			// are never returned.
			ds=comm.SelectDataSet(ds,false,new string[] {"ISSUEID","ISSUETYPEID","CUSTOMIZEDNAME","ISSUETITLE","ISSUEDESC","STEPSTOREP","REPORTERID","ASSIGNEDTOID","CONFIGDESC","STATUSID",
									"PRIORITYID","SEVERITYID","REFERENCEISSUEID","BUILDID","RELEASEID","PROJID","FREQUENCYID","ASSIGNEDBYID",
									"LOCKEDBY","VERSION","PLATFORMID","MODULEID","ISSUESTATUS"},
									new string[] {"ISSUE"},
									new string[] {" PROJID =  "," AND ACTIVE =  ", " AND ISSUEID <> "},
									new string[] {projId.ToString(),"1","-1"},
									new string[] {},"ISSUE",true,true);
			
			// The row count sizes the array, so a project with no active issues gives an empty
			// array rather than null.
			issues=new Issue[ds.ISSUE.Rows.Count];

			for(int i=0;i<issues.Length;i++) {
				issues[i]=new Issue(ds.ISSUE[i].ISSUETYPEID,ds.ISSUE[i].CUSTOMIZEDNAME,ds.ISSUE[i].ISSUETITLE,
									ds.ISSUE[i].ISSUEDESC,ds.ISSUE[i].STEPSTOREP,ds.ISSUE[i].REPORTERID,
									ds.ISSUE[i].ASSIGNEDTOID,ds.ISSUE[i].CONFIGDESC,ds.ISSUE[i].STATUSID,
									ds.ISSUE[i].PRIORITYID,ds.ISSUE[i].SEVERITYID,ds.ISSUE[i].REFERENCEISSUEID,
									ds.ISSUE[i].BUILDID,ds.ISSUE[i].RELEASEID,ds.ISSUE[i].PROJID,
									ds.ISSUE[i].FREQUENCYID,ds.ISSUE[i].ASSIGNEDBYID,ds.ISSUE[i].LOCKEDBY,
									ds.ISSUE[i].VERSION,ds.ISSUE[i].PLATFORMID,
									ds.ISSUE[i].MODULEID,ds.ISSUE[i].ISSUESTATUS);
				issues[i].SetDataCmd(comm);						 				 
				// Set last because the constructor always resets issueId to 0.
				issues[i].issueId=ds.ISSUE[i].ISSUEID;
			}
			return issues;
		}
		/// <summary>
		/// Returns an Issue object corresponding to the issId passed
		/// </summary>
		public Issue Get(long issId){
			Issue issue=null;
			ds=comm.SelectDataSet(ds,false,new string[] {"ISSUEID","ISSUETYPEID","CUSTOMIZEDNAME","ISSUETITLE","ISSUEDESC","STEPSTOREP","REPORTERID","ASSIGNEDTOID","CONFIGDESC","STATUSID",
								"PRIORITYID","SEVERITYID","REFERENCEISSUEID","BUILDID","RELEASEID","PROJID","FREQUENCYID","ASSIGNEDBYID",
								"LOCKEDBY","VERSION","PLATFORMID","MODULEID","ISSUESTATUS"},new string[] {"ISSUE"},
								new string[] {" ISSUEID  =   "},new string[] {issId.ToString()},new string[] {},
								"ISSUE",true,true);

			// Only an exact single match builds an object. An unknown id (0 rows) returns null.
			if(ds.ISSUE.Rows.Count==1) {
				issue=new Issue(ds.ISSUE[0].ISSUETYPEID,ds.ISSUE[0].CUSTOMIZEDNAME,ds.ISSUE[0].ISSUETITLE,
								ds.ISSUE[0].ISSUEDESC,ds.ISSUE[0].STEPSTOREP,ds.ISSUE[0].REPORTERID,
								ds.ISSUE[0].ASSIGNEDTOID,ds.ISSUE[0].CONFIGDESC,ds.ISSUE[0].STATUSID,
								ds.ISSUE[0].PRIORITYID,ds.ISSUE[0].SEVERITYID,ds.ISSUE[0].REFERENCEISSUEID,
								ds.ISSUE[0].BUILDID,ds.ISSUE[0].RELEASEID,ds.ISSUE[0].PROJID,
								ds.ISSUE[0].FREQUENCYID,ds.ISSUE[0].ASSIGNEDBYID,ds.ISSUE[0].LOCKEDBY,
								ds.ISSUE[0].VERSION,ds.ISSUE[0].PLATFORMID,
								ds.ISSUE[0].MODULEID,ds.ISSUE[0].ISSUESTATUS);
				issue.SetDataCmd(comm);						 
				
				issue.issueId=ds.ISSUE[0].ISSUEID;
			}
			return issue;
		}
		/// <summary>
		/// Returns an Issue object filtered on sCondition
		/// </summary>
		public Issue[] GetFromCondition(int projectId, string sCondition) {
			Issue[] issues=null;
			// With an empty or null sCondition the filter is just PROJID = projectId AND ACTIVE =
			// 1. With sCondition "STATUSID = 2" and projectId 7 it becomes STATUSID = 2 AND PROJID
			// = 7 AND ACTIVE = 1. sCondition goes into the query text as it is, so it must be
			// valid SQL over ISSUE's columns.
			string condition = " PROJID = ";
			if ((sCondition != null) && (sCondition.Length > 0)) {
				condition = sCondition + " AND PROJID = ";
			}
			ds=comm.SelectDataSet(ds,false,new string[] {"ISSUEID","ISSUETYPEID","CUSTOMIZEDNAME","ISSUETITLE","ISSUEDESC","STEPSTOREP","REPORTERID","ASSIGNEDTOID","CONFIGDESC","STATUSID",
									"PRIORITYID","SEVERITYID","REFERENCEISSUEID","BUILDID","RELEASEID","PROJID","FREQUENCYID","ASSIGNEDBYID",
									"LOCKEDBY","VERSION","PLATFORMID","MODULEID","ISSUESTATUS"},
									new string[] {"ISSUE"},
									new string[] {condition, " AND ACTIVE =  "},
									new string[] {System.Convert.ToString(projectId),"1"},
									new string[] {},"ISSUE",true,true);
			
			// The row count sizes the array, so no matches give an empty array.
			issues=new Issue[ds.ISSUE.Rows.Count];

			for(int i=0;i<issues.Length;i++) {
				issues[i]=new Issue(ds.ISSUE[i].ISSUETYPEID,ds.ISSUE[i].CUSTOMIZEDNAME,ds.ISSUE[i].ISSUETITLE,
									ds.ISSUE[i].ISSUEDESC,ds.ISSUE[i].STEPSTOREP,ds.ISSUE[i].REPORTERID,
									ds.ISSUE[i].ASSIGNEDTOID,ds.ISSUE[i].CONFIGDESC,ds.ISSUE[i].STATUSID,
									ds.ISSUE[i].PRIORITYID,ds.ISSUE[i].SEVERITYID,ds.ISSUE[i].REFERENCEISSUEID,
									ds.ISSUE[i].BUILDID,ds.ISSUE[i].RELEASEID,ds.ISSUE[i].PROJID,
									ds.ISSUE[i].FREQUENCYID,ds.ISSUE[i].ASSIGNEDBYID,ds.ISSUE[i].LOCKEDBY,
									ds.ISSUE[i].VERSION,ds.ISSUE[i].PLATFORMID,
									ds.ISSUE[i].MODULEID,ds.ISSUE[i].ISSUESTATUS);
				issues[i].issueId=ds.ISSUE[i].ISSUEID;
				issues[i].SetDataCmd(comm);			 
			}
			return issues;
		}

		/// <summary>
		/// Counts the active issues of one project per value of a lookup category. Each category
		/// name goes into categories and its count into counts, at the same index, one pair per
		/// group the query returns.
		/// </summary>
		public void GetCategoryCount(int projectId, string sCondition, string categoryObject, 
									System.Collections.ArrayList categories, System.Collections.ArrayList counts) {
			// [table] is a placeholder filled below according to categoryObject. The template
			// expects the lookup table to have <table>name, <table>id and active columns, and
			// ISSUE to have a <table>id column.
			string query = "select [table].[table]name, count(*) from issue, [table] where ";
			query += " issue.[table]id = [table].[table]id and [table].active = 1 and issue.active = 1 and issue.projid = " + Convert.ToString(projectId);
			// sCondition is appended right after the project filter, so a non-empty value must
			// begin with a connector such as " and ".
			query += sCondition;
			query += " group by [table].[table]name ";
			// categoryObject must match one of these texts exactly, since Equals is
			// case-sensitive. For "Severity" and projectId 3 the result is: select
			// severity.severityname, count(*) from issue, severity where issue.severityid =
			// severity.severityid and severity.active = 1 and issue.active = 1 and issue.projid =
			// 3 group by severity.severityname.
			if (categoryObject.Equals("IssueTypes")) {
				query = query.Replace("[table]", "issuetype");
			} else if (categoryObject.Equals("Modules")) {
				// The specific placeholders [table]name and [table]id are replaced before the bare
				// [table]. Replacing [table] first would produce modulesname and modulesid instead
				// of modulename and moduleid.
				query = query.Replace("[table]name", "modulename");
				query = query.Replace("[table]id", "moduleid");
				query = query.Replace("[table]", "modules");
			} else if (categoryObject.Equals("Releases")) {
				query = query.Replace("[table]", "release");
			} else if (categoryObject.Equals("Builds")) {
				query = query.Replace("[table]", "build");
			} else if (categoryObject.Equals("Severity")) {
				query = query.Replace("[table]", "severity");
			} else if (categoryObject.Equals("Frequency")) {
				query = query.Replace("[table]", "frequency");
			} else if (categoryObject.Equals("Status")) {
				query = query.Replace("[table]", "status");
			} else if (categoryObject.Equals("Priority")) {
				// Priority uses priorityname and priorityid on a table named btpriority, so the
				// same specific-first order applies here.
				query = query.Replace("[table]name", "priorityname");
				query = query.Replace("[table]id", "priorityid");
				query = query.Replace("[table]", "btpriority");
			} else if (categoryObject.Equals("Reporter")) {
				// The ISSUE side is replaced first so it becomes reporterid; only the btuser
				// side's [table]id then turns into userid. In the other order both would become
				// userid.
				query = query.Replace("issue.[table]id", "issue.reporterid");
				query = query.Replace("[table]name", "uname");
				query = query.Replace("[table]id", "userid");
				query = query.Replace("[table]", "btuser");
			} else if (categoryObject.Equals("AssignedTo")) {
				// Same steps as for Reporter, but the ISSUE side joins through assignedtoid, so
				// issues are grouped by the user they are assigned to.
				query = query.Replace("issue.[table]id", "issue.assignedtoid");
				query = query.Replace("[table]name", "uname");
				query = query.Replace("[table]id", "userid");
				query = query.Replace("[table]", "btuser");
			}
			// Column 0 is the category name and column 1 the count.
			DataTable dataTable = comm.SelectRawDataTable(query);
			for (int i = 0; i < dataTable.Rows.Count; i++) {
				string name = (string) dataTable.Rows[i][0];
				// The direct cast requires the provider to return count(*) boxed as a long; any
				// other numeric type throws InvalidCastException.
				long count = (long) dataTable.Rows[i][1];
				categories.Add(name);
				counts.Add(count);
			}
		}

		/// <summary>
		/// For each date, counts the project's issues whose log entry with the highest issuelogid
		/// up to that day's end also matches sCondition. One int is appended to counts per date, in
		/// the order of dates.
		/// </summary>
		public void GetHistory(int projectId, string sCondition, System.Collections.ArrayList dates, System.Collections.ArrayList counts) {
			string query =	"select count(*) from issuelog where [condition] projid = " + Convert.ToString(projectId);
			query += " and issuelogid in (select max(issuelogid) from issuelog where timest <= [date] group by issueid)";
			// sCondition is placed before projid, and the code itself adds the trailing " and ",
			// so the value must not end with a connector. A null sCondition throws on Length.
			if (sCondition.Length > 0) {
				query = query.Replace("[condition]", sCondition + " and ");
			} else {
				query = query.Replace("[condition]", string.Empty);
			}
			for (int i = 0; i < dates.Count; i++) {
				//For a date of 08 Aug 2005, till 08 Aug 2005 23:59:59
				string query1 = query;
				// Every element of dates must be a boxed DateTime, or the cast throws.
				DateTime date1 = (DateTime) dates[i];
				// Adding 23:59:59 to a midnight value covers the whole day. A value that already
				// carries a time of day is pushed 23:59:59 later, possibly into the next day.
				date1 = date1.AddHours(23);
				date1 = date1.AddMinutes(59);
				date1 = date1.AddSeconds(59);
				// Replace returns a new string, so query keeps its [date] placeholder for the next
				// pass. The bound compared with issuelog.timest is the number
				// VrUtils.GetTimeSeconds gives for that moment.
				query1 = query1.Replace("[date]", Convert.ToString(VrUtils.GetTimeSeconds(date1)));
				DataTable dataTable = comm.SelectRawDataTable(query1);
				// count(*) without grouping yields exactly one row, so Rows[0] exists even when
				// the count is 0. Convert.ToInt32 accepts whatever numeric type the provider
				// returns.
				int count = Convert.ToInt32(dataTable.Rows[0][0]);
				counts.Add(count);
			}
		}

		/// <summary>
		/// Builds the same per-category query as GetCategoryCount, with the same placeholder rules
		/// and replacement order. Category names go into textDates and counts into counts at
		/// matching indexes.
		/// </summary>
		public void GetHistory(int projectId, string sCondition, string categoryObject, 
			System.Collections.ArrayList dates, System.Collections.ArrayList textDates, System.Collections.ArrayList counts) {
			string query = "select [table].[table]name, count(*) from issue, [table] where ";
			query += " issue.[table]id = [table].[table]id and [table].active = 1 and issue.active = 1 and issue.projid = " + Convert.ToString(projectId);
			query += sCondition;
			query += " group by [table].[table]name ";
			// Matching is exact and case-sensitive, as in GetCategoryCount.
			if (categoryObject.Equals("IssueTypes")) {
				query = query.Replace("[table]", "issuetype");
			} else if (categoryObject.Equals("Modules")) {
				query = query.Replace("[table]name", "modulename");
				query = query.Replace("[table]id", "moduleid");
				query = query.Replace("[table]", "modules");
			} else if (categoryObject.Equals("Releases")) {
				query = query.Replace("[table]", "release");
			} else if (categoryObject.Equals("Builds")) {
				query = query.Replace("[table]", "build");
			} else if (categoryObject.Equals("Severity")) {
				query = query.Replace("[table]", "severity");
			} else if (categoryObject.Equals("Frequency")) {
				query = query.Replace("[table]", "frequency");
			} else if (categoryObject.Equals("Status")) {
				query = query.Replace("[table]", "status");
			} else if (categoryObject.Equals("Priority")) {
				query = query.Replace("[table]name", "priorityname");
				query = query.Replace("[table]id", "priorityid");
				query = query.Replace("[table]", "btpriority");
			} else if (categoryObject.Equals("Reporter")) {
				// The ISSUE side is replaced before the generic [table]id so it keeps reporterid
				// while btuser's side becomes userid.
				query = query.Replace("issue.[table]id", "issue.reporterid");
				query = query.Replace("[table]name", "uname");
				query = query.Replace("[table]id", "userid");
				query = query.Replace("[table]", "btuser");
			} else if (categoryObject.Equals("AssignedTo")) {
				query = query.Replace("issue.[table]id", "issue.assignedtoid");
				query = query.Replace("[table]name", "uname");
				query = query.Replace("[table]id", "userid");
				query = query.Replace("[table]", "btuser");
			}
			DataTable dataTable = comm.SelectRawDataTable(query);
			for (int i = 0; i < dataTable.Rows.Count; i++) {
				string name = (string) dataTable.Rows[i][0];
				// Unlike GetCategoryCount, the count is converted with Convert.ToInt32, so counts
				// receives int values.
				int count = Convert.ToInt32(dataTable.Rows[i][1]);
				textDates.Add(name);
				counts.Add(count);
			}
		}

		
		/// <summary>
		/// Returns the Issue with the given id as a string array
		/// </summary>
		public string[] Get(int objId, long projId) {
			// Returns the issue as text, with lookup ids replaced by names where a join is listed.
			// BTUSER is aliased USER1 to supply the reporter's name, while ASSIGNEDTOID and
			// ASSIGNEDBYID stay as ids.
			string [] issue = null;
			ds=comm.SelectDataSet(ds,false,
				new string[] {"ISSUEID","ISSUETYPE.ISSUETYPENAME","CUSTOMIZEDNAME","ISSUETITLE","ISSUEDESC","STEPSTOREP",
				 "USER1.UNAME","ASSIGNEDTOID","CONFIGDESC","STATUS.STATUSNAME","BTPRIORITY.PRIORITYNAME","SEVERITY.SEVERITYNAME",
				"REFERENCEISSUEID","BUILD.BUILDNAME","RELEASE.RELEASENAME","PROJECT.PROJNAME","FREQUENCY.FREQUENCYNAME",
				"ASSIGNEDBYID","LOCKEDBY","VERSION","PLATFORM.PLATFORMNAME","MODULES.MODULENAME","ISSUESTATUS"},
				new string[] {"ISSUE","ISSUETYPE","BTUSER AS USER1","STATUS",
				"BTPRIORITY","SEVERITY","BUILD","RELEASE","PROJECT","FREQUENCY","PLATFORM","MODULES"},
				new string[] {" ISSUEID  =   "},new string[] {objId.ToString()},
				new string[] {" AND ISSUE.ISSUETYPEID = ISSUETYPE.ISSUETYPEID"," AND ISSUE.REPORTERID = USER1.USERID ",
				" AND ISSUE.STATUSID = STATUS.STATUSID"," AND ISSUE.PRIORITYID = BTPRIORITY.PRIORITYID  "," AND ISSUE.SEVERITYID = SEVERITY.SEVERITYID ",
				" AND ISSUE.BUILDID = BUILD.BUILDID "," AND ISSUE.RELEASEID = RELEASE.RELEASEID ",
				" AND ISSUE.PROJID = PROJECT.PROJID "," AND ISSUE.FREQUENCYID = FREQUENCY.FREQUENCYID ",
				" AND ISSUE.PLATFORMID = PLATFORM.PLATFORMID "," AND ISSUE.MODULEID = MODULES.MODULEID "}, 
				"ALLISSUE",true,true);
				
				// The result table is named ALLISSUE and read by name. An issue lacking a matching
				// row in any joined table yields no row, so null is returned.
				if(ds.Tables["ALLISSUE"].Rows.Count ==1) {
					// 23 equals the number of columns in the select list above, and element i is
					// the text of column i in that order.
					issue = new string[23];
					for (int i=0;i<ds.Tables["ALLISSUE"].Columns.Count;i++) {
						issue[i]=ds.Tables["ALLISSUE"].Rows[0][i].ToString();
					}
				}
				return issue;

		}
		
		/// <summary>
		/// Returns Issue rows as string arrays depending on status
		/// </summary>
		public string[][] Get(string uId,int projectId,int type) {
			
			// type selects one of ten fixed queries, each loaded into a table named FILTERISSUES
			// of a fresh QM. Every row starts with issue id, customized name, priority name and
			// status name; all cases but 1 add a fifth column.
			string[][] limitedIssue = null;

			switch(type) {
				
				// Case 1 lists all active issues of the project with ISSUESTATUS 1, with no
				// workflow join.
				case 1:ds=comm.SelectDataSet(new QM(),false,
						   new string[] {"ISSUE.ISSUEID","ISSUE.CUSTOMIZEDNAME","BTPRIORITY.PRIORITYNAME","STATUS.STATUSNAME"},
						   new string[] {"ISSUE","STATUS","BTPRIORITY"},
						   new string[] {"ISSUE.ISSUESTATUS = "," AND ISSUE.PROJID = "," AND ISSUE.ACTIVE   = "},
						   new string[] {"1",projectId.ToString(),"1"},
						   new string[] {" AND ISSUE.STATUSID = STATUS.STATUSID"," AND ISSUE.PRIORITYID = BTPRIORITY.PRIORITYID"},
						   "FILTERISSUES",true,true);
				break;

				// TOP 1 is written into the first column text, so only the first row after
				// ordering is returned: the newest status-2 workflow entry assigned to uId. A null
				// uId is sent as an empty string.
				case 2:ds=comm.SelectDataSet(new QM(),false,
							new string[] {"TOP 1 ISSUE.ISSUEID","ISSUE.CUSTOMIZEDNAME","BTPRIORITY.PRIORITYNAME","STATUS.STATUSNAME","ISSUEWORKFLOW.ASSIGNEDTO"},
							new string[] {"ISSUE","STATUS","BTPRIORITY","ISSUEWORKFLOW"},
					   		new string[] {"ISSUE.ISSUESTATUS = "," AND ISSUEWORKFLOW.ISSUESTATUS = "," AND ISSUEWORKFLOW.ASSIGNEDTO = "," AND  ISSUE.PROJID = "," AND ISSUE.ACTIVE   = "},
							new string[] {"2","2",uId == null ? ""  : uId,projectId.ToString(),"1"},
							new string[] {" AND ISSUE.STATUSID = STATUS.STATUSID"," AND ISSUE.PRIORITYID = BTPRIORITY.PRIORITYID", 
							" AND ISSUEWORKFLOW.ISSUEID = ISSUE.ISSUEID"," AND ISSUEWORKFLOW.ISSUESTATUS = ISSUE.ISSUESTATUS ORDER BY ISSUEWORKFLOW.ID DESC "},
							"FILTERISSUES",true,true);
				
							break;

				// Cases 3, 4 and 5 differ only in the status value matched on both ISSUE and
				// ISSUEWORKFLOW. Each returns at most one row, the one with the highest workflow
				// ID, and adds its FILINGUSER.
				case 3:ds=comm.SelectDataSet(new QM(),false,
							 new string[] {" TOP 1 ISSUE.ISSUEID","ISSUE.CUSTOMIZEDNAME","BTPRIORITY.PRIORITYNAME","STATUS.STATUSNAME","ISSUEWORKFLOW.FILINGUSER"},
							 new string[] {"ISSUE","ISSUEWORKFLOW","BTPRIORITY","STATUS"},
							 new string[] {" ISSUE.ISSUESTATUS = "," AND ISSUEWORKFLOW.ISSUESTATUS = "," AND ISSUE.ACTIVE = "},
							 new string[] {"3","3","1"},
							 new string[] {" AND ISSUE.ISSUEID = ISSUEWORKFLOW.ISSUEID"," AND ISSUE.PRIORITYID = BTPRIORITY.PRIORITYID",
							 " AND ISSUE.STATUSID = STATUS.STATUSID  ORDER BY  ISSUEWORKFLOW.ID DESC"},
							 "FILTERISSUES",true,true);
				
							break;

				case 4:ds=comm.SelectDataSet(new QM(),false,
							new string[] {" TOP 1 ISSUE.ISSUEID","ISSUE.CUSTOMIZEDNAME","BTPRIORITY.PRIORITYNAME","STATUS.STATUSNAME","ISSUEWORKFLOW.FILINGUSER"},
							new string[] {"ISSUE","ISSUEWORKFLOW","BTPRIORITY","STATUS"},
							new string[] {" ISSUE.ISSUESTATUS = "," AND ISSUEWORKFLOW.ISSUESTATUS = "," AND ISSUE.ACTIVE = "},
							new string[] {"4","4","1"},
							new string[] {" AND ISSUE.ISSUEID = ISSUEWORKFLOW.ISSUEID"," AND ISSUE.PRIORITYID = BTPRIORITY.PRIORITYID",
							" AND ISSUE.STATUSID = STATUS.STATUSID ORDER BY  ISSUEWORKFLOW.ID DESC"},
							"FILTERISSUES",true,true);
		
							break;

				case 5:ds=comm.SelectDataSet(new QM(),false,
							new string[] {" TOP 1 ISSUE.ISSUEID","ISSUE.CUSTOMIZEDNAME","BTPRIORITY.PRIORITYNAME","STATUS.STATUSNAME","ISSUEWORKFLOW.FILINGUSER"},
							new string[] {"ISSUE","ISSUEWORKFLOW","BTPRIORITY","STATUS"},
							new string[] {" ISSUE.ISSUESTATUS = "," AND ISSUEWORKFLOW.ISSUESTATUS = "," AND ISSUE.ACTIVE = "},
							new string[] {"5","5","1"},
							new string[] {" AND ISSUE.ISSUEID = ISSUEWORKFLOW.ISSUEID"," AND ISSUE.PRIORITYID = BTPRIORITY.PRIORITYID",
							" AND ISSUE.STATUSID = STATUS.STATUSID ORDER BY  ISSUEWORKFLOW.ID DESC"},
							"FILTERISSUES",true,true);
								break;
				
				// Case 6 matches status-5 issues of the project whose USERID equals uId and adds
				// BTUSER.UNAME as the fifth column.
				case 6:ds=comm.SelectDataSet(new QM(),false,
				new string[] {"ISSUE.ISSUEID","ISSUE.CUSTOMIZEDNAME","BTPRIORITY.PRIORITYNAME","STATUS.STATUSNAME","BTUSER.UNAME"},
				new string[] {"ISSUE","STATUS","BTPRIORITY","BTUSER"},
				new string[] {"ISSUE.ISSUESTATUS = "," AND ISSUE.USERID = "," AND  ISSUE.PROJID = "," AND ISSUE.ACTIVE   = "},
				new string[] {"5",uId == null ? ""  : uId,projectId.ToString(),"1"},
				new string[] {" AND ISSUE.STATUSID = STATUS.STATUSID"," AND ISSUE.PRIORITYID = BTPRIORITY.PRIORITYID"},
				"FILTERISSUES",true,true);
								break;

				// Like case 2 without TOP 1 or the user filter. A status-2 issue comes back once
				// for each status-2 workflow entry it has, newest entry first.
				case 7:ds=comm.SelectDataSet(new QM(),false,
							new string[] {"ISSUE.ISSUEID","ISSUE.CUSTOMIZEDNAME","BTPRIORITY.PRIORITYNAME","STATUS.STATUSNAME","ISSUEWORKFLOW.ASSIGNEDTO"},
							new string[] {"ISSUE","STATUS","BTPRIORITY","ISSUEWORKFLOW"},
							new string[] {"ISSUE.ISSUESTATUS = "," AND ISSUEWORKFLOW.ISSUESTATUS = "," AND  ISSUE.PROJID = "," AND ISSUE.ACTIVE   = "},
							new string[] {"2","2",projectId.ToString(),"1"},
							new string[] {" AND ISSUE.STATUSID = STATUS.STATUSID"," AND ISSUE.PRIORITYID = BTPRIORITY.PRIORITYID",
							" AND ISSUE.ISSUEID = ISSUEWORKFLOW.ISSUEID ORDER BY ISSUEWORKFLOW.ID DESC"},
							"FILTERISSUES",true,true);
								break;

				// The subquery keeps only each issue's newest workflow entry. That entry must also
				// carry the given status and have FILINGUSER equal to uId, and TOP 1 then keeps a
				// single row. Cases 9 and 10 repeat this with statuses 4 and 5.
				case 8:ds=comm.SelectDataSet(new QM(),false,
							new string[] {" TOP 1 ISSUE.ISSUEID","ISSUE.CUSTOMIZEDNAME","BTPRIORITY.PRIORITYNAME","STATUS.STATUSNAME","ISSUEWORKFLOW.FILINGUSER"},
							new string[] {"ISSUE","ISSUEWORKFLOW","BTPRIORITY","STATUS"},
							new string[] {" ISSUE.ISSUESTATUS = "," AND ISSUEWORKFLOW.ISSUESTATUS = "," AND ISSUEWORKFLOW.FILINGUSER = "," AND ISSUE.ACTIVE = "},
							new string[] {"3","3",uId == null ? ""  : uId,"1"},
							new string[] {" AND ISSUE.ISSUEID = ISSUEWORKFLOW.ISSUEID",
							" AND ISSUE.PRIORITYID = BTPRIORITY.PRIORITYID"," AND ISSUE.STATUSID = STATUS.STATUSID" +
							"  AND ISSUEWORKFLOW.ID IN (SELECT TOP 1 ISSUEWORKFLOW.ID FROM ISSUEWORKFLOW WHERE ISSUEWORKFLOW.ISSUEID = ISSUE.ISSUEID ORDER BY ISSUEWORKFLOW.ID DESC)"},
							"FILTERISSUES",true,true);
										
										break;

				case 9:ds=comm.SelectDataSet(new QM(),false,
							new string[] {" TOP 1 ISSUE.ISSUEID","ISSUE.CUSTOMIZEDNAME","BTPRIORITY.PRIORITYNAME","STATUS.STATUSNAME","ISSUEWORKFLOW.FILINGUSER"},
							new string[] {"ISSUE","ISSUEWORKFLOW","BTPRIORITY","STATUS"},
							new string[] {" ISSUE.ISSUESTATUS = "," AND ISSUEWORKFLOW.ISSUESTATUS = "," AND ISSUEWORKFLOW.FILINGUSER = "," AND ISSUE.ACTIVE = "},
							new string[] {"4","4",uId == null ? ""  : uId,"1"},
							new string[] {" AND ISSUE.ISSUEID = ISSUEWORKFLOW.ISSUEID"," AND ISSUE.PRIORITYID = BTPRIORITY.PRIORITYID",
							" AND ISSUE.STATUSID = STATUS.STATUSID" +
							"  AND ISSUEWORKFLOW.ID IN (SELECT TOP 1 ISSUEWORKFLOW.ID FROM ISSUEWORKFLOW WHERE ISSUEWORKFLOW.ISSUEID = ISSUE.ISSUEID ORDER BY ISSUEWORKFLOW.ID DESC)"},
							"FILTERISSUES",true,true);
										break;

				case 10:ds=comm.SelectDataSet(new QM(),false,
							new string[] {" TOP 1 ISSUE.ISSUEID","ISSUE.CUSTOMIZEDNAME","BTPRIORITY.PRIORITYNAME","STATUS.STATUSNAME","ISSUEWORKFLOW.FILINGUSER"},
							new string[] {"ISSUE","ISSUEWORKFLOW","BTPRIORITY","STATUS"},
							new string[] {" ISSUE.ISSUESTATUS = "," AND ISSUEWORKFLOW.ISSUESTATUS = "," AND ISSUEWORKFLOW.FILINGUSER = "," AND ISSUE.ACTIVE = "},
							new string[] {"5","5",uId == null ? ""  : uId,"1"},
							new string[] {" AND ISSUE.ISSUEID = ISSUEWORKFLOW.ISSUEID"," AND ISSUE.PRIORITYID = BTPRIORITY.PRIORITYID",
							" AND ISSUE.STATUSID = STATUS.STATUSID" +
							" AND ISSUEWORKFLOW.ID IN (SELECT TOP 1 ISSUEWORKFLOW.ID FROM ISSUEWORKFLOW WHERE ISSUEWORKFLOW.ISSUEID = ISSUE.ISSUEID ORDER BY ISSUEWORKFLOW.ID DESC)"},
							"FILTERISSUES",true,true);
										break;

			}
		
			// With a type outside 1 to 10 no query runs and ds keeps its earlier contents.
			limitedIssue=new string[ds.Tables["FILTERISSUES"].Rows.Count][];
			for (int i=0; i<ds.Tables["FILTERISSUES"].Rows.Count;i++) {
				limitedIssue[i]=new string[ds.Tables["FILTERISSUES"].Columns.Count];
				for (int j=0;j<ds.Tables["FILTERISSUES"].Columns.Count;j++) {
					// ToString turns every value into text, so a DBNull column becomes an empty
					// string.
					limitedIssue[i][j] = ds.Tables["FILTERISSUES"].Rows[i][j].ToString();
				}
			}
			Console.WriteLine("Issue count " + limitedIssue.Length);
			return limitedIssue;
		}
		

		/// <summary>
		/// Returns an array of Issue objects that are in the Queue
		/// depending on project id 
		/// </summary>
		public Issue[] GetIssueInQueue(int projId) {
			// Selects active issues of the project whose ASSIGNEDTOID and ASSIGNEDBYID are both
			// -1.
			Issue[] issues=null;
			ds=comm.SelectDataSet(ds,false,new string[] {"ISSUEID","ISSUETYPEID","CUSTOMIZEDNAME","ISSUETITLE","ISSUEDESC","STEPSTOREP","REPORTERID","ASSIGNEDTOID","CONFIGDESC","STATUSID",
									"PRIORITYID","SEVERITYID","REFERENCEISSUEID","BUILDID","RELEASEID","PROJID","FREQUENCYID","ASSIGNEDBYID",
									"LOCKEDBY","VERSION","PLATFORMID","MODULEID","ISSUESTATUS"},
									new string[] {"ISSUE"},
									new string[] {" ASSIGNEDTOID = "," AND ASSIGNEDBYID = "," AND PROJID =  "," AND ACTIVE =  "},
									new string[] {"-1","-1",projId.ToString(),"1"},
									new string[] {},"ISSUE",true,true);
			
			// An empty array, not null, means no such issues.
			issues=new Issue[ds.ISSUE.Rows.Count];

			for(int i=0;i<issues.Length;i++) {
				issues[i]=new Issue(ds.ISSUE[i].ISSUETYPEID,ds.ISSUE[i].CUSTOMIZEDNAME,ds.ISSUE[i].ISSUETITLE,
									ds.ISSUE[i].ISSUEDESC,ds.ISSUE[i].STEPSTOREP,ds.ISSUE[i].REPORTERID,
									ds.ISSUE[i].ASSIGNEDTOID,ds.ISSUE[i].CONFIGDESC,ds.ISSUE[i].STATUSID,
									ds.ISSUE[i].PRIORITYID,ds.ISSUE[i].SEVERITYID,ds.ISSUE[i].REFERENCEISSUEID,
									ds.ISSUE[i].BUILDID,ds.ISSUE[i].RELEASEID,ds.ISSUE[i].PROJID,
									ds.ISSUE[i].FREQUENCYID,ds.ISSUE[i].ASSIGNEDBYID,ds.ISSUE[i].LOCKEDBY,
									ds.ISSUE[i].VERSION,ds.ISSUE[i].PLATFORMID,
									ds.ISSUE[i].MODULEID,ds.ISSUE[i].ISSUESTATUS);
				issues[i].issueId=ds.ISSUE[i].ISSUEID;
			}
			return issues;
		}

		/// <summary>
		/// Inserts this object as a new active issue and logs it. It returns the new issue id, or
		/// -1 when an active issue in the same project already has this customizedName.
		/// </summary>
		public int Add(int userId) {

			// The duplicate check matches the name exactly against active rows of proj. The same
			// ds then receives the new row.
			if(comm.SelectDataSet(ds,false,
				new string[] {"*"},new string[] {"ISSUE"},
				new string[] {"CUSTOMIZEDNAME = "," AND PROJID = "," AND ACTIVE   = "},
				new string[] {customizedName,proj.ToString(),"1"},
				new string[] {},"Issue",true,true).ISSUE.Rows.Count == 0) {
				// The 1 placed before moduleId is the ACTIVE value, so every new issue starts
				// active. The other arguments follow the column order of the insert list below.
				ds.ISSUE.AddISSUERow(0, issueType, customizedName, issueTitle, issueDesc, stepsToRep, reporter, assignedTo, configDesc,
						statusId, priority, severity, referenceIssue, build, release, proj, frequency, assignedBy, lockedBy, version, platformId, 1, moduleId, issueStatus);
				// issueId takes the value comm.Insert returns, cast to int, so the object knows
				// its stored id once Add succeeds.
				issueId=(int)comm.Insert(ds,"ISSUE",new string[] {"ISSUEID", "ISSUETYPEID", "CUSTOMIZEDNAME", "ISSUETITLE", "ISSUEDESC", "STEPSTOREP", 
																			"REPORTERID", "ASSIGNEDTOID", "CONFIGDESC", "STATUSID", "PRIORITYID", "SEVERITYID", 
																			"REFERENCEISSUEID", "BUILDID", "RELEASEID", "PROJID", "FREQUENCYID", "ASSIGNEDBYID",
																			"LOCKEDBY", "VERSION", "PLATFORMID", "ACTIVE", "MODULEID", "ISSUESTATUS" },
																			new string[] {}, null);

				// The log entry copies the inserted values and adds the current time, from
				// VrUtils.GetCurrentTimeSeconds, and userId.
				IssueLog issueLog=new IssueLog(issueId,issueType,customizedName,issueTitle,issueDesc,stepsToRep,
								reporter,assignedTo,configDesc,statusId,priority,severity,referenceIssue,build,
								release,proj,frequency,assignedBy,lockedBy,VrUtils.GetCurrentTimeSeconds(),version,platformId,moduleId,userId);
				issueLog.SetDataCmd(comm);
				issueLog.Add();

				return issueId;
			} else {
				return -1;
			}
		}

		/// <summary>
		/// Marks the object as inactive in the Issue Table 
		/// and returns true if successful
		/// </summary>
		public bool Delete() {
			// Marks the issue inactive instead of removing it, so its log entries stay. proj and
			// issueId must identify an active issue, because only the project's active rows are
			// loaded before the lookup.
			ds=comm.SelectDataSet(ds,true,new string[] {"*"},new string[] {"ISSUE"},new string[] {" PROJID = "," AND Active   = "},new string[] {proj.ToString(),"1"},
				new string[] {},"ISSUE",true,true);
			Console.WriteLine(issueId);
			// This changes only the in-memory row; the database write is the comm.Update call
			// below, which sets ACTIVE to 0 for this ISSUEID.
			ds.ISSUE.FindByISSUEID(issueId)["Active"]=0;
			
			// True only when exactly one row is reported as updated.
			if(comm.Update(ds,"ISSUE",new string[] {"ACTIVE"},new string[] {"0"},new string[] {" ISSUEID = "},
				new string[] {issueId.ToString()},true,true)==1)
				return true;
			return false;
		}

		/// <summary>
		/// Deletes the current object from the Issue Table together with its log entries
		/// </summary>
		public bool Delete(int id) {
			// Removes the row for this instance's issueId from the table for good. It returns
			// false unless exactly one row was deleted; otherwise it returns the result of
			// removing that issue's log entries.
			comm.SelectDataSet(ds,true,new string[] {"*"},new string[] {"ISSUE"},new string[]{" PROJID = "," AND Active   = "},new string[] {proj.ToString(),"1"},new string[] {},"ISSUE",
				true,true);			
			// The row must be found among the project's active rows just loaded, and it is marked
			// deleted in ds before the database delete runs.
			ds.ISSUE.FindByISSUEID(issueId).Delete();
			if(comm.Delete(ds,"ISSUE",new string[] {" ISSUEID = "},new string[] {issueId.ToString()},true,true)==1) {
				IssueLog issueLog =	new IssueLog();
				issueLog.SetDataCmd(comm);
				return issueLog.Delete(issueId);
			}

			return false;
		}	

		/// <summary>
		/// Updates the limited number of  properties of an Issue Table row 
		/// depending on the object
		/// </summary>
		public bool Update(
			int type,string name,string title,string desc,string steps,int rep,int assignTo,string confDesc,
			int st,int pr,int svr,int refIssue,int bld,int rel,int prj,int freq,int assignBy,string lockBy,
			string ver, int plat, int mod, int issSt, int userId) {
			// Loads the project's active rows so the row for issueId can be edited, which means
			// proj and issueId must already be set.
			ds=comm.SelectDataSet(ds,true,new string[] {"*"},new string[] {"ISSUE"},
				new string[] {" PROJID = "," AND Active   = "},new string[] {proj.ToString(),"1"},new string[] {},"ISSUE",true,true);
			
			DataRow datarow = ds.ISSUE.FindByISSUEID(issueId);
			datarow.BeginEdit();
			// An id argument of 0 or less keeps the object's current value. With st = 0 and
			// statusId 4 the row keeps STATUSID 4, while st = 6 sets 6. Text arguments are taken
			// as given, except that an empty name keeps customizedName.
			datarow["ISSUETYPEID"] = (type > 0) ? type : issueType;
			datarow["CUSTOMIZEDNAME"] = (name.Length > 0) ? name : customizedName;
			datarow["ISSUETITLE"] = title;
			datarow["ISSUEDESC"] = desc;
			datarow["STEPSTOREP"] = steps;
			datarow["REPORTERID"] = (rep > 0) ? rep : reporter;
			datarow["ASSIGNEDTOID"] = (assignTo > 0) ? assignTo : assignedTo;
			datarow["CONFIGDESC"] = confDesc;
			datarow["STATUSID"] = (st > 0) ? st : statusId;
			datarow["PRIORITYID"] = (pr > 0) ? pr : priority;
			datarow["SEVERITYID"] = (svr > 0) ? svr : severity;
			datarow["REFERENCEISSUEID"] = (refIssue > 0) ? refIssue : referenceIssue;
			datarow["BUILDID"] = (bld > 0) ? bld : build;
			datarow["RELEASEID"] = (rel > 0) ? rel : release;
			datarow["FREQUENCYID"] = (freq > 0) ? freq : frequency;
			datarow["ASSIGNEDBYID"] = (assignBy > 0) ? assignBy : assignedBy;
			datarow["LOCKEDBY"] = lockBy;
			datarow["VERSION"] = ver;
			datarow["PLATFORMID"] = (plat > 0) ? plat : platformId;
			datarow["MODULEID"] = (mod > 0) ? mod : moduleId;
			datarow["ISSUESTATUS"] = (issSt > 0) ? issSt : issueStatus;
			datarow.EndEdit();

			// Writes the listed columns from the second array for the row with this issueId. Only
			// a result of exactly one updated row goes on to logging.
			if(comm.Update(ds,"Issue",new string[] {"ISSUETYPEID", "CUSTOMIZEDNAME", "ISSUETITLE", "ISSUEDESC", "STEPSTOREP", 
												"REPORTERID", "ASSIGNEDTOID", "CONFIGDESC", "STATUSID", "PRIORITYID", 
												"SEVERITYID", "REFERENCEISSUEID", "BUILDID", "RELEASEID", "PROJID", 
												"FREQUENCYID", "ASSIGNEDBYID", "LOCKEDBY", "VERSION", "PLATFORMID", 
												"MODULEID", "ISSUESTATUS" },
												new string[] {type.ToString(),name,title,desc,steps,rep.ToString(),assignedTo.ToString(),configDesc,st.ToString(),pr.ToString(),svr.ToString(),refIssue.ToString(),bld.ToString(),rel.ToString()
																	,prj.ToString(),freq.ToString(),assignedBy.ToString(),lockBy,ver,plat.ToString(),mod.ToString(), issSt.ToString()},
												new string[] {"IssueId  = "},new string[] { issueId.ToString()},true,true)==1) {
				// The log entry is built from the arguments as passed, plus the current time and
				// userId. Update returns true only if this Add returns a positive value.
				IssueLog issLog=new IssueLog(issueId,type,name,title,desc,steps,rep,assignTo,confDesc,st,pr,svr,refIssue,bld,rel,prj,
											freq,assignBy,lockBy,VrUtils.GetCurrentTimeSeconds(),ver,plat,mod,userId);
				issLog.SetDataCmd(comm);
				if(issLog.Add()>0)
					return true;
				return false; 
			}
			return false;
		}
			
		/// <summary>
		/// The customized name is the object's text form, for example when an Issue is concatenated
		/// into a string.
		/// </summary>
		public override string ToString() {
			return customizedName;
		}

		//********** Properties generated here ************//


		public int IssueId {
			// Setting IssueId chooses which row Update and both Delete methods act on.
			get {
				return issueId;
			}
			set {
				issueId = value;
			}
		}

		public int IssueType {
			get {
				return issueType;
			}
			set {
				issueType = value;
			}
		}

		/// <summary>
		/// Add rejects a name already used by an active issue in the same project.
		/// </summary>
		public string CustomizedName {
			get {
				return customizedName;
			}
			set {
				customizedName = value;
			}
		}

		public string IssueTitle {
			get {
				return issueTitle;
			}
			set {
				issueTitle = value;
			}
		}

		public string IssueDesc {
			get {
				return issueDesc;
			}
			set {
				issueDesc = value;
			}
		}

		public string StepsToRep {
			get {
				return stepsToRep;
			}
			set {
				stepsToRep = value;
			}
		}

		public int Reporter {
			get {
				return reporter;
			}
			set {
				reporter = value;
			}
		}

		public int AssignedTo {
			get {
				return assignedTo;
			}
			set {
				assignedTo = value;
			}
		}

		public string ConfigDesc {
			get {
				return configDesc;
			}
			set {
				configDesc = value;
			}
		}

		public int StatusId {
			get {
				return statusId;
			}
			set {
				statusId = value;
			}
		}

		public int Priority {
			get {
				return priority;
			}
			set {
				priority = value;
			}
		}

		public int Severity {
			get {
				return severity;
			}
			set {
				severity = value;
			}
		}

		public int ReferenceIssue {
			get {
				return referenceIssue;
			}
			set {
				referenceIssue = value;
			}
		}

		public int Build {
			get {
				return build;
			}
			set {
				build = value;
			}
		}

		public int Release {
			get {
				return release;
			}
			set {
				release = value;
			}
		}

		public int Proj {
			// proj decides which project's active rows Update and both Delete methods load before
			// finding issueId, and Add uses it for the duplicate-name check.
			get {
				return proj;
			}
			set {
				proj = value;
			}
		}

		public int Frequency {
			get {
				return frequency;
			}
			set {
				frequency = value;
			}
		}

		public int AssignedBy {
			get {
				return assignedBy;
			}
			set {
				assignedBy = value;
			}
		}

		public string LockedBy {
			get {
				return lockedBy;
			}
			set {
				lockedBy = value;
			}
		}

		public string Version {
			get {
				return version;
			}
			set {
				version = value;
			}
		}

		public int PlatformId {
			get {
				return platformId;
			}
			set {
				platformId = value;
			}
		}

		public int ModuleId {
			get {
				return moduleId;
			}
			set {
				moduleId = value;
			}
		}

		public int IssueStatus {
			// Update keeps this value when it is given an issue status of 0 or less.
			get {
				return issueStatus;
			}
			set {
				issueStatus = value;
			}
		}
	}
}
