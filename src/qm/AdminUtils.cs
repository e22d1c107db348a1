/*
 * Turns a numeric object-type code and a record id into admin data. GetObjectFromId maps the code
 * to a data-item class, attaches the caller's DataCmd and loads the record by key. GetHashFromId
 * builds on it to produce a Hashtable of display labels and values for that record. It calls
 * GetObjectFromId again for related records, such as a module's project or a user's group, so one
 * call can issue several lookups through the same DataCmd. DeleteItem starts from an object
 * already in hand, attaches the DataCmd and dispatches Delete by runtime type.
 */
using System;
using System.Collections;
using dormetro.db;
using dormetro;




namespace qm
{
	/// <summary>
	/// AdminUtils contains utility methods used by Admin page.
	/// </summary>
	public class AdminUtils : VrUtils
	{
		#region Public Methods
		
		/// <summary>
		/// Returns a Hashtable keyed by display labels (Type, Name, and depending on the type
		/// Description, Project, Release, Group, GroupType, Email, Active) with values read from
		/// the loaded record. An objectType that matches no branch gives back an empty table,
		/// because GetObjectFromId then returns null and no key is added.
		/// </summary>
		public static Hashtable GetHashFromId(DataCmd dataCmd, int objectType, int id)
		{
			
			// Hashtable.Add throws on a repeated key, so each branch below adds every label at
			// most once.
			Hashtable data_table = new Hashtable();		
			
			//get data from database
			object obj = GetObjectFromId(dataCmd, objectType, id);
            
			// The branches test the same constants as GetObjectFromId, so the cast in each branch
			// matches the class that method created for that code. If GetFromKey yields null for
			// an id, the first member read in the branch throws before anything is returned.
			if(objectType == VrUtils.PROJECTS_INDEX)
			{
				
				Project project = (Project) obj;

				// The Type value is a fixed English literal, not a string looked up through the
				// page resources.
				data_table.Add("Type", "Project");
				data_table.Add("Name", project.Name);
				data_table.Add("Description", project.Description);
				
			}
			else if(objectType == VrUtils.MODULES_INDEX)
			{					
				Module module = (Module) obj;

				data_table.Add("Type", "Module");
				data_table.Add("Name", module.ModuleName);
				data_table.Add("Description", module.ModuleDesc);								
				// The project name comes from a second lookup on the module's ProjectId through
				// the same dataCmd. The same pattern resolves the Release, Group and GroupType
				// names in the branches below.
				Project project = (Project) GetObjectFromId(dataCmd, VrUtils.PROJECTS_INDEX, module.ProjectId);
				data_table.Add("Project", project.Name);
				
				// Only the exact value 1 shows as Yes; 0, 2 or any other value shows as No. The
				// Project, Group, Permission and Resolution branches add no Active entry at all.
				data_table.Add("Active", (module.Active == 1) ? "Yes" : "No");

			}
			else if(objectType == VrUtils.BUILDS_INDEX)
			{						
				Build build = (Build) obj;

				data_table.Add("Type", "Build");
				data_table.Add("Name", build.BuildName);
				data_table.Add("Description", build.BuildDesc);			
				// A build needs two extra lookups, one for its project and one for its release, so
				// this branch makes three GetObjectFromId calls in total.
				Project project = (Project) GetObjectFromId(dataCmd, VrUtils.PROJECTS_INDEX, build.ProjectId);
				data_table.Add("Project", project.Name);
				Release release = (Release) GetObjectFromId(dataCmd, VrUtils.RELEASES_INDEX, build.ReleaseId);
				data_table.Add("Release", release.Name);
				data_table.Add("Active", (build.Active == 1) ? "Yes" : "No");
			
			}
			else if(objectType == VrUtils.RELEASES_INDEX)
			{					
				Release release = (Release) obj;

				data_table.Add("Type", "Release");
				data_table.Add("Name", release.Name);
				data_table.Add("Description", release.Description);			
				Project project = (Project) GetObjectFromId(dataCmd, VrUtils.PROJECTS_INDEX, release.ProjectId);
				data_table.Add("Project", project.Name);
				data_table.Add("Active", (release.Active == 1) ? "Yes" : "No");
			
			}
			else if(objectType == VrUtils.USERS_INDEX )
			{
											
				User user = (User) obj;

				data_table.Add("Type", "User");
				data_table.Add("Name", user.UserName);				
				// Users carry Group and Email entries instead of a Description entry.
				Group group = (Group) GetObjectFromId(dataCmd, VrUtils.GROUPS_INDEX, user.GroupId);
				data_table.Add("Group", group.Name);
				data_table.Add("Email", user.Email);
				data_table.Add("Active", (user.Active == 1) ? "Yes" : "No");
			
			}
			else if(objectType == VrUtils.GROUPS_INDEX )
			{

				Group group = (Group) obj;
				
				data_table.Add("Type", "Group");
				data_table.Add("Name", group.Name);
				data_table.Add("Description", group.Desc);				
				// A group's type name comes from a GroupType lookup keyed by the group's
				// GroupTypeId.
				GroupType groupType = (GroupType) GetObjectFromId(dataCmd, VrUtils.GROUPTYPES_INDEX, group.GroupTypeId);
				data_table.Add("GroupType", groupType.Name);
								
			}
			else if(objectType == VrUtils.GROUPTYPES_INDEX)
			{
				
				GroupType groupType = (GroupType) obj;

				data_table.Add("Type", "Group Type");
				data_table.Add("Name", groupType.Name);
				data_table.Add("Description", groupType.Description);	
				data_table.Add("Active", (groupType.Active == 1) ? "Yes" : "No");
			
			}
			else if(objectType == VrUtils.PERMISSIONS_INDEX)
			{
				
				Permission permission = (Permission) obj;

				data_table.Add("Type", "Permission");
				data_table.Add("Name", permission.Name);
				data_table.Add("Description", permission.Description);
				

			}
			else if(objectType == VrUtils.REQUIREMENTTYPE_INDEX)
			{
				
				RequirementType reqType = (RequirementType) obj;

				data_table.Add("Type", "Requirement Type");
				data_table.Add("Name", reqType.RequirementTypeName);
				data_table.Add("Description", reqType.RequirementTypeDesc);				
				data_table.Add("Active", (reqType.Active == 1) ? "Yes" : "No");
			
			}
			else if(objectType == VrUtils.TESTTYPE_INDEX)
			{
				
				TestType testType = (TestType) obj;

				data_table.Add("Type", "Test Type");
				data_table.Add("Name", testType.TestTypeName);
				data_table.Add("Description", testType.TestTypeDesc);				
				data_table.Add("Active", (testType.Active == 1) ? "Yes" : "No");
			
			}
			else if(objectType == VrUtils.ISSUETYPE_INDEX)
			{
				
				IssueType issueType = (IssueType) obj;

				data_table.Add("Type", "Issue Type");
				data_table.Add("Name", issueType.IssueTypeName);
				data_table.Add("Description", issueType.IssueTypeDesc);				
				data_table.Add("Active", (issueType.Active == 1) ? "Yes" : "No");
			
			}
			else if(objectType == VrUtils.PRIORITY_INDEX)
			{
				
				Priority priority = (Priority) obj;

				data_table.Add("Type", "Priority");
				data_table.Add("Name", priority.Name);
				data_table.Add("Description", priority.Description);	
				data_table.Add("Active", (priority.Active == 1) ? "Yes" : "No");
			
			}
			else if(objectType == VrUtils.FREQUENCY_INDEX)
			{
				Frequency frequency = (Frequency) obj;

				data_table.Add("Type", "Frequency");
				data_table.Add("Name", frequency.Name);
				data_table.Add("Description", frequency.Description);
				data_table.Add("Active", (frequency.Active == 1) ? "Yes" : "No");
				
				
			}
			else if(objectType == VrUtils.SEVERITY_INDEX)
			{
					
				Severity severity = (Severity) obj;

				data_table.Add("Type", "Severity");
				data_table.Add("Name", severity.Name);
				data_table.Add("Description", severity.Description);	
				data_table.Add("Active", (severity.Active == 1) ? "Yes" : "No");
			
			}
			else if(objectType == VrUtils.STATUS_INDEX)
			{
				Status status = (Status) obj;

				data_table.Add("Type", "Status");
				data_table.Add("Name", status.Name);
				data_table.Add("Description", status.Description);	
				data_table.Add("Active", (status.Active == 1) ? "Yes" : "No");
			}
			else if(objectType == VrUtils.PLATFORM_INDEX)
			{
					
				Platform platform = (Platform) obj;

				data_table.Add("Type", "Platform");
				data_table.Add("Name", platform.PlatformName);
				data_table.Add("Description", platform.PlatformDesc);	
				data_table.Add("Active", (platform.Active == 1) ? "Yes" : "No");
			}
			else if(objectType == VrUtils.TESTRESULT_INDEX)
			{
				TestResult result = (TestResult) obj;

				data_table.Add("Type", "Test Result");
				data_table.Add("Name", result.TestResultName);
				data_table.Add("Description", result.TestResultDesc);	
				data_table.Add("Active", (result.Active == 1) ? "Yes" : "No");
			}
			else if(objectType == VrUtils.RESOLUTIONS_INDEX)
			{
					
				Resolution resolution = (Resolution) obj;

				data_table.Add("Type", "Resolution");
				data_table.Add("Name", resolution.ResolutionName);
				data_table.Add("Description", resolution.ResolutionDesc);
                
			}
			
			// Hashtable enumeration order is unspecified, so a caller that shows the rows in a set
			// order has to read them by key.
			return data_table;
		}

		
		/// <summary>
		/// Get the handle to the data object given its id.
		/// </summary>
		/// <param name="id">An integer representing the object id</param>
		/// <param name="objectType">An integer representing the object type.
		/// Any of the types tabelledin VrObject</param>
		/// <returns>An object</returns>
		public static object GetObjectFromId(DataCmd dataCmd, int objectType, int id)
		{
			
