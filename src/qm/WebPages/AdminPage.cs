/*
 * Administration page that lists one kind of object at a time in mainVrTable and turns toolbar
 * clicks and row actions into page transfers or a change of the listed kind. OnInit sets the
 * title, lets the base page initialise, then wires both toolbars to one click handler and the
 * table's edit and delete events to their handlers. Every click and row action ends in
 * ExecuteCommand, which either stores a new object type and reloads Admin.aspx, or transfers to an
 * edit, delete, configuration or options page. LoadTableData reads the stored object type and
 * active id and fills the table with rows keyed by MakeKey(type, id), which the row handlers later
 * parse back.
 */
using System;
using System.Collections;
using dormetro;
using dormetro.db;
using dormetro.WebPages;

namespace qm.WebPages
{
	/// <summary>
	/// Shared admin page logic; Admin.aspx.cs derives from it and adds only designer
	/// initialisation.
	/// </summary>
	public class AdminPage : VrPage
	{
		protected System.Web.UI.WebControls.DataGrid mainList;

		public AdminPage()
		{
		}

		protected override void OnInit(EventArgs e)
		{
			PageTitle = "Cylalio vManage Administration";

			base.OnInit(e);

			// Both toolbars go to the same handler, so a command name means the same thing
			// whichever toolbar holds the button.
			this.mainToolbar.OnClick += new System.EventHandler(this.mainToolbar_Click);
			this.secondaryToolbar.OnClick += new System.EventHandler(this.mainToolbar_Click);

			// The row icons go to handlers that read the row key, so the clicked row becomes the
			// stored active object before the command runs.
			this.mainVrTable.OnEditRow += new EventHandler(this.mainTable_EditCommand);
			this.mainVrTable.OnDeleteRow += new EventHandler(this.mainTable_DeleteCommand);
		}

		#region HTML Form

		/// <summary>
		/// Builds a one-row, one-cell HTML table with mainLabel above mainVrTable and puts it into
		/// the cell from GetLeftTableCell. The form from the base call is returned unchanged, so
		/// this layout reaches the page only through that cell.
		/// </summary>
		protected override System.Web.UI.HtmlControls.HtmlForm GenerateHtmlForm()
		{
			System.Web.UI.HtmlControls.HtmlForm htmlForm = base.GenerateHtmlForm();

			mainList = new System.Web.UI.WebControls.DataGrid();
			
			System.Web.UI.HtmlControls.HtmlTable mainTable = new System.Web.UI.HtmlControls.HtmlTable();
			mainTable.Width = "100%";
			mainTable.Height = "100%";
			mainTable.CellPadding = 10;
			mainTable.CellSpacing = 0;
			mainTable.Align = "Left";

			System.Web.UI.HtmlControls.HtmlTableRow mainRow = new System.Web.UI.HtmlControls.HtmlTableRow();
			mainRow.Align = "Left";
			mainRow.VAlign = "Top";

			System.Web.UI.HtmlControls.HtmlTableCell mainCell = new System.Web.UI.HtmlControls.HtmlTableCell();
			mainRow.Controls.Add( mainCell );
			mainCell.Width = "100%";
			mainCell.Align = "Left";
			mainCell.VAlign = "Top";

			mainCell.Controls.Add( mainLabel );
			mainCell.Controls.Add( mainVrTable );

			mainTable.Controls.Add( mainRow );
	
			// The layout table is added to the left cell after its row and cell are filled, so the
			// cell receives the finished layout.
			System.Web.UI.HtmlControls.HtmlTableCell mainPageCell = GetLeftTableCell();
			mainPageCell.Controls.Add(mainTable);

			return htmlForm;
		}

		#endregion

		#region Load Functions

