/*
 * Lets a user pick an item type (issues, requirements or tests), choose values in a set of list
 * boxes, and turn those picks into a condition string for filtering the client view. Page_Load
 * loads the lookup records and, on the first request only, fills the type combo and every list box
 * and sets which criteria are visible. SetFilterObject keeps visibility and selections in step
 * with the chosen type, both on load and when the combo changes. On submit the condition is stored
 * in session and may be saved as a named Filter inside a transaction, and then the page redirects
 * to Client.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using dormetro.WebPages;

namespace qm.WebPages
{
	/// <summary>
	/// Represents FilterItems webpage
	/// </summary>
	public class FilterItems : ClientPage
	{
		/// <summary>
		/// The label and list fields pair up by name, and SetFilterObject shows or hides each pair
		/// together.
		/// </summary>
		protected System.Web.UI.WebControls.Label lblVersion;
		protected System.Web.UI.WebControls.ListBox lstVersion;
		protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
		protected System.Web.UI.WebControls.Label lblObject;
		protected System.Web.UI.WebControls.DropDownList cmbObject;
		protected System.Web.UI.WebControls.Label lblStatus;
		protected System.Web.UI.WebControls.ListBox lstStatus;
		protected System.Web.UI.WebControls.Label lblPriority;
		protected System.Web.UI.WebControls.ListBox lstPriority;
		protected System.Web.UI.WebControls.Label lblSeverity;
		protected System.Web.UI.WebControls.ListBox lstSeverity;
		protected System.Web.UI.WebControls.Label lblReporter;
		protected System.Web.UI.WebControls.ListBox lstReporter;
		protected System.Web.UI.WebControls.Label lblBuild;
		protected System.Web.UI.WebControls.ListBox lstBuild;
		protected System.Web.UI.WebControls.Label lblRelease;
		protected System.Web.UI.WebControls.ListBox lstRelease;
		protected System.Web.UI.WebControls.Label lblFrequency;
		protected System.Web.UI.WebControls.ListBox lstFrequency;
		protected System.Web.UI.WebControls.Label lblAssignedTo;
		protected System.Web.UI.WebControls.ListBox lstAssignedTo;
		protected System.Web.UI.WebControls.Label lblPlatform;
		protected System.Web.UI.WebControls.ListBox lstPlatform;
		protected System.Web.UI.WebControls.Label lblModule;
		protected System.Web.UI.WebControls.ListBox lstModule;
		protected System.Web.UI.WebControls.Label lblIssueType;
		protected System.Web.UI.WebControls.ListBox lstIssueType;
		protected System.Web.UI.WebControls.Label lblRequirementType;
		protected System.Web.UI.WebControls.ListBox lstRequirementType;
		protected System.Web.UI.WebControls.Label lblTestType;
		protected System.Web.UI.WebControls.ListBox lstTestType;
		protected System.Web.UI.WebControls.Label lblFilterName;
		protected System.Web.UI.WebControls.TextBox txtFilterName;
		protected System.Web.UI.WebControls.Button btnSubmit;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			try
			{
				SetDialogCaption(VrPage.GetString("Filter_Items"));


				// Modules, releases and builds below are fetched with this project id; the other
				// lookups are fetched with no argument.
				int ProjectId = GetProjectId(true);
			
				// All lookups run before the IsPostBack test. A failure in any of them sends
				// control to the catch below, and no control is filled on that request.
				User[] users = ((User) CreateDataItem(VrUtils.USERS_INDEX)).Get();
				Status[] status = ((Status) CreateDataItem(VrUtils.STATUS_INDEX)).Get();
				Priority[] priority = ((Priority) CreateDataItem(VrUtils.PRIORITY_INDEX)).Get();
				Severity[] severity = ((Severity) CreateDataItem(VrUtils.SEVERITY_INDEX)).Get();
				Frequency[] frequency = ((Frequency) CreateDataItem(VrUtils.FREQUENCY_INDEX)).Get();
				Platform[] platforms = ((Platform) CreateDataItem(VrUtils.PLATFORM_INDEX)).Get();
				Module[] module = ((Module) CreateDataItem(VrUtils.MODULES_INDEX)).Get(ProjectId);
				Release[] release = ((Release) CreateDataItem(VrUtils.RELEASES_INDEX)).Get(ProjectId);
				// Build's Get receives the project id as a long.
				Build[] build = ((Build) CreateDataItem(VrUtils.BUILDS_INDEX)).Get((long) ProjectId);
				TestType[] testType = ((TestType) CreateDataItem(VrUtils.TESTTYPE_INDEX)).Get();
				IssueType[] issueType = ((IssueType) CreateDataItem(VrUtils.ISSUETYPE_INDEX)).Get();
				RequirementType[] requirementType = ((RequirementType) CreateDataItem(VrUtils.REQUIREMENTTYPE_INDEX)).Get();

				if (!IsPostBack)
				{

					// Each combo value is an index constant written as a string. SetFilterObject,
					// SetObjectType and the change handler parse it back with Int32.Parse.
					cmbObject.Items.Add(new ListItem(VrPage.GetString("Issues"), System.Convert.ToString(VrUtils.ISSUES_INDEX)));
					cmbObject.Items.Add(new ListItem(VrPage.GetString("Requirements"), System.Convert.ToString(VrUtils.REQUIREMENTS_INDEX)));
					cmbObject.Items.Add(new ListItem(VrPage.GetString("Tests"), System.Convert.ToString(VrUtils.TESTS_INDEX)));

					// A filter type of 0 counts as no preference and falls back to issues, so the
					// combo starts on Issues.
					int filterType = GetFilterType();
					if(filterType == 0)
					{
						filterType = VrUtils.ISSUES_INDEX;
					}
					// If the type matches no combo item, the combo keeps its default pick, and the
					// field visibility below follows the combo.
					ListItem selectedItem = cmbObject.Items.FindByValue(System.Convert.ToString(filterType));
					if (selectedItem != null)
					{
						cmbObject.ClearSelection();
						selectedItem.Selected = true;
					}

					// Visibility is set before the lists are filled, and the lists are filled
					// whether or not they are shown. Hidden lists are read on submit but have
					// nothing selected.
					SetFilterObject(Int32.Parse(cmbObject.SelectedItem.Value));

					// Each list item shows the record's name and carries its numeric id as the
					// value, so the submit handler works with ids rather than names.
					for(int i = 0; i < status.Length; i++)
					{

						ListItem li = new ListItem(status[i].Name, System.Convert.ToString(status[i].StatusId));
						lstStatus.Items.Add(li);
					}
					for(int i = 0; i < priority.Length; i++)
					{
						ListItem li = new ListItem(priority[i].Name, System.Convert.ToString(priority[i].PriorityId));
						lstPriority.Items.Add(li);
					}
					for(int i = 0; i < users.Length; i++)
					{
						// The same ListItem is added to both user lists, so assigned-to and
						// reporter offer identical choices in the same order.
						ListItem li = new ListItem(users[i].UserName, System.Convert.ToString(users[i].UserId));
						lstAssignedTo.Items.Add(li);
						lstReporter.Items.Add(li);
					}
					for(int i = 0; i < severity.Length; i++)
					{
						ListItem li = new ListItem(severity[i].Name, System.Convert.ToString(severity[i].SeverityId));
						lstSeverity.Items.Add(li);
					}
					
					for(int i = 0; i < build.Length; i++)
					{
						ListItem li = new ListItem(build[i].BuildName, System.Convert.ToString(build[i].BuildId));
						lstBuild.Items.Add(li);
					}
					for(int i = 0; i < release.Length; i++)
					{
						ListItem li = new ListItem(release[i].Name, System.Convert.ToString(release[i].ReleaseId));
						lstRelease.Items.Add(li);
					}
					for(int i = 0; i < frequency.Length; i++)
					{
						ListItem li = new ListItem(frequency[i].Name, System.Convert.ToString(frequency[i].FrequencyId));
						lstFrequency.Items.Add(li);
					}
					for(int i = 0; i < platforms.Length; i++)
					{
						ListItem li = new ListItem(platforms[i].PlatformName, System.Convert.ToString(platforms[i].PlatformId));
						lstPlatform.Items.Add(li);
					}
					for(int i = 0; i < module.Length; i++)
					{
						ListItem li = new ListItem(module[i].ModuleName, System.Convert.ToString(module[i].ModuleId));
						lstModule.Items.Add(li);
					}
					for(int i = 0; i < issueType.Length; i++)
					{
								
						ListItem li = new ListItem(issueType[i].IssueTypeName, System.Convert.ToString(issueType[i].IssueTypeId));
						lstIssueType.Items.Add(li);
					}
					for(int i = 0; i < testType.Length; i++)
					{
						ListItem li = new ListItem(testType[i].TestTypeName, System.Convert.ToString(testType[i].TestTypeId));
						lstTestType.Items.Add(li);
					}
					for(int i = 0; i < requirementType.Length; i++)
					{
						ListItem li = new ListItem(requirementType[i].RequirementTypeName, System.Convert.ToString(requirementType[i].RequirementTypeId));
						lstRequirementType.Items.Add(li);
					}

				}
			}
			catch(Exception exc)
			{
				// Errors are both shown on the page and written to the log; the page still renders
				// with whatever controls were filled before the failure.
				DisplayMessage(exc);
				VrUtils.LogMessage(exc);
			}
		}

		/// <summary>
		/// Status and Priority apply to every type; the rest depend on objectType. For example,
		/// with TESTS_INDEX only Status, Priority and Test Type stay visible. Every other list
		/// loses its selection, so the submit handler, which passes every list to BuildWhereClause,
		/// finds nothing selected in them.
		/// </summary>
		private void SetFilterObject(int objectType)
		{
			lblStatus.Visible = lstStatus.Visible = true;
			lblPriority.Visible = lstPriority.Visible = true;

			lblSeverity.Visible = lstSeverity.Visible = (objectType == VrUtils.ISSUES_INDEX) ? true : false;
			lblBuild.Visible = lstBuild.Visible = (objectType == VrUtils.ISSUES_INDEX) ? true : false;
			lblRelease.Visible = lstRelease.Visible = (objectType == VrUtils.ISSUES_INDEX) ? true : false;
			lblPlatform.Visible = lstPlatform.Visible = (objectType == VrUtils.ISSUES_INDEX) ? true : false;
			lblFrequency.Visible = lstFrequency.Visible = (objectType == VrUtils.ISSUES_INDEX) ? true : false;
			lblModule.Visible = lstModule.Visible = (objectType == VrUtils.ISSUES_INDEX) ? true : false; ;

			lblAssignedTo.Visible = lstAssignedTo.Visible = (objectType == VrUtils.ISSUES_INDEX) ? true : false; ;
			lblReporter.Visible = lstReporter.Visible = (objectType == VrUtils.ISSUES_INDEX) ? true : false; ;

			lblIssueType.Visible = lstIssueType.Visible = (objectType == VrUtils.ISSUES_INDEX) ? true : false; 
			lblTestType.Visible = lstTestType.Visible = (objectType == VrUtils.TESTS_INDEX) ? true : false;
			lblRequirementType.Visible = lstRequirementType.Visible = (objectType == VrUtils.REQUIREMENTS_INDEX) ? true : false;

			// Status and Priority are left out because they are always visible. Clearing only the
			// hidden lists keeps the user's picks in the lists that stay on screen.
			foreach(ListBox list in new ListBox[] {lstSeverity, lstBuild, lstRelease, lstPlatform, lstFrequency, lstModule,
				lstAssignedTo, lstReporter, lstIssueType, lstTestType, lstRequirementType})
			{
				if(!list.Visible) list.ClearSelection();
			}
		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent sets PageTitle before base.OnInit runs.
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.PageTitle = "Cylalio vManage Client";
		}
		
		protected void btnSubmit_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The Filter insert and the Commit below run inside this transaction; on an
				// exception the catch rolls it back.
				BeginTransaction();
				string condition = string.Empty;
				// condition is passed by ref so each call sees and can extend what the earlier
				// calls built. The calls run in this fixed order, which sets the order of any
				// terms they append.
				this.BuildWhereClause(lstStatus, "STATUSID", ref condition);
				this.BuildWhereClause(lstSeverity, "SEVERITYID", ref condition);
				this.BuildWhereClause(lstPriority, "PRIORITYID", ref condition);
				this.BuildWhereClause(lstBuild, "BUILDID", ref condition);
				this.BuildWhereClause(lstRelease, "RELEASEID", ref condition);
				this.BuildWhereClause(lstPlatform, "PLATFORMID", ref condition);
				this.BuildWhereClause(lstFrequency, "FREQUENCYID", ref condition);
				this.BuildWhereClause(lstModule, "MODULEID", ref condition);
				this.BuildWhereClause(lstIssueType, "ISSUETYPEID", ref condition);
				this.BuildWhereClause(lstTestType, "TESTTYPEID", ref condition);
				this.BuildWhereClause(lstRequirementType, "REQUIREMENTTYPEID", ref condition);
				this.BuildWhereClause(lstAssignedTo, "ASSIGNEDTOID", ref condition);
				this.BuildWhereClause(lstReporter, "REPORTERID", ref condition);
				
				// The condition is kept in session whether or not a filter name was typed. A blank
				// name only skips saving a named filter; the criteria still apply to the chosen
				// item type.
				this.Session["Condition"] = condition;
				
				// A non-empty name saves the criteria as a Filter row tagged with the combo's type
				// value. A blank name instead sets the current object type directly from the
				// combo.
				if (txtFilterName.Text.Length > 0)
				{

					string filterType = cmbObject.SelectedItem.Value;
					Filter filter = new Filter(txtFilterName.Text, filterType ,condition);
					filter.SetDataCmd(GetDataCmd());
					// A negative Add result becomes a VrException, so the catch rolls back and
					// shows the Operation_Fail message.
					if(filter.Add() < 0)
					{
						throw new VrException(VrPage.GetString("Operation_Fail"));
					}
				
				}
				else
				{
					SetObjectType(Int32.Parse(cmbObject.SelectedItem.Value));
				}
				Commit();
				this.LoadTable();
				

				// Passing false means Redirect does not end the response with a thread abort, so
				// the redirect does not land in the catch block.
				Response.Redirect("Client.aspx", false);
				
			}
			catch(Exception exc)
			{
				// On failure there is no redirect; the user stays on this page with the error
				// shown and logged.
				this.Rollback();
				DisplayMessage(exc);
				VrUtils.LogMessage(exc);
			}
			finally
			{
				// Commit and LoadTable run here after both the success path and the failure path.
				Commit();
				LoadTable();
			}
			
		}

		/// <summary>
		/// Changing the object toggles which criteria are visible; picks in lists it hides are
		/// dropped.
		/// </summary>
		protected void cmbObject_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The value is one of the index strings added in Page_Load, so Int32.Parse gets a
			// number written by this page.
			int objectType = Int32.Parse(cmbObject.SelectedItem.Value);
			SetFilterObject(objectType);
		}
	}
}