			// Stays null when objectType matches none of the index constants and is returned that
			// way; GetHashFromId then adds nothing to its table.
			object obj = null;

			// Each branch creates an empty instance of the matching class and uses it as a loader:
			// it attaches the command, then asks for the record with this id, and whatever
			// GetFromKey returns becomes obj.
			if (objectType == VrUtils.PROJECTS_INDEX)
			{
				Project proj = new Project();
				// SetDataCmd comes before GetFromKey so that the lookup goes through the caller's
				// DataCmd.
				proj.SetDataCmd(dataCmd);
				obj = proj.GetFromKey(id);
			}

			else if(objectType == VrUtils.MODULES_INDEX)
			{
				Module module = new Module();
				module.SetDataCmd(dataCmd);
				obj = module.GetFromKey(id);			
			}
			else if(objectType == VrUtils.BUILDS_INDEX)
			{
				Build build = new Build();
				build.SetDataCmd(dataCmd);
				obj = build.GetFromKey(id);				
			}		
			else if(objectType == VrUtils.RELEASES_INDEX)
			{
				Release release = new Release();
				release.SetDataCmd(dataCmd);
				obj = release.GetFromKey(id);								
			}
			else if(objectType == VrUtils.USERS_INDEX )
			{
				User user = new User();
				user.SetDataCmd(dataCmd);
				obj = user.GetFromKey(id);						
			}
			else if(objectType == VrUtils.GROUPS_INDEX )
			{
				Group group = new Group();
				group.SetDataCmd(dataCmd);
				obj = group.GetFromKey(id);
			}
			else if(objectType == VrUtils.GROUPTYPES_INDEX )
			{
				GroupType groupType = new GroupType();
				groupType.SetDataCmd(dataCmd);
				obj = groupType.GetFromKey(id);
			}
			else if(objectType == VrUtils.PERMISSIONS_INDEX)
			{
				Permission permission = new Permission();
				permission.SetDataCmd(dataCmd);
				obj = permission.GetFromKey(id);
				
			}
			else if(objectType == VrUtils.REQUIREMENTTYPE_INDEX)
			{
				RequirementType reqType = new RequirementType();
				reqType.SetDataCmd(dataCmd);
				obj = reqType.GetFromKey(id);
			}
			else if(objectType == VrUtils.TESTTYPE_INDEX)
			{
				TestType testType = new TestType();
				testType.SetDataCmd(dataCmd);
				obj = testType.GetFromKey(id);
			
			}
			else if(objectType == VrUtils.ISSUETYPE_INDEX)
			{
				IssueType issueType = new IssueType();
				issueType.SetDataCmd(dataCmd);
				obj = issueType.GetFromKey(id);
			}
			else if(objectType == VrUtils.PRIORITY_INDEX)
			{
				Priority priority = new Priority();
				priority.SetDataCmd(dataCmd);
				obj = priority.GetFromKey(id);
			}
			else if(objectType == VrUtils.FREQUENCY_INDEX)
			{
				Frequency	frequency = new Frequency();
				frequency.SetDataCmd(dataCmd);
				obj = frequency.GetFromKey(id);
								
			}
			else if(objectType == VrUtils.SEVERITY_INDEX)
			{	
				Severity severity = new Severity();
				severity.SetDataCmd(dataCmd);
				obj = severity.GetFromKey(id);
			}
			else if(objectType == VrUtils.STATUS_INDEX)
			{
				Status status = new Status();
				status.SetDataCmd(dataCmd);
				obj = status.GetFromKey(id);
			}
			else if(objectType == VrUtils.PLATFORM_INDEX)
			{
				Platform platform = new Platform();
				platform.SetDataCmd(dataCmd);
				obj = platform.GetFromKey(id);
			}
			else if(objectType == VrUtils.TESTRESULT_INDEX)
			{
				TestResult result = new TestResult();
				result.SetDataCmd(dataCmd);
				obj = result.GetFromKey(id);
			}
			else if(objectType == VrUtils.RESOLUTIONS_INDEX)
			{	
				Resolution resolution = new Resolution();
				resolution.SetDataCmd(dataCmd);
				obj = resolution.GetFromKey(id);
			}

