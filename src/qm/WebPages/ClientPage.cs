/*
 * Builds the main client page: a main item list with a test-step list and an attachment list
 * beneath it, plus two toolbars that switch the listed item type and start actions. The current
 * project, item type, active item, sub-item and a filter condition are kept in session or
 * base-page state. LoadTable reads that state to fill the three VrTables, and toolbar or row
 * events change it and then redirect or transfer to another page. Command names from buttons go
 * through ExecuteCommand, which lets the base page handle them first and then maps each name to a
 * type change or a target page. Row keys are built with MakeKey and read back with ParseKey to
 * recover an item's type and id.
 */
namespace qm.WebPages
{
    using System;
    using Microsoft.Win32;
    using System.Data;
    using System.IO;
    using System.IO.Compression;
    using System.Web;
    using System.Text;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using dormetro.WebPages;

	/// <summary>
	/// Page base that TrialRegistration derives from; derived pages can switch off this layout
	/// through full-screen mode.
	/// </summary>
	public class ClientPage : VrPage
	{
		//////////////////////////////////////////////////////////////
		// Controls
		//
		protected VrTable attachmentTable;
		/// <summary>
		/// Shown only for tests that have at least one step. Its rows are keyed by MakeKey with
		/// TESTSTEP_INDEX, so the step edit and delete handlers can recover the step id.
		/// </summary>
		protected VrTable testStepsTable;
		protected System.Web.UI.WebControls.Label attachmentLabel;
		protected System.Web.UI.WebControls.Label testStepsLabel;
        
		#region Web Form Designer generated code
		/// <summary>
		/// The page title is set before base.OnInit runs, and handlers are attached afterwards, so
		/// the tables and toolbars they use must exist by then. Both toolbars share one click
		/// handler. The test-step table gets no select handler and the attachment table gets no
		/// edit handler.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			PageTitle = "Cylalio vManage Client";

			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			base.OnInit(e);
		
			//
			// Event handler initializations
			//
			mainToolbar.OnClick += new EventHandler(this.mainToolbar_Click);
			secondaryToolbar.OnClick += new EventHandler(this.mainToolbar_Click);
			mainVrTable.OnSelectRow += new EventHandler(this.mainTable_SelectCommand);
			mainVrTable.OnEditRow += new EventHandler(this.mainTable_EditCommand);
			mainVrTable.OnDeleteRow += new EventHandler(this.mainTable_DeleteCommand);
			testStepsTable.OnEditRow += new EventHandler(this.testStepsTable_EditCommand);
			testStepsTable.OnDeleteRow += new EventHandler(this.testStepsTable_DeleteCommand);
			attachmentTable.OnSelectRow += new EventHandler(this.attachmentTable_SelectCommand);
			attachmentTable.OnDeleteRow += new EventHandler(this.attachmentTable_DeleteCommand);
		}
		#endregion
        
		/// <summary>
		/// The two secondary tables and their labels are created even in full-screen mode, so later
		/// code that touches them finds real objects. Only the normal layout places them in a
		/// three-row container inside the base page's left cell.
		/// </summary>
		protected override HtmlForm GenerateHtmlForm()
		{
			HtmlForm htmlForm = base.GenerateHtmlForm();
			//
			// Code gen for the controls
			//
			attachmentTable = new VrTable();
			attachmentTable.ID = "AttachmentTable";

			testStepsTable = new VrTable();
			testStepsTable.ID = "TestStepsTable";
			// Default attributes
			attachmentLabel = new Label();	
			testStepsLabel = new Label();
		
			// Let the full screen draw happen in base OnInit method.
			if (IsFullScreen())
			{
				return htmlForm;
			}

			// One column with three rows: the main list, then the test steps, then the
			// attachments.
			HtmlTable containerTable = new HtmlTable();
			containerTable.Height = "100%";
			containerTable.Width = "100%";
			containerTable.CellPadding = 10;
			containerTable.CellSpacing = 0;
			containerTable.Align = "Left";

			// Main table row
			HtmlTableRow tableRow = new HtmlTableRow();
			tableRow.Align = "Left";
			tableRow.VAlign = "Top";

			// Column 1
			HtmlTableCell mainCell = new HtmlTableCell();
			mainCell.Width = "100%";
			mainCell.Align = "Left";
			mainCell.VAlign = "Top";

			// Test Steps table row
			HtmlTableRow tabRow2 = new HtmlTableRow();
			HtmlTableCell tabCol2 = new HtmlTableCell();
			tabCol2.Width = "100%";

			// Attachment table row
			HtmlTableRow tabRow3 = new HtmlTableRow();
			// The attachment row is the only row given a 100% height.
			tabRow3.Height = "100%";
			tabRow3.Align = "Left";
			tabRow3.VAlign = "Top";
			HtmlTableCell tabCol3 = new HtmlTableCell();
			tabCol3.Width = "100%";
			tabCol3.Align = "Left";
			tabCol3.VAlign = "Top";

			mainCell.Controls.Add(mainLabel);
			mainCell.Controls.Add(mainVrTable);
			tabCol2.Controls.Add(testStepsLabel);
			tabCol2.Controls.Add(testStepsTable);
			tabCol3.Controls.Add(attachmentLabel);
			tabCol3.Controls.Add(attachmentTable);

			tableRow.Controls.Add(mainCell);
			tabRow2.Controls.Add(tabCol2);
			tabRow3.Controls.Add(tabCol3);
			containerTable.Controls.Add(tableRow);
			containerTable.Controls.Add(tabRow2);
			containerTable.Controls.Add(tabRow3);
			
			HtmlTableCell leftTableCell = GetLeftTableCell();
			leftTableCell.Controls.Add(containerTable);
			return htmlForm;
		}
		
