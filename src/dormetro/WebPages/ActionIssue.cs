/*
 * Shows and applies one issue action (assign, fix, verify fix, close, reopen or add comment),
 * chosen by the "cmd" query string value, which both handlers read on every request. On the first
 * request Page_Load relabels and fills the shared controls for that command and, for fix, verify
 * fix and reopen, rejects an issue whose status is not the one the action starts from. On submit
 * btnSubmit_Click opens a transaction, sets the new status, writes the issue through Update, and
 * adds an IssueWorkflow record. It then emails the assigned user through NotifyIssue. Status ids
 * move as follows: assign sets 3, fix sets 5 or 7, verify sets 6 or 4, close sets 7 and reopen
 * sets 4.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using qm;
using qm.WebPages;

namespace dormetro.WebPages
{
	public class ActionIssue : ClientPage
	{
		/// <summary>
		/// The same controls serve every command: cmbOne holds users for assign, resolutions for
		/// fix and close, and pass/fail for verify fix, while txtTwo is shown only for fix.
		/// </summary>
		protected HtmlTableCell dialogcaption;
		protected System.Web.UI.WebControls.Label lblOne;
		protected System.Web.UI.WebControls.DropDownList cmbOne;
		protected System.Web.UI.WebControls.Label lblTwo;
		protected System.Web.UI.WebControls.TextBox txtTwo;
		protected System.Web.UI.WebControls.Label lblNotes;
		protected System.Web.UI.WebControls.TextBox txtNotes;
		protected System.Web.UI.WebControls.Button btnSubmit;

		protected void Page_Load(object sender, EventArgs e)
		{
			try
			{
				if (!IsPostBack)
				{
					// The issue is needed here only so ValidateStatus can check its current
					// status.
					Issue issue = (Issue)GetActiveObject(true);
					// The user list is loaded for every command, but only the assign branch uses
					// it.
					User[] users = ((User)CreateDataItem(VrUtils.USERS_INDEX)).Get();
					
					string caption = "";
					// When the query string has no "cmd", cmd.Equals throws a
					// NullReferenceException, which the catch below displays. An unknown command
					// matches no branch and leaves the caption empty.
					string cmd = Request.QueryString["cmd"];
					if (cmd.Equals("actionsissueassign"))
					{
						lblOne.Text = VrPage.GetString("Assign_To");
						lblTwo.Visible = false;
						txtTwo.Visible = false;
						caption = VrPage.GetString("Issue_Assign");
						
						foreach (User user in users)
						{
							ListItem li = new ListItem(user.UserName, Convert.ToString(user.UserId));
							cmbOne.Items.Add(li);
						}
					}
					else if (cmd.Equals("actionsissuefix"))
					{
						// Fix is offered only at status 3, which is the status that assign sets.
						ValidateStatus(issue, new int[] { 3 });
						
						lblOne.Text = VrPage.GetString("Resolution");
						lblTwo.Text = VrPage.GetString("Duration");
						caption = VrPage.GetString("Issue_Fix");
						
						Resolution res = new Resolution();
						res.SetDataCmd(GetDataCmd());
						Resolution[] resolutions = res.Get();
						foreach (Resolution resolution in resolutions)
						{
							ListItem li = new ListItem(resolution.ResolutionName, Convert.ToString(resolution.ResolutionId));
							cmbOne.Items.Add(li);
						}
					}
					else if (cmd.Equals("actionsissueverifyfix"))
					{
						// Verify is offered only at status 5, which is the status that a passing
						// fix sets.
						ValidateStatus(issue, new int[] { 5 });
						
						lblOne.Text = VrPage.GetString("Result");
						lblTwo.Visible = false;
						txtTwo.Visible = false;
						caption = VrPage.GetString("Issue_Verify_Fix");
						
						// These values, "1" and "0", are what the verify branch of btnSubmit_Click
						// parses.
						ListItem li = new ListItem(VrPage.GetString("Pass"), "1");
						cmbOne.Items.Add(li);
						li = new ListItem(VrPage.GetString("Fail"), "0");
						cmbOne.Items.Add(li);
					}
					else if (cmd.Equals("actionsissueclose"))
					{
						lblOne.Text = VrPage.GetString("Resolution");
						lblTwo.Visible = false;
						txtTwo.Visible = false;
						caption = VrPage.GetString("Issue_Close");
						
						Resolution res = new Resolution();
						res.SetDataCmd(GetDataCmd());
						Resolution[] resolutions = res.Get();
						foreach (Resolution resolution in resolutions)
						{
							ListItem li = new ListItem(resolution.ResolutionName, Convert.ToString(resolution.ResolutionId));
							cmbOne.Items.Add(li);
						}
					}
					else if (cmd.Equals("actionsissuereopen"))
					{
						// Reopen is offered only at status 7, which is set by close or by a
						// failing fix.
						ValidateStatus(issue, new int[] { 7 });
						
						lblOne.Visible = false;
						cmbOne.Visible = false;
						lblTwo.Visible = false;
						txtTwo.Visible = false;
						caption = VrPage.GetString("Issue_Reopen");
					}
					else if (cmd.Equals("actionsissueaddcomment"))
					{
						lblOne.Visible = false;
						cmbOne.Visible = false;
						lblTwo.Visible = false;
						txtTwo.Visible = false;
						caption = VrPage.GetString("Issue_Add_Comment");
					}

					// The caption cell is looked up by id rather than through the dialogcaption
					// field, and a missing cell is skipped.
					HtmlTableCell cell = (HtmlTableCell)FindControlInPage("dialogcaption");
					if (cell != null)
						cell.InnerText = caption;
				}
			}
			catch (Exception ex)
			{
				// A VrException from ValidateStatus ends up here, so the user sees the
				// invalid-status message instead of the form.
				DisplayMessage(ex);
				VrUtils.LogMessage(ex);
			}
		}

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion

		/// <summary>
		/// Returns quietly when the issue's StatusId is in statuses. Otherwise it builds a list of
		/// the allowed status names and throws. For example, with statuses {3} and the issue at 5,
		/// the message is the Issue_Invalid_Status text followed by the name of status 3. Two
		/// allowed ids would join as "A ,B".
		/// </summary>
		private void ValidateStatus(Issue issue, int[] statuses)
		{
			Status status = new Status();
			status.SetDataCmd(GetDataCmd());
			
			int id = issue.StatusId;
			
			int i;
			for (i = 0; i < statuses.Length; i++)
			{
				int statusId = statuses[i];
				if (statusId == id)
					return;
			}
			
			string str = "";
			for (int j = 0; j < statuses.Length; j++)
			{
				int statusId = statuses[j];
				// Names are looked up only after a mismatch, one lookup per allowed id.
				string statusName = status.GetFromKey(statusId).Name;
				if (j == 0)
					str += statusName;
				else
				{
					str += " ,";
					str += statusName; 
				}
			}
			throw new VrException(VrPage.GetString("Issue_Invalid_Status") + " " +  str);
		}
		
		private void NotifyIssue(string cmd, User assignedTo, User modifiedBy, Issue issue)
		{
			string body = "";
			
			// For an issue with id 42 the subject reads "[Issue 42] " followed by its
			// CustomizedName, with "Issue" taken from the string resources.
			string subject = "[" + VrPage.GetString("Issue") + " " + issue.IssueId + "] " + issue.CustomizedName;
			
			string action = "";
			if (cmd.Equals("actionsissueassign"))
			{
				action = "Bug Assignment";
			}
			else if (cmd.Equals("actionsissuefix"))
			{
				action = "Bug Fixed";
			}
			else if (cmd.Equals("actionsissueverifyfix"))
			{
				action = "Bug Verified";
			}
			else if (cmd.Equals("actionsissueclose"))
			{
				action = "Bug Closed";
			}
			else if (cmd.Equals("actionsissuereopen"))
			{
				action = "Bug Reopened";
			}
			else if (cmd.Equals("actionsissueaddcomment"))
			{
				action = "Added Bug Comment";
			}			

			body += VrPage.GetString("Issue") + " " + issue.IssueId + "\n";
			body += VrPage.GetString("Name") + ": " + issue.CustomizedName + "\n";
			body += VrPage.GetString("Action") + ": " + action + "\n";
			// assignedTo and modifiedBy must be non-null here, since their UserName and Email are
			// read directly.
			body += VrPage.GetString("Assigned_To") + ": " + assignedTo.UserName + "<" + assignedTo.Email + ">\n";
			body += VrPage.GetString("Modified_By") + ": " + modifiedBy.UserName + "<" + modifiedBy.Email + ">\n";
			body += VrPage.GetString("Description") + ": " + issue.IssueDesc + "\n";

			if (!body.Equals(""))
			{
				// The mail goes only to the assigned user, who after a passing fix is the
				// reporter.
				Notify(assignedTo.Email, subject, body);
			}
		}
	
		protected void btnSubmit_Click(object sender, EventArgs e)
		{
			try
			{
				try
				{
					// Every Update and workflow Add below runs inside this transaction, so a
					// thrown VrException in any branch leads to Rollback.
					BeginTransaction();
					
					Issue issue = (Issue)GetActiveObject(true);
					User modifiedByUser = GetActiveUser();
					// This is loaded before any branch changes AssignedTo; assign and a fix that
					// hands the issue back to the reporter load it again.
					User assignedToUser = ((User)CreateDataItem(VrUtils.USERS_INDEX)).GetFromKey(issue.AssignedTo);
					
					string cmd = Request.QueryString["cmd"];
					if (cmd.Equals("actionsissueassign"))
					{
						// The selected value is the UserId that Page_Load put into the list.
						int assignedTo = Convert.ToInt32(cmbOne.SelectedItem.Value);
						assignedToUser = ((User)CreateDataItem(VrUtils.USERS_INDEX)).GetFromKey(assignedTo);
	
						// The status is set on the object before Update so that the StatusId
						// arguments carry 3. This branch passes the acting user's id where the
						// other branches pass issue.AssignedBy.
						issue.StatusId = 3;
						
						if (issue.Update(issue.IssueType, issue.CustomizedName, issue.IssueTitle, issue.IssueDesc,
							issue.StepsToRep, issue.Reporter, assignedTo, issue.ConfigDesc,
							issue.StatusId, issue.Priority, issue.Severity,
							issue.ReferenceIssue, issue.Build, issue.Release, issue.Proj,
							issue.Frequency, modifiedByUser.UserId,
							issue.LockedBy, issue.Version,
							issue.PlatformId, issue.ModuleId, issue.StatusId, modifiedByUser.UserId
						))
						{
							// The workflow argument positions differ by branch. Assign puts the
							// chosen user's name in the fourth argument, while fix, verify and
							// close put the combo text in the seventh.
							IssueWorkflow issueWF = new IssueWorkflow(issue.IssueId, issue.StatusId, modifiedByUser.UserName,
								cmbOne.SelectedItem.Text, System.DateTime.Now.ToString(), "", "", "", txtNotes.Text);
							issueWF.SetDataCmd(GetDataCmd());
							
							if (issueWF.Add() > 0)
							{
								DisplayMessage("Assign_Issue_Success", VrPage.MSG_INFO);
							}
							else
							{
								throw new VrException(VrPage.GetString("Assign_Issue_Failure"));
							}
						}
						else
						{
							throw new VrException(VrPage.GetString("Assign_Issue_Failure"));
						}
					}
					else if (cmd.Equals("actionsissuefix"))
					{
						ValidateStatus(issue, new int[] { 3 });
	
						// The parsed value is a resolution id from the combo. Id 1 sends the issue
						// to status 5 and to its reporter, and any other id sends it to 7.
						int result = int.Parse(cmbOne.SelectedItem.Value);
						if (result == 1)
						{
							issue.StatusId = 5;
							issue.AssignedTo = issue.Reporter;
							// The user is reloaded so that NotifyIssue mails the reporter, who is
							// now the assignee.
							assignedToUser = ((User)CreateDataItem(VrUtils.USERS_INDEX)).GetFromKey(issue.AssignedTo);
						}
						else
						{
							issue.StatusId = 7;
						}
						
						if (issue.Update(issue.IssueType, issue.CustomizedName, issue.IssueTitle, issue.IssueDesc,
							issue.StepsToRep, issue.Reporter, issue.AssignedTo, issue.ConfigDesc,
							issue.StatusId, issue.Priority, issue.Severity,
							issue.ReferenceIssue, issue.Build, issue.Release, issue.Proj,
							issue.Frequency, issue.AssignedBy,
							issue.LockedBy, issue.Version,
							issue.PlatformId, issue.ModuleId, issue.StatusId, modifiedByUser.UserId
						))
						{
							IssueWorkflow issueWF = new IssueWorkflow(issue.IssueId, issue.StatusId, modifiedByUser.UserName,
								"", System.DateTime.Now.ToString(), "", cmbOne.SelectedItem.Text, txtTwo.Text, txtNotes.Text);
							issueWF.SetDataCmd(GetDataCmd());
							
							if (issueWF.Add() > 0)
							{
								DisplayMessage("Fix_Issue_Success", VrPage.MSG_INFO);
							}
							else
							{
								throw new VrException(VrPage.GetString("Fix_Issue_Failure"));
							}
						}
						else
						{
							throw new VrException(VrPage.GetString("Fix_Issue_Failure"));
						}
					}
					else if (cmd.Equals("actionsissueverifyfix"))
					{
						ValidateStatus(issue, new int[] { 5 });
						
						int result= int.Parse(cmbOne.SelectedItem.Value);
						// "Pass" (value 1) moves the issue to status 6, and "Fail" (value 0) moves
						// it to 4.
						if (result > 0)
						{
							issue.StatusId = 6;
						}
						else
						{
							issue.StatusId = 4;
						}

						if (issue.Update(issue.IssueType, issue.CustomizedName, issue.IssueTitle, issue.IssueDesc,
							issue.StepsToRep, issue.Reporter, issue.AssignedTo, issue.ConfigDesc,
							issue.StatusId, issue.Priority, issue.Severity,
							issue.ReferenceIssue, issue.Build, issue.Release, issue.Proj,
							issue.Frequency, issue.AssignedBy,
							issue.LockedBy, issue.Version,
							issue.PlatformId, issue.ModuleId, issue.StatusId, modifiedByUser.UserId
						))
						{
							IssueWorkflow issueWF = new IssueWorkflow(issue.IssueId, issue.StatusId, modifiedByUser.UserName,
								"", System.DateTime.Now.ToString(), txtTwo.Text, cmbOne.SelectedItem.Text, "", txtNotes.Text);
							issueWF.SetDataCmd(GetDataCmd());

							if (issueWF.Add() > 0)
							{
								DisplayMessage("Verify_Issue_Success", VrPage.MSG_INFO);
							}
							else
							{
								throw new VrException(VrPage.GetString("Verify_Issue_Failure"));
							}
						}
						else
						{
							throw new VrException(VrPage.GetString("Verify_Issue_Failure"));
						}
					}
					else if (cmd.Equals("actionsissueclose"))
					{
						// Close performs no status check, so an issue at any status moves to 7.
						issue.StatusId = 7;

						if (issue.Update(issue.IssueType, issue.CustomizedName, issue.IssueTitle, issue.IssueDesc,
							issue.StepsToRep, issue.Reporter, issue.AssignedTo, issue.ConfigDesc,
							issue.StatusId, issue.Priority, issue.Severity,
							issue.ReferenceIssue, issue.Build, issue.Release, issue.Proj,
							issue.Frequency, issue.AssignedBy,
							issue.LockedBy, issue.Version,
							issue.PlatformId, issue.ModuleId, issue.StatusId, modifiedByUser.UserId
						))
						{
							IssueWorkflow issueWF = new IssueWorkflow(issue.IssueId, issue.StatusId, modifiedByUser.UserName,
								"", System.DateTime.Now.ToString(), "", cmbOne.SelectedItem.Text, "", txtNotes.Text);
							issueWF.SetDataCmd(GetDataCmd());

							if (issueWF.Add() > 0)
							{
								DisplayMessage("Close_Issue_Success", VrPage.MSG_INFO);
							}
							else
							{
								throw new VrException(VrPage.GetString("Close_Issue_Failure"));
							}
						}
						else
						{
							throw new VrException(VrPage.GetString("Close_Issue_Failure"));
						}
					}
					else if (cmd.Equals("actionsissuereopen"))
					{
						// Reopen checks the status only when the dialog loads, not here on submit.
						issue.StatusId = 4;
						
						if (issue.Update(issue.IssueType, issue.CustomizedName, issue.IssueTitle, issue.IssueDesc,
							issue.StepsToRep, issue.Reporter, issue.AssignedTo, issue.ConfigDesc,
							issue.StatusId, issue.Priority, issue.Severity,
							issue.ReferenceIssue, issue.Build, issue.Release, issue.Proj,
							issue.Frequency, issue.AssignedBy,
							issue.LockedBy, issue.Version,
							issue.PlatformId, issue.ModuleId, issue.StatusId, modifiedByUser.UserId
						))
						{
							IssueWorkflow issueWF = new IssueWorkflow(issue.IssueId, issue.StatusId, modifiedByUser.UserName,
								"", System.DateTime.Now.ToString(), "", "", "", txtNotes.Text);
							issueWF.SetDataCmd(GetDataCmd());
							
							if (issueWF.Add() > 0)
							{
								DisplayMessage("Reopen_Issue_Success", VrPage.MSG_INFO);
							}
							else
							{
								throw new VrException(VrPage.GetString("Reopen_Issue_Failure"));
							}
						}
						else
						{
							throw new VrException(VrPage.GetString("Reopen_Issue_Failure"));
						}
					}
					else if (cmd.Equals("actionsissueaddcomment"))
					{
						// A comment leaves the issue unchanged and records status 0 in the
						// workflow entry.
						IssueWorkflow issueWF = new IssueWorkflow(issue.IssueId, 0, modifiedByUser.UserName,
							"", System.DateTime.Now.ToString(), "", "", "", txtNotes.Text);
						issueWF.SetDataCmd(GetDataCmd());

						if (issueWF.Add() > 0)
						{
							DisplayMessage("Add_Comment_Success", VrPage.MSG_INFO);
						}
						else
						{
							throw new VrException(VrPage.GetString("Add_Comment_Failure"));
						}
					}
					
					// Runs after every branch, and also for an unrecognised cmd, in which case the
					// mail's action text is empty. An exception thrown here is caught below and
					// triggers Rollback.
					NotifyIssue(cmd, assignedToUser, modifiedByUser, issue);
				}
				catch (Exception ex)
				{
					// The error is shown and logged after rolling back, so the page reports the
					// failure instead of throwing.
					Rollback();
					DisplayMessage(ex);
					VrUtils.LogMessage(ex);
				}
			}
			finally
			{
				// The finally block runs on both the success path and the rollback path. It
				// commits and then refreshes the table.
				Commit();
		 		LoadTable();
			}
		}
	}
}