			// The result is typed object; callers cast it to the class that matches objectType, as
			// GetHashFromId does.
			return obj;
		}

		public static object GetObjectFromSubId(DataCmd dataCmd, int objectType, int id)
		{
		
			return null;
		}
		/// <summary>
		/// Delete the item specified.
		/// </summary>
		/// <param name="item"></param>
		/// <returns>Success or failure</returns>
		public static bool DeleteItem(DataCmd dataCmd, object item)
		{
						
			// Stays false for a DataItem whose runtime type matches none of the checks below, so
			// such an item is reported as failed and no Delete is called.
			bool retVal = false;

			// A null item, or one that is not a DataItem, returns false at once, because the is
			// test is false for null; nothing is deleted.
			if(item is DataItem)
			{
				DataItem temp = (DataItem) item;
				// The command is attached through the DataItem base before the type checks, so
				// whichever Delete runs below uses the caller's dataCmd.
				temp.SetDataCmd(dataCmd);
			}
			else
			{
				return false;
			}

			// Each test casts to the concrete class and keeps that class's Delete result. The
			// first matching test wins, so the order matters only if one of these classes derives
			// from another.
			if(item is Project)
			{
				retVal = ((Project) item).Delete();

			}

			else if(item is Module)
			{
				retVal = ((Module) item).Delete();
			
			}

			else if(item is Build)
			{
				retVal = ((Build) item).Delete();
				
			}
			else if(item is Release)
			{
				retVal = ((Release) item).Delete();
				
			}
			else if(item is User)
			{
				retVal = ((User) item).Delete();
					
			}
			else if(item is Group)
			{
				retVal = ((Group) item).Delete();
					
			}
			else if(item is GroupType)
			{
				retVal = ((GroupType) item).Delete();
				
			}
			else if(item is Permission)
			{
				retVal = ((Permission) item).Delete();
				
			}
			else if(item is RequirementType)
			{
				retVal = ((RequirementType) item).Delete();
				
			}
			else if(item is TestType)
			{
				retVal = ((TestType) item).Delete();
				
			}
			else if(item is IssueType)
			{
				retVal = ((IssueType) item).Delete();
				
			}
			else if(item is Priority)
			{
				retVal = ((Priority) item).Delete();
				
			}
			else if(item is Frequency)
			{
				retVal = ((Frequency) item).Delete();
				
			}
			else if(item is Severity)
			{
				retVal = ((Severity) item).Delete();
				
			}
			else if(item is Status)
			{
				retVal = ((Status) item).Delete();
				
			}
			else if(item is Platform)
			{
				retVal = ((Platform) item).Delete();
				
			}
			else if(item is TestResult)
			{
				retVal = ((TestResult) item).Delete();
				
			}
			else if(item is Resolution)
			{
				retVal = ((Resolution) item).Delete();				
			}
			// True only when a matching Delete returned true.
			return retVal;
		}

		#endregion
		
		

	}
}