		#region Implementation - VrPage methods

		/// <summary>
		/// Refills the main list first and then the step and attachment lists. Each of these reads
		/// the object type and active id from page state, so anything set earlier by SetObjectType
		/// or SetActiveId shows up here.
		/// </summary>
		protected override void LoadTable()
		{
			mainVrTable.ClearRows();
			mainVrTable.ImagePath = GetImagePath();
			// Populate list and grid items...
			mainVrTable.EnableViewState = true;
			mainVrTable.Width = Unit.Percentage(100);
			LoadTableData();
			LoadTestStepsList();
			LoadAttachmentList();
		}

		/// <summary>
		/// Picks the query and the columns by object type. With no project (an id below 0) it
		/// returns before any header is set and also skips HandleTableAndLabelVisibility. A type
		/// that matches no branch leaves the table empty but still runs the visibility handling.
		/// </summary>
		public virtual void LoadTableData()
		{
			int objType = GetObjectType();
			long projectId = GetProjectId();
			if (GetProjectId() < 0)
			{
				return;	
			}
			int activeId = GetActiveId();
			string condition = this.GetCondition();
			if (activeId > 0)
			{
				// The active row is chosen by key before any rows are added; for example, test 12
				// is selected as MakeKey(TESTS_INDEX, 12).
				mainVrTable.SelectRow(MakeKey(objType, activeId));
			}
			// Default action set; only the schedules branch keeps it, and every other branch
			// replaces it.
			mainVrTable.SetActions(false, true, true);
			mainVrTable.ActionVerb = VrPage.GetString("Action");
			if (objType == VrUtils.FILTERS_INDEX)
			{
				Filter filter = new Filter();
				filter.SetDataCmd(GetDataCmd());
				Filter[] filterArray = filter.GetAll();
				mainVrTable.SetActions(true, false, true);
				mainVrTable.SetHeader(new string[] {
														VrPage.GetString("Id"), 
														VrPage.GetString("Item"), 
														VrPage.GetString("Name")},
					new int[] {2, 1, 1});
				for (int i = 0; i < filterArray.Length; i++)
				{
					// A filter stores its item type as a number in Description, which is parsed
					// and turned into a localized type name for the Item column. A Description
					// that is not a number throws FormatException here.
					string str = VrPage.GetString(VrUtils.DecodeObject(int.Parse(filterArray[i].Description)));				
					mainVrTable.AddRow(MakeKey(VrUtils.FILTERS_INDEX, filterArray[i].Id), 
						new string[]
						{
							System.Convert.ToString(filterArray[i].Id), 
							str,
							filterArray[i].Name});
				}
			}
			else if (objType == VrUtils.REQUIREMENTS_INDEX)
			{
				mainVrTable.SetActions(true, true, true);
				Requirement req = new Requirement();
				req.SetDataCmd(GetDataCmd());
				// The session condition narrows the query, and it is empty text when none is set.
				Requirement[] requirementArray = req.GetFromCondition((int)projectId, condition);
				mainVrTable.SetHeader(new string[] {VrPage.GetString("Id"), VrPage.GetString("Name")},
					new int[] {2, 1});
				for (int i = 0; i < requirementArray.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.REQUIREMENTS_INDEX, requirementArray[i].RequirmentId), 
						new string[] 
						{
							Convert.ToString(requirementArray[i].RequirmentId),
							requirementArray[i].CustomizedName
						});
				}
			}
			else if (objType == VrUtils.SCHEDULES_INDEX)
			{
				Schedule sched = new Schedule();
				sched.SetDataCmd(GetDataCmd());
				// Schedules ignore the session condition, are read per project only, and show
				// Runtime in the Name column.
				Schedule[] schedArray = sched.Get((int)projectId);
				mainVrTable.SetHeader(new string[] {VrPage.GetString("Id"), VrPage.GetString("Name")},
					new int[] {2, 1});
				for (int i = 0; i < schedArray.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.SCHEDULES_INDEX, schedArray[i].ScheduleId), 
						new string[] 
						{
							Convert.ToString(schedArray[i].ScheduleId),
							schedArray[i].Runtime
						});
				}
			}
			else if (objType == VrUtils.TESTS_INDEX)
			{
				mainVrTable.SetActions(true, true, true);
				Test test = new Test();
				test.SetDataCmd(GetDataCmd());
				Test[] testArray = test.GetFromCondition((int)projectId, condition);
				mainVrTable.SetHeader(new string[] {VrPage.GetString("Id"), VrPage.GetString("Name")},
					new int[] {2, 1});
				for (int i = 0; i < testArray.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.TESTS_INDEX, testArray[i].TestId), 
						new string[] 
						{
							Convert.ToString(testArray[i].TestId),
							testArray[i].CustomizedName
						});
				}
			}
			else if (objType == VrUtils.ISSUES_INDEX)
			{
				mainVrTable.SetActions(true, true, true);
				Issue issue = new Issue();
				issue.SetDataCmd(GetDataCmd());
				Issue[] issueArray = issue.GetFromCondition((int)projectId, condition);
				mainVrTable.SetHeader(new string[] {VrPage.GetString("Id"), VrPage.GetString("Name")},
					new int[] {2, 1});
				for (int i = 0; i < issueArray.Length; i++)
				{
					mainVrTable.AddRow(MakeKey(VrUtils.ISSUES_INDEX, issueArray[i].IssueId), 
						new string[] 
						{
							Convert.ToString(issueArray[i].IssueId),
							issueArray[i].CustomizedName
						});
				}
			}
			this.HandleTableAndLabelVisibility(objType);
		}

		/// <summary>
		/// Shared setup for the secondary lists: the image path and full width.
		/// </summary>
		protected void InitList(VrTable list)
		{
			list.ImagePath = GetImagePath();
			list.Width = Unit.Percentage(100);
		}

		protected virtual void LoadAttachmentList()
		{
			// Only a negative active id hides the attachment controls without a query; zero still
			// loads.
			if(GetActiveId() < 0)
			{
				attachmentLabel.Visible = false;
				attachmentTable.Visible = false;
			}
			else
			{
				LoadAttachmentList(GetActiveId());
			}
		}

		protected virtual void LoadAttachmentList(int objId)
		{
			InitList(attachmentTable);
			attachmentTable.ActionEdit = false;
			LoadAttachmentListData(objId);
		}

		/// <summary>
		/// Attachments are fetched by the main object type and item id. Rows are keyed by the bare
		/// attachment id (for example "7") rather than by MakeKey, because the attachment handlers
		/// put the key straight into a URL or into int.Parse.
		/// </summary>
		public virtual void LoadAttachmentListData(int objId)
		{
			int objectType = GetObjectType();
			Attachment att = new Attachment(objectType);
			att.SetDataCmd(GetDataCmd());
			Attachment[] attArray = att.Get(objId);
			int subId = GetActiveSubId();
			int subObjectType = GetSubObjectType();
			if (subId > 0)
			{
				attachmentTable.SelectRow(MakeKey(subObjectType, subId));
			}
			attachmentTable.SetActions(true, false, true);
			attachmentTable.ActionVerb = VrPage.GetString("Action");
			attachmentTable.ClearRows();
			attachmentTable.SetHeader(new string[] {VrPage.GetString("File"), VrPage.GetString("Location")});
			for (int i = 0; i < attArray.Length; i++)
			{
				attachmentTable.AddRow(Convert.ToString(attArray[i].AttachmentId), 
					new string[] 
					{
						attArray[i].Name,
						attArray[i].Path
					});
			}
			attachmentLabel.Text = VrPage.GetString("Attachments");
			// The label and the table appear only when at least one attachment exists.
			attachmentLabel.Visible = (attArray.Length > 0) ? true: false;
			attachmentTable.Visible = (attArray.Length > 0) ? true: false;
		}

		protected virtual void LoadTestStepsList()
		{
			// Steps are loaded only for a test with a non-negative active id; for any other type
			// both step controls are hidden.
			if(GetActiveId() >= 0 && GetObjectType() == VrUtils.TESTS_INDEX)
			{
				LoadTestStepsList(GetActiveId());
			}
			else
			{
				testStepsLabel.Visible = false;
				testStepsTable.Visible = false;
			}
		}

		protected virtual void LoadTestStepsList(int objId)
		{
			InitList(testStepsTable);
			LoadTestStepsListData(objId);
		}

		/// <summary>
		/// Only edit and delete actions are enabled for steps. The label and table are hidden when
		/// the test has no steps.
		/// </summary>
		public virtual void LoadTestStepsListData(int id)
		{
			TestStep ts = new TestStep();
			ts.SetDataCmd(GetDataCmd());
			TestStep[] tsArray = ts.Get(id);
			int subId = GetActiveSubId();
			int subObjectType = GetSubObjectType();
			if (subId > 0)
			{
				testStepsTable.SelectRow(MakeKey(subObjectType, subId));
			}
			testStepsTable.SetActions(false, true, true);
			testStepsTable.ActionVerb = VrPage.GetString("Action");
			testStepsTable.ClearRows();
			testStepsTable.SetHeader(new string[] 
										{
											VrPage.GetString("Step"),
											VrPage.GetString("Action"),
											VrPage.GetString("Expected_Result")
										});
			for (int i = 0; i < tsArray.Length; i++)
			{
				testStepsTable.AddRow(MakeKey(VrUtils.TESTSTEP_INDEX, tsArray[i].TestStepId), 
					new string[] 
					{
						tsArray[i].Step,
						tsArray[i].Actions,
						tsArray[i].ExpectedResult
					});
			}
			testStepsLabel.Text = VrPage.GetString("TestSteps");
			testStepsLabel.Visible = (tsArray.Length > 0) ? true: false;
			testStepsTable.Visible = (tsArray.Length > 0) ? true: false;
		}

		/// <summary>
		/// Rebuilds both toolbars when bToolbar is set. SetObjectType also calls this method, so
		/// each build starts with InitTable. The last string of each button is the command name
		/// that mainToolbar_Click reads later. The type buttons take their state from
		/// GetButtonState, and extra buttons are added only for issues and tests.
		/// </summary>
		protected override void LoadToolbar()
		{
			if (bToolbar)
			{
				int objType = GetObjectType();
				mainToolbar.InitTable();
				mainToolbar.ImagePath = GetImagePath();
				mainToolbar.AddButton(VrPage.GetString("Open"), "open-project.gif", "fileopen");
				mainToolbar.AddSeparator();
				mainToolbar.AddButton(VrPage.GetString("Add"), "add.gif", "actionsadd");
				mainToolbar.AddButton(VrPage.GetString("Edit"), "edit.gif", "actionsedit");
				mainToolbar.AddButton(VrPage.GetString("Delete"), "delete.gif", "actionsdelete");
				mainToolbar.AddButton(VrPage.GetString("Attach"), "attach.gif", "actionsattachments");
				mainToolbar.AddButton(VrPage.GetString("Link"), "link.gif", "actionslink");
				mainToolbar.AddSeparator();
				mainToolbar.AddButton(VrPage.GetString("Reports"), "reports.gif", "reportsshow");
				mainToolbar.AddButton(VrPage.GetString("Password"), "change-password.gif", "toolschangepassword");
				mainToolbar.AddButton(VrPage.GetString("Logout"), "logout.gif", "logout");
				mainToolbar.AddSeparator();
				mainToolbar.AddButton(VrPage.GetString("Help"), "help.gif", "help");
				mainToolbar.AddButton(VrPage.GetString("Demo"), "demo.gif", "demo");

				secondaryToolbar.InitTable();
				secondaryToolbar.ImagePath = GetImagePath();
				secondaryToolbar.AddButton(VrPage.GetString("Requirements"), "requirements.gif", "viewrequirements", GetButtonState(VrUtils.REQUIREMENTS_INDEX));
				secondaryToolbar.AddButton(VrPage.GetString("Issues"), "issues.gif", "viewissues", GetButtonState(VrUtils.ISSUES_INDEX));
				secondaryToolbar.AddButton(VrPage.GetString("Schedules"), "schedule.gif", "viewschedules", GetButtonState(VrUtils.SCHEDULES_INDEX));
				secondaryToolbar.AddButton(VrPage.GetString("Tests"), "tests.gif", "viewtests", GetButtonState(VrUtils.TESTS_INDEX));
				secondaryToolbar.AddButton(VrPage.GetString("Filters"), "filters.gif", "viewfilters", GetButtonState(VrUtils.FILTERS_INDEX));
				if (objType == VrUtils.ISSUES_INDEX)
				{
					secondaryToolbar.AddSeparator();
					secondaryToolbar.AddButton(VrPage.GetString("Assign"), "assign-issues.gif", "actionsissueassign");
					secondaryToolbar.AddButton(VrPage.GetString("Fix"), "fix-issues.gif", "actionsissuefix");
					secondaryToolbar.AddButton(VrPage.GetString("Verify"), "verify-issues.gif", "actionsissueverifyfix");
					secondaryToolbar.AddButton(VrPage.GetString("Close"), "close-issues.gif", "actionsissueclose");
					secondaryToolbar.AddButton(VrPage.GetString("Reopen"), "reopen-issues.gif", "actionsissuereopen");
					secondaryToolbar.AddButton(VrPage.GetString("Comment"), "add-comments-to-issue.gif", "actionsissueaddcomment");					
				}
				else if (objType == VrUtils.TESTS_INDEX)
				{
					secondaryToolbar.AddSeparator();
					secondaryToolbar.AddButton(VrPage.GetString("AddStep"), "teststeps.gif", "actionsaddstep");
					secondaryToolbar.AddButton(VrPage.GetString("RunHistory"), "testrun.gif", "actionstestrun");
					secondaryToolbar.AddButton(VrPage.GetString("Execute"), "execute_test.gif", "actionsexecute");
				}
			}
		}
		#endregion

		#region Event Handlers
		private void mainToolbar_Click(object sender, System.EventArgs e)
		{
			int objType = GetObjectType();
			string cmdName = "";
			// The sender may be an image button or a link button. Any other sender leaves the
			// command name empty, and an empty name matches no branch in ExecuteCommand.
			if(sender is ImageButton)
			{
				cmdName = ((ImageButton)sender).CommandName;
			}
			else if(sender is LinkButton)
			{
				cmdName = ((LinkButton)sender).CommandName;
			}
			// Every toolbar click clears the session filter condition, so a filtered list goes
			// back to the full list.
			SetCondition(null);
			ExecuteCommand(cmdName, objType);
		}

		/// <summary>
		/// The base page sees the command first, and this method returns false whenever the base
		/// returns false. The first chain changes the object type or transfers. Server.Transfer
		/// ends the current request, so no code after a transfer runs. The second chain redirects
		/// view commands and opens issue history or workflow.
		/// </summary>
		protected override bool ExecuteCommand(string cmdName, int objectType)
		{
			if(!base.ExecuteCommand(cmdName, objectType))
			{
				return false;
			}
			// Handle toolbar menu items...
			if (cmdName.Equals("fileopen"))
			{
				Server.Transfer("OpenProject.aspx");
			}
			else if (cmdName.Equals("viewrequirements"))
			{
				SetObjectType(VrUtils.REQUIREMENTS_INDEX);
			}
			else if (cmdName.Equals("viewissues"))
			{
				SetObjectType(VrUtils.ISSUES_INDEX);
			}
			else if (cmdName.Equals("viewschedules"))
			{
				SetObjectType(VrUtils.SCHEDULES_INDEX);
			}
			else if (cmdName.Equals("viewtests"))
			{
				SetObjectType(VrUtils.TESTS_INDEX);
			}
			else if (cmdName.Equals("actionsadd"))
			{
				if (objectType == VrUtils.REQUIREMENTS_INDEX)
				{
					Server.Transfer("EditAddRequirement.aspx?m=a");
				}
				else if (objectType == VrUtils.SCHEDULES_INDEX)
				{
					Server.Transfer("EditAddSchedule.aspx?m=a");
				}
				else if (objectType == VrUtils.TESTS_INDEX)
				{
					Server.Transfer("EditAddTest.aspx?m=a");
				}
				else if (objectType == VrUtils.ISSUES_INDEX)
				{
					Server.Transfer("EditAddIssue.aspx?m=a");
				}
			}
			else if (cmdName.Equals("actionsedit"))
			{
				// When there is no positive active id, editing goes to SingleItem.aspx instead of
				// an editor.
				if (GetActiveId() > 0)
				{
					if (objectType == VrUtils.REQUIREMENTS_INDEX)
					{
						Server.Transfer("EditAddRequirement.aspx?m=e");
					}
					else if (objectType == VrUtils.SCHEDULES_INDEX)
					{
						Server.Transfer("EditAddSchedule.aspx?m=e");
					}
					else if (objectType == VrUtils.TESTS_INDEX)
					{
						Server.Transfer("EditAddTest.aspx?m=e");
					}
					else if (objectType == VrUtils.ISSUES_INDEX)
					{
						Server.Transfer("EditAddIssue.aspx?m=e");
					}
				}
				else
				{
					Server.Transfer("SingleItem.aspx");
				}
			}
			else if (cmdName.Equals("actionsdelete"))
			{
				// Delete, attach and link check only that the object type is positive.
				if (objectType > 0)
				{
					Server.Transfer("DeleteClientItem.aspx");
				}
			}
			else if (cmdName.Equals("actionsattachments"))
			{
				if (objectType > 0)
				{
					Server.Transfer("AddRemoveAttachment.aspx");
				}				
			}
			else if (cmdName.Equals("actionslink"))
			{
				if (objectType > 0)
				{
					Server.Transfer("LinkItems.aspx");
				}				
			}
			else if (cmdName.Equals("actionsissueassign") 
				|| cmdName.Equals("actionsissueverifyfix")
				|| cmdName.Equals("actionsissueclose")
				|| cmdName.Equals("actionsissuereopen")
				|| cmdName.Equals("actionsissueaddcomment")
				|| cmdName.Equals("actionsissuefix"))
			{
				if(objectType == VrUtils.ISSUES_INDEX)
				{
					Server.Transfer("ActionIssue.aspx?cmd=" + cmdName);
				}
			}
			else if (cmdName.Equals("actionsaddstep"))
			{
				Server.Transfer("EditAddTestStep.aspx?m=a");
			}
			else if (cmdName.Equals("actionstestrun"))
			{
				Server.Transfer("TestRunList.aspx");
			}
			else if (cmdName.Equals("actionsexecute"))
			{
				Server.Transfer("Execution.aspx");
			}
			else if (cmdName.Equals("viewfilters"))
			{
				// The type being viewed is stored with SetFilterType before the object type
				// becomes FILTERS_INDEX, so it survives the switch.
				SetFilterType(objectType);
				SetObjectType(VrUtils.FILTERS_INDEX);
				Server.Transfer("FilterItems.aspx");
			}
			else if (cmdName.Equals("reportsshow"))
			{
				Server.Transfer("CustomReports.aspx");
			}
			else if (cmdName.Equals("toolschangepassword"))
			{
				Server.Transfer("ChangePassword.aspx");
			}
			else if(cmdName.Equals("toolsconfigure"))
			{
				Server.Transfer("ConfigDb.aspx");
			}
			else if(cmdName.Equals("toolsoptions"))
			{
				Server.Transfer("Options.aspx");
			}
			// View commands redirect to Client.aspx, which starts a new request that lists the
			// type set above. Issue history and workflow need both a positive item id and a
			// positive project id.
			if(cmdName.Equals("viewrequirements")
				|| cmdName.Equals("viewissues")
				|| cmdName.Equals("viewschedules")
				|| cmdName.Equals("viewtests"))
			{
				Response.Redirect("Client.aspx");
			}
			else if(cmdName.Equals("viewissuehistory"))
			{
				int id = GetActiveId();
				int projectId = GetProjectId();
				if(id > 0 && projectId > 0)
				{
					ViewItem(VrUtils.ISSUEHISTORY_INDEX, id, projectId);
				}
			}
			else if(cmdName.Equals("viewissueworkflow"))
			{
				int id = GetActiveId();
				int projectId = GetProjectId();
				if(id > 0 && projectId > 0)
				{
					ViewItem(VrUtils.ISSUEWORKFLOW_INDEX, id, projectId);
				}
			}
			return true;
		}
		/// <summary>
		/// Recovers the project, item type and id for a row from the control that raised the event.
		/// When no project is set it returns false, with the type left as UNKNOWN_INDEX and the id
		/// as INVALID_OBJECT_ID. Otherwise it returns whatever ParseKey reports.
		/// </summary>
		private bool GetTableItem(object sender, out int projectId, out int objectType, out int id)
		{
			objectType = VrUtils.UNKNOWN_INDEX;
			id = VrPage.INVALID_OBJECT_ID;
			projectId = GetProjectId();
			if(projectId < 0)
			{
				return false;
			}
			string lineKey = mainVrTable.GetKey((Control)sender);
			bool ret = ParseKey(lineKey, out objectType, out id);
			return ret;
		}

		private void mainTable_SelectCommand(object sender, System.EventArgs e)
		{
			int projectId, objectType, id;
			// Validate selection...
			if(!GetTableItem(sender, out projectId, out objectType, out id))
				return;
			// A filter row is not selected; it is applied through ViewFilter instead.
			if(objectType == VrUtils.FILTERS_INDEX)
			{
				ViewFilter(id, projectId);
				return;
			}
			// The id becomes active and the side lists are reloaded before the item view opens.
			// Attachments reload for every type except schedules, and steps reload only for tests.
			SetActiveId(id);
			if(GetObjectType() != VrUtils.SCHEDULES_INDEX)
			{
				LoadAttachmentList(id);
			}
			if(GetObjectType() == VrUtils.TESTS_INDEX)
			{
				LoadTestStepsList(id);
			}
			ViewItem(objectType, id, projectId);
		}

		/// <summary>
		/// Does the same preparation as selection but ends with the edit command. Because the row
		/// id was just made active, a positive id makes ExecuteCommand choose the editor page.
		/// </summary>
		private void mainTable_EditCommand(object sender, System.EventArgs e)
		{
			int projectId, objectType, id;
			// Validate selection...
			if(!GetTableItem(sender, out projectId, out objectType, out id))
				return;

			if(objectType == VrUtils.FILTERS_INDEX)
			{
				ViewFilter(id, projectId);
				return;
			}
			SetActiveId(id);
			if(GetObjectType() != VrUtils.SCHEDULES_INDEX)
			{
				LoadAttachmentList(id);
			}
			if(GetObjectType() == VrUtils.TESTS_INDEX)
			{
				LoadTestStepsList(id);
			}
			ExecuteCommand("actionsedit", objectType);
		}

		private void mainTable_DeleteCommand(object sender, System.EventArgs e)
		{
			int projectId, objectType, id;
			// Validate selection...
			if(!GetTableItem(sender, out projectId, out objectType, out id))
				return;
			// The row's id is made active so that the delete command, which checks only the type,
			// acts on this row.
			SetActiveId(id);
			ExecuteCommand("actionsdelete", objectType);
		}
		
		private void testStepsTable_EditCommand(object sender, System.EventArgs e)
		{
			int projectId, subObjectType, subId;
			// Validate selection...
			if(!GetTableItem(sender, out projectId, out subObjectType, out subId))
				return;
			// In this class SetSubObjectType also calls Refresh.
			SetSubObjectType(subObjectType);
			SetActiveSubId(subId);
			Server.Transfer("EditAddTestStep.aspx?m=e");
		}

		/// <summary>
		/// Deletes the step inside a transaction. On an exception it rolls back and shows and logs
		/// the error. The finally block commits and reloads all lists.
		/// </summary>
		private void testStepsTable_DeleteCommand(object sender, System.EventArgs e)
		{
			try
			{
				BeginTransaction();
				Control ctrl = (Control)sender;
				string lineKey = testStepsTable.GetKey(ctrl);
				int subObjectType, subObjectId;
				ParseKey(lineKey, out subObjectType, out subObjectId);
				TestStep ts = new TestStep();
				ts.SetDataCmd(GetDataCmd());
				// The step is loaded using the id parsed from the row key. Its row is removed only
				// when Delete reports success.
				ts = ts.Get((long)subObjectId);
				if(ts.Delete())
				{
					testStepsTable.DeleteRow(lineKey);
				}
			}
			catch(Exception ex)
			{
				Rollback();
				DisplayMessage(ex);
				VrUtils.LogMessage(ex);
			}
			finally
			{
				Commit();
				LoadTable();
			}
		}
		
		private void attachmentTable_SelectCommand(object sender, System.EventArgs e)
		{
			Control ctrl = (Control)sender;
			string id = attachmentTable.GetKey(ctrl);

			int objType = GetObjectType();
			// The current object type goes into ty and the row key, which is the attachment id,
			// goes into i.
			string s = "OpenAttachment.aspx?ty=" + Convert.ToString(objType) + "&i=" + id;
			Server.Transfer(s);
		}

		/// <summary>
		/// Removes an attachment from the active item and reports success or failure as a message.
		/// A key that is not numeric makes int.Parse throw, which the catch block rolls back and
		/// logs. The finally block commits and reloads.
		/// </summary>
		private void attachmentTable_DeleteCommand(object sender, System.EventArgs e)
		{
			try
			{
				BeginTransaction();
				Control ctrl = (Control)sender;
				string id = attachmentTable.GetKey(ctrl);
				Attachment att = new Attachment(GetObjectType());
				att.SetDataCmd(GetDataCmd());
				if(att.Delete(int.Parse(id), GetActiveId(true), GetObjectType()))
				{
					DisplayMessage("Remove_Attachment_Success", VrPage.MSG_INFO);
				}
				else
				{
					DisplayMessage("Remove_Attachment_Failure", VrPage.MSG_ERROR);
				}
			}
			catch(Exception ex)
			{
				Rollback();
				DisplayMessage(ex);
				VrUtils.LogMessage(ex);
			}
			finally
			{
				Commit();
				LoadTable();
			}
		}
		#endregion

		#region Implementation
		
		/// <summary>
		/// Resolves the id against the current object type through ClientUtils.
		/// </summary>
		public override object GetObjectFromId(int id)
		{
			int objType = GetObjectType();
			return qm.ClientUtils.GetObjectFromId(GetDataCmd(), objType, id);
		}

		/// <summary>
		/// Resolves the id against the sub object type, not the main type.
		/// </summary>
		public override object GetObjectFromSubId(int id)
		{
			int objType = GetSubObjectType();
			return qm.ClientUtils.GetObjectFromSubId(GetDataCmd(), objType, id);
		}
		
		/// <summary>
		/// Stores the project id in session as an int, and null clears it. A string that is not
		/// numeric throws FormatException from int.Parse.
		/// </summary>
		public void SetProjectId(string projectId)
		{
			if(projectId == null)
			{
				Session["ProjectId"] = null;
			}
			else
			{
				Session["ProjectId"] = int.Parse(projectId);
			}
		}

		/// <summary>
		/// Returns -1 when no project is set; callers treat any negative value as having no
		/// project.
		/// </summary>
		public int GetProjectId()
		{
			if(Session["ProjectId"] == null)
			{
				return -1;
			}
			else
			{
				return (int)Session["ProjectId"];
			}
		}

		/// <summary>
		/// Throws VrException with a localized message only when bDisplayError is true and no
		/// project is set; otherwise the value, negative or not, is returned.
		/// </summary>
		public int GetProjectId(bool bDisplayError)
		{
			int projId = GetProjectId();
			if (projId < 0)
			{
				if(bDisplayError)
				{
					throw new VrException(VrPage.GetString("No_Project_Selected"));
				}
			}
			return projId;
		}

		public void ShowHorizontalSeparator(bool show)
		{
			// FindControl returns null when no control has this id, and setting BgColor would then
			// throw.
			HtmlTableCell separatorCell = (HtmlTableCell)this.FindControl("horizseparator");
			if(show)
			{
				separatorCell.BgColor = COLOR_SEPARATOR;
			}
			else
			{
				separatorCell.BgColor = COLOR_LEFT;
			}
		}

		/// <summary>
		/// Edit mode means the query string has m=e, which the editor transfers put in their URLs.
		/// A missing or different value counts as not edit mode.
		/// </summary>
		public bool IsEditMode()
		{
			string mode = Request.QueryString["m"];
			if(mode != null && mode.Equals("e"))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Applies a saved filter. Its Description holds the item type as a number, and its
		/// Condition holds condition text with user placeholders. The expanded condition is written
		/// to session and the matching view command runs. That command redirects to Client.aspx,
		/// where LoadTableData passes the condition to GetFromCondition. Calling ExecuteCommand
		/// directly avoids the condition reset that a toolbar click does.
		/// </summary>
		public void ViewFilter(int id, int projectId)
		{
			// Get the filter...
			Filter filter = new Filter();
			filter.SetDataCmd(GetDataCmd());
			filter = filter.GetFromKey(id);
			// Parse the filter back into SQL...
			int objectType = int.Parse(filter.Description);
			string condition = ParseCondition(filter.Condition);
			// Activate the type of item in the filter...
			SetCondition(condition);
			if(objectType == VrUtils.ISSUES_INDEX)
			{
				ExecuteCommand("viewissues", objectType);
			}
			else if(objectType == VrUtils.REQUIREMENTS_INDEX)
			{
				ExecuteCommand("viewrequirements", objectType);
			}
			else if(objectType == VrUtils.TESTS_INDEX)
			{
				ExecuteCommand("viewtests", objectType);
			}
			else if(objectType == VrUtils.SCHEDULES_INDEX)
			{
				ExecuteCommand("viewschedules", objectType);
			}
			// Reached when the filter's type matches none of the four view commands, since those
			// commands redirect away.
			Refresh();
		}

		public void ViewItem(int objectType, int id, int projectId)
		{
			// The query string carries only the type and id; for id 12 it ends in "&id=12".
			string url = string.Format("ViewClientItem.aspx?objecttype={0}&id={1}", objectType, id);
			Server.Transfer(url);
			Refresh();
		}

		private void SetCondition(string sCondition)
		{
			// A null or empty condition clears the session entry; any other text is stored as
			// given.
			if (sCondition != null && sCondition.Length == 0)
			{
				Session["Condition"] = null;
			}
			else
			{
				Session["Condition"] = sCondition;
			}
		}

		private string GetCondition()
		{
			// Returns empty text when nothing is stored, so the query methods never receive null.
			string sCondition = (string)Session["Condition"];
			if(sCondition == null)
			{
				sCondition = "";
			}
			return sCondition;
		}
		
		/// <summary>
		/// Swaps in the active user's id and group id for the $_VMUSERID and $_VMGROUPID
		/// placeholders; for example, user id 5 turns "x = $_VMUSERID" into "x = 5". A null
		/// condition throws on Replace.
		/// </summary>
		private string ParseCondition(string sCondition)
		{
			// Go through the items in the condition and parse for some known strings...
			User user = GetActiveUser();
			sCondition = sCondition.Replace("$_VMUSERID", Convert.ToString(user.UserId));
			sCondition = sCondition.Replace("$_VMGROUPID", Convert.ToString(user.GroupId));
			return sCondition;
		}
		/// <summary>
		/// Rebuilds the toolbars on every type change so that the type-specific buttons match the
		/// new type.
		/// </summary>
		public override void SetObjectType(int objectType)
		{
			base.SetObjectType(objectType);
			LoadToolbar();
		}

		/// <summary>
		/// Records the sub object type and then refreshes the page.
		/// </summary>
		public override void SetSubObjectType(int subObjectType)
		{
			base.SetSubObjectType(subObjectType);
			Refresh();
		}
		#endregion
	}
}