		/// <summary>
		/// Old rows are cleared first, so each load shows only the current object type's rows.
		/// Display settings are applied before LoadTableData adds any row.
		/// </summary>
		protected override void LoadTable()
		{
			mainVrTable.ClearRows();
			mainVrTable.ImagePath = GetImagePath();
			mainVrTable.EnableViewState = true;
			mainVrTable.Width = System.Web.UI.WebControls.Unit.Percentage(100);
			LoadTableData();
		}

		public virtual void LoadTableData()
		{
			int otype = GetObjectType();
			int activeId = GetActiveId();

			// An active id of zero or less means nothing is selected. Otherwise the key
			// MakeKey(otype, activeId) is marked for selection before any row exists. This only
			// matches if the rows below are built with the same key form, as every branch does.
			if (activeId > 0)
			{
				mainVrTable.SelectRow(MakeKey(otype, activeId));
			}

			mainVrTable.SetActions(false, true, true );
			mainVrTable.ActionVerb = GetString("Action");

			// Each branch follows one pattern: create the data item, give it this page's data
			// command, fetch all records, set the headers, then add one row per record keyed by
			// MakeKey with that branch's index. An otype that matches no branch leaves the table
			// with no header and no rows.
			if (otype == VrUtils.PROJECTS_INDEX)
			{
				Project proj = new Project();
				proj.SetDataCmd(GetDataCmd());
				Project[] projs = proj.Get();

				string[] headers = { GetString("Id"), GetString("Name") };
				mainVrTable.SetHeader(headers);
				for (int i=0; i<projs.Length; i++)
				{
					// The key and the Id column both use ProjecId, cast to int for MakeKey.
					mainVrTable.AddRow(MakeKey(VrUtils.PROJECTS_INDEX, (int)projs[i].ProjecId), 
						Convert.ToString(projs[i].ProjecId),
						projs[i].Name);
				}
			}
			else if (otype == VrUtils.MODULES_INDEX)
			{
				Module module = new Module();
				module.SetDataCmd(GetDataCmd());
				Module[] modules = module.Get();
			
				string[] headers = { GetString("Id"), GetString("Name"), GetString("Project") };
				mainVrTable.SetHeader(headers);

				// GetProjects supplies the text for the Project column, looked up by each module's
				// ProjectId. A ProjectId with no entry yields null, because a Hashtable returns
				// null for a missing key, and the cell gets a null string.
				Hashtable projs = GetProjects();
				for (int i=0; i<modules.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.MODULES_INDEX, modules[i].ModuleId), 
						Convert.ToString(modules[i].ModuleId),
						modules[i].ModuleName,
						(string)projs[modules[i].ProjectId]);
				}
			}
			else if (otype == VrUtils.BUILDS_INDEX)
			{
				Build build = new Build();
				build.SetDataCmd(GetDataCmd());
				Build[] builds = build.Get();
			
				string[] headers = { GetString("Id"), GetString("Name"), GetString("Project") };
				mainVrTable.SetHeader(headers);

				// Same project lookup as for modules, here by each build's ProjectId.
				Hashtable projs = GetProjects();
				for (int i=0; i<builds.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.BUILDS_INDEX, builds[i].BuildId), 
						Convert.ToString(builds[i].BuildId),
						builds[i].BuildName,
						(string)projs[builds[i].ProjectId]);
				}
			}
			else if (otype == VrUtils.RELEASES_INDEX)
			{
				Release release = new Release();
				release.SetDataCmd(GetDataCmd());
				Release[] releases = release.Get();
			
				string[] headers = { GetString("Id"), GetString("Name"), GetString("Project") };
				mainVrTable.SetHeader(headers);

				// Same project lookup again, by each release's ProjectId.
				Hashtable projs = GetProjects();
				for (int i=0; i<releases.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.RELEASES_INDEX, releases[i].ReleaseId), 
						Convert.ToString(releases[i].ReleaseId),
						releases[i].Name,
						(string)projs[releases[i].ProjectId]);
				}
			}
			else if (otype == VrUtils.USERS_INDEX)
			{
				User user = new User();
				user.SetDataCmd(GetDataCmd());
				User[] users = user.Get();
			
				// Users show an Email column instead of a project column, and the key uses
				// USERS_INDEX, which ExecuteCommand sends to its own edit page.
				string[] headers = { GetString("Id"), GetString("Name"), GetString("Email") };
				mainVrTable.SetHeader(headers);
				for (int i=0; i<users.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.USERS_INDEX, users[i].UserId), 
						Convert.ToString(users[i].UserId),
						users[i].UserName,
						users[i].Email);
				}
			}
			else if (otype == VrUtils.GROUPS_INDEX)
			{
				Group group = new Group();
				group.SetDataCmd(GetDataCmd());
				Group[] groups = group.Get();
			
				string[] headers = { GetString("Id"), GetString("Name") };
				mainVrTable.SetHeader(headers);
				for (int i=0; i<groups.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.GROUPS_INDEX, groups[i].GroupId), 
						Convert.ToString(groups[i].GroupId),
						groups[i].Name);
				}
			}
			else if (otype == VrUtils.GROUPTYPES_INDEX)
			{
				GroupType groupType = new GroupType();
				groupType.SetDataCmd(GetDataCmd());
				GroupType[] groupTypes = groupType.Get();
			
				string[] headers = { GetString("Id"), GetString("Name") };
				mainVrTable.SetHeader(headers);
				for (int i=0; i<groupTypes.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.GROUPTYPES_INDEX, groupTypes[i].GroupTypeId), 
						Convert.ToString(groupTypes[i].GroupTypeId),
						groupTypes[i].Name);
				}
			}
			else if (otype == VrUtils.PERMISSIONS_INDEX)
			{
				Permission permission = new Permission();
				permission.SetDataCmd(GetDataCmd());
				// Permissions are the only kind read with GetAll rather than Get.
				Permission[] permissions = permission.GetAll();
			
				string[] headers = { GetString("Id"), GetString("Name") };
				mainVrTable.SetHeader(headers);
				for (int i=0; i<permissions.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.PERMISSIONS_INDEX, permissions[i].PermissionId), 
						Convert.ToString(permissions[i].PermissionId),
						permissions[i].Name);
				}
			}
			else if (otype == VrUtils.REQUIREMENTTYPE_INDEX)
			{
				RequirementType type = new RequirementType();
				type.SetDataCmd(GetDataCmd());
				RequirementType[] types = type.Get();
				
				string[] headers = { GetString("Id"), GetString("Name") };
				mainVrTable.SetHeader(headers);
				for (int i=0; i<types.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.REQUIREMENTTYPE_INDEX, types[i].RequirementTypeId), 
						Convert.ToString(types[i].RequirementTypeId),
						types[i].RequirementTypeName);
				}
			}
			else if (otype == VrUtils.TESTTYPE_INDEX)
			{
				TestType type = new TestType();
				type.SetDataCmd(GetDataCmd());
				TestType[] types = type.Get();
				
				string[] headers = { GetString("Id"), GetString("Name") };
				mainVrTable.SetHeader(headers);
				for (int i=0; i<types.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.TESTTYPE_INDEX, types[i].TestTypeId), 
						Convert.ToString(types[i].TestTypeId),
						types[i].TestTypeName);
				}
			}
			else if (otype == VrUtils.ISSUETYPE_INDEX)
			{
				IssueType type = new IssueType();
				type.SetDataCmd(GetDataCmd());
				IssueType[] types = type.Get();
				
				string[] headers = { GetString("Id"), GetString("Name") };
				mainVrTable.SetHeader(headers);
				for (int i=0; i<types.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.ISSUETYPE_INDEX, types[i].IssueTypeId), 
						Convert.ToString(types[i].IssueTypeId),
						types[i].IssueTypeName);
				}
			}
			else if (otype == VrUtils.PRIORITY_INDEX)
			{
				Priority type = new Priority();
				type.SetDataCmd(GetDataCmd());
				Priority[] types = type.Get();
				
				string[] headers = { GetString("Id"), GetString("Name") };
				mainVrTable.SetHeader(headers);
				for (int i=0; i<types.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.PRIORITY_INDEX, types[i].PriorityId), 
						Convert.ToString(types[i].PriorityId),
						types[i].Name);
				}
			}
			else if (otype == VrUtils.FREQUENCY_INDEX)
			{
				Frequency type = new Frequency();
				type.SetDataCmd(GetDataCmd());
				Frequency[] types = type.Get();
				
				string[] headers = { GetString("Id"), GetString("Name") };
				mainVrTable.SetHeader(headers);
				for (int i=0; i<types.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.FREQUENCY_INDEX, types[i].FrequencyId), 
						Convert.ToString(types[i].FrequencyId),
						types[i].Name);
				}
			}
			else if (otype == VrUtils.SEVERITY_INDEX)
			{
				Severity type = new Severity();
				type.SetDataCmd(GetDataCmd());
				Severity[] types = type.Get();
				
				string[] headers = { GetString("Id"), GetString("Name") };
				mainVrTable.SetHeader(headers);
				for (int i=0; i<types.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.SEVERITY_INDEX, types[i].SeverityId), 
						Convert.ToString(types[i].SeverityId),
						types[i].Name);
				}
			}
			else if (otype == VrUtils.STATUS_INDEX)
			{
				Status type = new Status();
				type.SetDataCmd(GetDataCmd());
				Status[] types = type.Get();
				
				string[] headers = { GetString("Id"), GetString("Name") };
				mainVrTable.SetHeader(headers);
				for (int i=0; i<types.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.STATUS_INDEX, types[i].StatusId), 
						Convert.ToString(types[i].StatusId),
						types[i].Name);
				}
			}
			else if (otype == VrUtils.PLATFORM_INDEX)
			{
				Platform type = new Platform();
				type.SetDataCmd(GetDataCmd());
				Platform[] types = type.Get();
				
				string[] headers = { GetString("Id"), GetString("Name") };
				mainVrTable.SetHeader(headers);
				for (int i=0; i<types.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.PLATFORM_INDEX, types[i].PlatformId), 
						Convert.ToString(types[i].PlatformId),
						types[i].PlatformName);
				}
			}
			else if (otype == VrUtils.TESTRESULT_INDEX)
			{
				TestResult type = new TestResult();
				type.SetDataCmd(GetDataCmd());
				TestResult[] types = type.Get();
				
				string[] headers = { GetString("Id"), GetString("Name") };
				mainVrTable.SetHeader(headers);
				for (int i=0; i<types.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.TESTRESULT_INDEX, types[i].TestResultId), 
						Convert.ToString(types[i].TestResultId),
						types[i].TestResultName);
				}
			}
			else if (otype == VrUtils.RESOLUTIONS_INDEX)
			{
				Resolution type = new Resolution();
				type.SetDataCmd(GetDataCmd());
				Resolution[] types = type.Get();
				
				string[] headers = { GetString("Id"), GetString("Name") };
				mainVrTable.SetHeader(headers);
				for (int i=0; i<types.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.RESOLUTIONS_INDEX, types[i].ResolutionId), 
						Convert.ToString(types[i].ResolutionId),
						types[i].ResolutionName);
				}
			}

			// Runs after every branch, including when otype matched none, and receives only otype.
			HandleTableAndLabelVisibility(otype);
		}

		#endregion

		/// <summary>
		/// Both toolbars are rebuilt only when bToolbar is set. InitTable comes before the buttons
		/// are added.
		/// </summary>
		protected override void LoadToolbar()
		{
			if (bToolbar)
			{
				mainToolbar.InitTable();
				mainToolbar.ImagePath = GetImagePath();

				// The state of each view button comes from GetButtonState with that view's object
				// index. ExecuteCommand also accepts view commands that have no button in either
				// toolbar.
				mainToolbar.AddButton(GetString("Projects"), "projects.gif"        , ButtonNames.viewprojects, GetButtonState(VrUtils.PROJECTS_INDEX));
				mainToolbar.AddButton(GetString("Modules"), "modules.gif"          , ButtonNames.viewmodules, GetButtonState(VrUtils.MODULES_INDEX));
				mainToolbar.AddButton(GetString("Builds"), "build.gif"             , ButtonNames.viewbuilds, GetButtonState(VrUtils.BUILDS_INDEX));
				mainToolbar.AddButton(GetString("Releases"), "releases.gif"        , ButtonNames.viewreleases, GetButtonState(VrUtils.RELEASES_INDEX));
				mainToolbar.AddButton(GetString("RequirementTypes"), "requirement_types.gif", ButtonNames.viewrequirementtypes, GetButtonState(VrUtils.REQUIREMENTTYPE_INDEX));
				mainToolbar.AddButton(GetString("IssueTypes"), "issue-types.gif"      , ButtonNames.viewissuetypes, GetButtonState(VrUtils.ISSUETYPE_INDEX));
				mainToolbar.AddButton(GetString("Priority"), "priority.gif"        , ButtonNames.viewpriority, GetButtonState(VrUtils.PRIORITY_INDEX));
				mainToolbar.AddButton(GetString("Frequency"), "frequency.gif"      , ButtonNames.viewfrequency, GetButtonState(VrUtils.FREQUENCY_INDEX));
				mainToolbar.AddButton(GetString("Severity"), "severity.gif"        , ButtonNames.viewseverity, GetButtonState(VrUtils.SEVERITY_INDEX));
				mainToolbar.AddButton(GetString("Platforms"), "platform.gif"       , ButtonNames.viewplatforms, GetButtonState(VrUtils.PLATFORM_INDEX));

				secondaryToolbar.InitTable();
				secondaryToolbar.ImagePath = GetImagePath();
				// Add, Edit and Delete take no button state. They act on whatever object type is
				// stored when they are clicked.
				secondaryToolbar.AddButton(GetString("Add"),		"add.gif",				ButtonNames.actionsadd );
				secondaryToolbar.AddButton(GetString("Edit"),		"edit.gif",				ButtonNames.actionsedit );
				secondaryToolbar.AddButton(GetString("Delete"),		"delete.gif",			ButtonNames.actionsdelete );
				secondaryToolbar.AddSeparator();

				// Users and Groups sit on the secondary toolbar but switch the listed type just as
				// the main toolbar's view buttons do.
				secondaryToolbar.AddButton(GetString("Users"), "users.gif",           ButtonNames.viewusers, GetButtonState(VrUtils.USERS_INDEX));
				secondaryToolbar.AddButton(GetString("Groups"), "groups.gif",         ButtonNames.viewgroups, GetButtonState(VrUtils.GROUPS_INDEX));
				secondaryToolbar.AddSeparator();
				secondaryToolbar.AddButton(GetString("Configure"), "configure-db.gif",		ButtonNames.toolsconfigure );
				secondaryToolbar.AddButton(GetString("Options"),		"options.gif",			ButtonNames.toolsoptions );
				// Permissions has no button state, because its command redirects to a separate
				// page instead of changing the listed type.
				secondaryToolbar.AddButton(GetString("Permissions"), "permissions.gif", ButtonNames.viewpermissions );
				secondaryToolbar.AddButton(GetString("Logout"),		"logout.gif",				ButtonNames.logout );
				secondaryToolbar.AddSeparator();
				secondaryToolbar.AddButton(GetString("Help"),		"help.gif",				ButtonNames.help );
				secondaryToolbar.AddButton(GetString("Demo"),		"demo.gif",				ButtonNames.demo );
			}
		}

		/// <summary>
		/// The command name comes from the sender's CommandName when it is an ImageButton or a
		/// LinkButton. Any other sender passes an empty name. The currently stored object type goes
		/// along as the target.
		/// </summary>
		private void mainToolbar_Click(object sender, EventArgs e)
		{
			int otype = GetObjectType();
			string cmdName = "";

			if (sender is System.Web.UI.WebControls.ImageButton)
			{
				cmdName = ((System.Web.UI.WebControls.ImageButton)sender).CommandName;
			}
			else if (sender is System.Web.UI.WebControls.LinkButton)
			{
				cmdName = ((System.Web.UI.WebControls.LinkButton)sender).CommandName;
			}
			ExecuteCommand(cmdName, otype);

		}

		/// <summary>
		/// The base handling runs first. If it returns false, nothing here runs and false is
		/// returned. Otherwise the name is matched against fixed strings, and true is returned
		/// unless a transfer or redirect ends the request first.
		/// </summary>
		protected override bool ExecuteCommand(string cmdName, int objectType)
		{
			if (!base.ExecuteCommand(cmdName, objectType))
			{
				return (false);
			}

			//--------------------
			// FILE menu
			//--------------------
			if (cmdName.Equals("fileuserroles"))
			{
				Server.Transfer("UserRoles.aspx");
			}
			//--------------------
			// VIEW menu
			//--------------------
			else if (cmdName.Equals("viewprojects"))
			{
				// A view command only stores the new object type. The check at the end of this
				// method then transfers to Admin.aspx, which rebuilds the table for that type.
				SetObjectType(VrUtils.PROJECTS_INDEX);
			}
			else if (cmdName.Equals("viewmodules"))
			{
				SetObjectType(VrUtils.MODULES_INDEX);
			}
			else if (cmdName.Equals("viewbuilds"))
			{
				SetObjectType(VrUtils.BUILDS_INDEX);
			}
			else if (cmdName.Equals("viewreleases"))
			{
				SetObjectType(VrUtils.RELEASES_INDEX);
			}
			else if (cmdName.Equals("viewusers"))
			{
                SetObjectType(VrUtils.USERS_INDEX);
			}
			else if (cmdName.Equals("viewgroups"))
			{
                SetObjectType(VrUtils.GROUPS_INDEX);
			}
			else if (cmdName.Equals("viewgrouptypes"))
			{
                SetObjectType(VrUtils.GROUPTYPES_INDEX);
			}
			else if (cmdName.Equals("viewrequirementtypes"))
			{
                SetObjectType(VrUtils.REQUIREMENTTYPE_INDEX);
			}
			else if (cmdName.Equals("viewtesttypes"))
			{
                SetObjectType(VrUtils.TESTTYPE_INDEX);
			}
			else if (cmdName.Equals("viewissuetypes"))
			{
                SetObjectType(VrUtils.ISSUETYPE_INDEX);
			}
			else if (cmdName.Equals("viewpriority"))
			{
                SetObjectType(VrUtils.PRIORITY_INDEX);
			}
			else if (cmdName.Equals("viewfrequency"))
			{
                SetObjectType(VrUtils.FREQUENCY_INDEX);
			}
			else if (cmdName.Equals("viewseverity"))
			{
                SetObjectType(VrUtils.SEVERITY_INDEX);
			}
			else if (cmdName.Equals("viewstatus"))
			{
                SetObjectType(VrUtils.STATUS_INDEX);
			}
			else if (cmdName.Equals("viewplatforms"))
			{
                SetObjectType(VrUtils.PLATFORM_INDEX);
			}
			else if (cmdName.Equals("viewtestresults"))
			{
                SetObjectType(VrUtils.TESTRESULT_INDEX);
			}
			else if (cmdName.Equals("viewresolutions"))
			{
                SetObjectType(VrUtils.RESOLUTIONS_INDEX);
			}
			else if (cmdName.Equals("viewpermissions"))
			{
				// Response.Redirect ends the response, so this redirect happens before the closing
				// view check.
				Response.Redirect("EditPermissions.aspx");
			}
			else if (cmdName.Equals("actionsadd") || cmdName.Equals("actionsedit"))
			{
				// Add and edit share a target page and pass the command name in the query string,
				// which lets that page tell them apart. For row edits, the handlers have already
				// stored the active id and type before this runs.
				string url = null;
				// Users get their own page.
				if (objectType == VrUtils.USERS_INDEX)
				{
					url = "EditAddUser.aspx";
				}
				// All the other object types share a page.
				else
				{
					url = "EditAddAdmin.aspx";
				}

				url += "?cmd=" + cmdName;
				Server.Transfer(url);
			}
			else if (cmdName.Equals("actionsdelete"))
			{
				// Delete transfers only when an object type is set, that is above zero. Otherwise
				// nothing happens and true is returned.
				if (objectType > 0)
				{
					Server.Transfer("DeleteAdminItem.aspx");
				}
			}
			else if (cmdName.Equals("actionsexport") || cmdName.Equals("actionsimport"))
			{
				// Import and export pass the command name in the query string to the same page.
				string url = "ProjectImportExport.aspx" + "?cmd=" + cmdName;

				Server.Transfer(url);
			}
			else if (cmdName.Equals("toolsconfigure"))
			{
				Server.Transfer("ConfigDb.aspx");
			}
			else if (cmdName.Equals("toolsoptions"))
			{
				Server.Transfer("Options.aspx");
			}

			// Any command starting with view that was not redirected comes here. For example,
			// viewbuilds stores BUILDS_INDEX above and then transfers to Admin.aspx, where
			// LoadTableData lists builds.
			if (cmdName.Substring(0,4).Equals("view"))
			{
				Server.Transfer("Admin.aspx");
			}

			return (true);
		}

		/// <summary>
		/// The cast assumes the event comes from an ImageButton in the table. The row key built by
		/// MakeKey in LoadTableData is split back into object type and id. Both are stored before
		/// ExecuteCommand, so the edit page works on the clicked row. For example, a key made from
		/// BUILDS_INDEX and 7 sets the type to builds and the active id to 7.
		/// </summary>
		private void mainTable_EditCommand(object sender, EventArgs e)
		{
			int otype, objId;			
			System.Web.UI.WebControls.ImageButton ib = (System.Web.UI.WebControls.ImageButton)sender;
			string key = mainVrTable.GetKey(ib);
			ParseKey(key, out otype, out objId);

			SetObjectType(otype);
			SetActiveId(objId);
			
			ExecuteCommand(ButtonNames.actionsedit, otype);
		}

		/// <summary>
		/// Same key parsing as the edit handler, followed by the delete command, which transfers to
		/// DeleteAdminItem.aspx when the parsed type is above zero.
		/// </summary>
		private void mainTable_DeleteCommand(object sender, EventArgs e)
		{
			int otype, objId;			
			System.Web.UI.WebControls.ImageButton ib = (System.Web.UI.WebControls.ImageButton)sender;
			string key = mainVrTable.GetKey(ib);
			ParseKey(key, out otype, out objId);

			SetObjectType(otype);
			SetActiveId(objId);
			
			ExecuteCommand(ButtonNames.actionsdelete, otype);
		}

		//****************************************
		// Util Functions
		//****************************************

		public override object GetObjectFromId(int id)
		{
			// Resolves the id against the stored object type, so the result depends on which list
			// is currently shown.
			int type = GetObjectType();
			return AdminUtils.GetObjectFromId(GetDataCmd(), type, id);
		}

		public override object GetObjectFromSubId(int id)
		{
			// Works like GetObjectFromId but uses the stored sub-object type.
			int subType = GetSubObjectType();
			return AdminUtils.GetObjectFromSubId(GetDataCmd(), subType, id);
		}

	}
}
