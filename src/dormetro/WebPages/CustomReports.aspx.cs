/*
 * Lets a user of a client page set up a report and produce a graph from it. On first load,
 * Page_Load fills the filter list boxes from lookup data, fills the vertical object combo, and
 * calls InitFields(0). Later changes to the report type or the vertical object call InitFields
 * again. InitFields shows or hides controls for the layout, removes or restores the pie chart
 * option, and rebuilds the horizontal choices. btnSubmit_Click turns the list selections into a
 * where clause and configures a ReportData from the chosen types. It gets a labelled graph from
 * it, stores that in session state and calls NewWindow for ReportView.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using qm;
using qm.WebPages;
using Cylalio.Graphs;

namespace dormetro.WebPages
{
	/// <summary>
	/// The helpers called here without qualification (CreateDataItem, GetProjectId, GetDataCmd,
	/// DisplayMessage, SetDialogCaption, NewWindow) are not defined in this class and come through
	/// the ClientPage base chain.
	/// </summary>
	public class CustomReports : ClientPage
	{
		protected System.Web.UI.WebControls.Label lblName;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.RadioButtonList rdoFrequency;
		protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
		protected System.Web.UI.WebControls.Label lblReportType;
		/// <summary>
		/// Its item values are parsed as integers and passed to InitFields: 0 gives the state
		/// layout with vertical and horizontal pickers, and 1 gives the history layout with
		/// filters, time range and frequency.
		/// </summary>
		protected System.Web.UI.WebControls.RadioButtonList rdoReportType;
		protected System.Web.UI.WebControls.ListItem lstCurrentState;
		protected System.Web.UI.WebControls.ListItem lstVariationBugsTime;
		protected System.Web.UI.WebControls.Label lblHistoryFrequency;
		protected System.Web.UI.WebControls.RadioButtonList rdoHistoryFrequency;
		protected System.Web.UI.WebControls.ListItem lstDaily;
		protected System.Web.UI.WebControls.ListItem lstWeekly;
		protected System.Web.UI.WebControls.ListItem lstMonthly;
		protected System.Web.UI.WebControls.Label lblGraphType;
		protected System.Web.UI.WebControls.RadioButtonList rdoGraphType;
		protected System.Web.UI.WebControls.ListItem lstLineGraph;
		protected System.Web.UI.WebControls.ListItem lstBarGraph;
		protected System.Web.UI.WebControls.ListItem lstPieChart;
		protected System.Web.UI.WebControls.Label lblVertical;
		/// <summary>
		/// Item values are the object codes 3, 1 and 2 added in Page_Load. InitFields and
		/// btnSubmit_Click both read them with int.Parse.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList cmbVertical;
		protected System.Web.UI.WebControls.Label lblHorizontal;
		/// <summary>
		/// Filled only by InitFields, which clears and refills it on every call. Its item values
		/// are string keys such as "Priority" or "IssueTypes" that btnSubmit_Click passes on as
		/// hType.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList cmbHorizontal;
		protected System.Web.UI.WebControls.Label lblStatus;
		protected System.Web.UI.WebControls.ListBox lstStatus;
		protected System.Web.UI.WebControls.Label lblAssignedTo;
		protected System.Web.UI.WebControls.ListBox lstAssignedTo;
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
		protected System.Web.UI.WebControls.Label lblPriority;
		protected System.Web.UI.WebControls.ListBox lstPriority;
		protected System.Web.UI.WebControls.Label lblPlatform;
		protected System.Web.UI.WebControls.ListBox lstPlatform;
		protected System.Web.UI.WebControls.Label lblModule;
		protected System.Web.UI.WebControls.ListBox lstModule;
		protected System.Web.UI.WebControls.Label lblTimeRange;
		protected System.Web.UI.WebControls.TextBox txtStartTime;
		protected System.Web.UI.HtmlControls.HtmlImage imgStart;
		protected System.Web.UI.WebControls.Label lblTo;
		protected System.Web.UI.WebControls.TextBox txtEndTime;
		protected System.Web.UI.HtmlControls.HtmlImage imgEnd;
		protected System.Web.UI.WebControls.Button btnSubmit;

		//This section initializes the page. This is what is shown when the page is first opened
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
					SetDialogCaption(VrPage.GetString("Reports"));
					// The project id scopes the module, release and build lookups; the user,
					// status, priority, severity, frequency and platform lookups take no project
					// id.
					int projectId = GetProjectId(true);
					User[] users = ((User)CreateDataItem(VrUtils.USERS_INDEX)).Get();
					Status[] status =  ((Status)CreateDataItem(VrUtils.STATUS_INDEX)).Get();
					Priority[] priorities = ((Priority)CreateDataItem(VrUtils.PRIORITY_INDEX)).Get();
					Severity[] severity = ((Severity)CreateDataItem(VrUtils.SEVERITY_INDEX)).Get();
					Frequency[] frequency = ((Frequency)CreateDataItem(VrUtils.FREQUENCY_INDEX)).Get();
					Platform[] platforms = ((Platform)CreateDataItem(VrUtils.PLATFORM_INDEX)).Get();
					Module[] modules = ((Module)CreateDataItem(VrUtils.MODULES_INDEX)).Get(projectId);
					Release[] releases = ((Release)CreateDataItem(VrUtils.RELEASES_INDEX)).Get(projectId);
					Build[] builds = ((Build)CreateDataItem(VrUtils.BUILDS_INDEX)).Get((long)projectId);
					//Initialize the lists when the page is opened the first time, otherwise, they retain their contents
					if (!IsPostBack)
					{
						for (int i = 0; i < status.Length; i++)
						{
							// Each item shows the name and carries the id as its value string. The
							// list itself is later handed to BuildWhereClause together with its
							// column name.
							ListItem item = new ListItem(status[i].Name, Convert.ToString(status[i].StatusId));
							lstStatus.Items.Add(item);
						}
						for (int i = 0; i < users.Length; i++)
						{
							ListItem item = new ListItem(users[i].UserName, Convert.ToString(users[i].UserId));
							lstAssignedTo.Items.Add(item);
							lstReporter.Items.Add(item);
						}
						for (int i = 0; i < severity.Length; i++)
						{
							ListItem item = new ListItem(severity[i].Name, Convert.ToString(severity[i].SeverityId));
							lstSeverity.Items.Add(item);
						}
						for (int i = 0; i < builds.Length; i++)
						{
							ListItem item = new ListItem(builds[i].BuildName, Convert.ToString(builds[i].BuildId));
							lstBuild.Items.Add(item);
						}
						for (int i = 0; i < releases.Length; i++)
						{
							ListItem item = new ListItem(releases[i].Name, Convert.ToString(releases[i].ReleaseId));
							lstRelease.Items.Add(item);
						}
						for (int i = 0; i < frequency.Length; i++)
						{
							ListItem item = new ListItem(frequency[i].Name, Convert.ToString(frequency[i].FrequencyId));
							lstFrequency.Items.Add(item);
						}
						for (int i = 0; i < priorities.Length; i++)
						{
							ListItem item = new ListItem(priorities[i].Name, Convert.ToString(priorities[i].PriorityId));
							lstPriority.Items.Add(item);
						}
						for (int i = 0; i < platforms.Length; i++)
						{
							ListItem item = new ListItem(platforms[i].PlatformName, Convert.ToString(platforms[i].PlatformId));
							lstPlatform.Items.Add(item);
						}
						for (int i = 0; i < modules.Length; i++)
						{
							ListItem item = new ListItem(modules[i].ModuleName, Convert.ToString(modules[i].ModuleId));
							lstModule.Items.Add(item);
						}
						// The values 3, 1 and 2 are the object codes InitFields checks: 3 gives
						// the full horizontal list, 1 and 2 each add one type-specific entry.
						// btnSubmit_Click also passes them to SetObjects and VrUtils.DecodeObject.
						cmbVertical.Items.Add(new ListItem(VrPage.GetString("Issues"), Convert.ToString(3)));
						cmbVertical.Items.Add(new ListItem(VrPage.GetString("Requirements"), Convert.ToString(1)));
						cmbVertical.Items.Add(new ListItem(VrPage.GetString("Tests"), Convert.ToString(2)));
						// Selecting index 0 (Issues, value 3) guarantees cmbVertical.SelectedItem
						// is set before InitFields parses it.
						cmbVertical.SelectedIndex = 0;

						// Starts with the type 0 layout: vertical and horizontal pickers are
						// shown, and the filters, time range and history frequency are hidden.
						InitFields(0);
					}
			}
			catch(Exception exc)
			{
				// The exception is shown and logged but not rethrown, so the page still renders
				// with whatever was filled before the failure.
				DisplayMessage(exc);
				VrUtils.LogMessage(exc);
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
		/// Switches the form between the layouts for report types 0, 1 and 2, then refills
		/// cmbHorizontal. Any other value hides every type-dependent control and leaves
		/// rdoGraphType untouched. It requires cmbVertical to have a selected item.
		/// </summary>
		private void InitFields(int type)
		{
			lblVertical.Visible = (type == 0);
			cmbVertical.Visible = (type == 0);
			lblHorizontal.Visible = (type == 0);
			cmbHorizontal.Visible = (type == 0);
			if(type == 0)
			{
				lblHorizontal.Text = VrPage.GetString("Horizontal");
				// A count below 3 means a type 1 call removed the pie chart item. It is appended
				// back with value "2", so it becomes the last item again.
				if(rdoGraphType.Items.Count < 3)
				{
					rdoGraphType.Items.Add(new ListItem("Pie chart", "2"));
				}
			}
			else if(type == 1)
			{
				// Removes the third graph type, the pie chart when the list is in its declared
				// order. The count check keeps a second switch to type 1 from removing another
				// item; type 0 adds it back.
				if(rdoGraphType.Items.Count > 2)
				{
					rdoGraphType.Items.RemoveAt(2);
				}
			}
			else if(type == 2)
			{
				// Only the label text changes for type 2; the visibility lines above have already
				// hidden this label and the horizontal combo for any type other than 0.
				lblHorizontal.Text = VrPage.GetString("Objects");
			}

			lblHistoryFrequency.Visible = (type == 1);
			rdoHistoryFrequency.Visible = (type == 1);

			lstStatus.Visible = (type == 1);
			lstAssignedTo.Visible = (type == 1);
			lstSeverity.Visible = (type == 1);
			lstReporter.Visible = (type == 1);
			lstBuild.Visible = (type == 1);
			lstRelease.Visible = (type == 1);
			lstFrequency.Visible = (type == 1);
			lstPriority.Visible = (type == 1);
			lstPlatform.Visible = (type == 1);
			lstModule.Visible = (type == 1);
			// Clearing the hidden lists keeps stale selections from a previous type 1 layout out
			// of btnSubmit_Click, which passes every filter list to BuildWhereClause whatever
			// layout is showing.
			foreach(ListBox list in new ListBox[] {lstStatus, lstAssignedTo, lstSeverity, lstReporter, lstBuild,
				lstRelease, lstFrequency, lstPriority, lstPlatform, lstModule})
			{
				if(!list.Visible) list.ClearSelection();
			}
			lblStatus.Visible = (type == 1);
			lblAssignedTo.Visible = (type == 1);
			lblSeverity.Visible = (type == 1);
			lblReporter.Visible = (type == 1);
			lblBuild.Visible = (type == 1);
			lblRelease.Visible = (type == 1);
			lblFrequency.Visible = (type == 1);
			lblPriority.Visible = (type == 1);
			lblPlatform.Visible = (type == 1);
			lblModule.Visible = (type == 1);
			lblTimeRange.Visible = (type == 1);
			txtStartTime.Visible = (type == 1);
			imgStart.Visible = (type == 1);
			lblTo.Visible = (type == 1);
			txtEndTime.Visible = (type == 1);
			imgEnd.Visible = (type == 1);
			// Throws if cmbVertical has no selected item or a non-integer value. Page_Load fills
			// and selects it before the first call.
			int dataType = int.Parse(cmbVertical.SelectedItem.Value);
			// The horizontal choices are rebuilt from scratch, so any earlier horizontal choice is
			// dropped and the selection at the end falls back to Priority.
			cmbHorizontal.Items.Clear();
			cmbHorizontal.Items.Add(new ListItem(VrPage.GetString("Priority"), "Priority"));
			cmbHorizontal.Items.Add(new ListItem(VrPage.GetString("Status"), "Status"));
			// History reports and the Issues object get all ten keys. For example, type 0 with
			// Tests (2) yields only Priority, Status and TestTypes, and type 0 with Requirements
			// (1) yields Priority, Status and RequirementTypes.
			if (type == 1 || dataType == 3)
			{
				cmbHorizontal.Items.Add(new ListItem(VrPage.GetString("Assigned_To"), "AssignedTo"));
				cmbHorizontal.Items.Add(new ListItem(VrPage.GetString("Reporter"), "Reporter"));
				cmbHorizontal.Items.Add(new ListItem(VrPage.GetString("Modules"), "Modules"));
				cmbHorizontal.Items.Add(new ListItem(VrPage.GetString("Releases"), "Releases"));
				cmbHorizontal.Items.Add(new ListItem(VrPage.GetString("Builds"), "Builds"));
				cmbHorizontal.Items.Add(new ListItem(VrPage.GetString("Severity"), "Severity"));
				cmbHorizontal.Items.Add(new ListItem(VrPage.GetString("Frequency"), "Frequency"));
				cmbHorizontal.Items.Add(new ListItem(VrPage.GetString("IssueTypes"), "IssueTypes"));
			}
			else if(dataType == 1)
				cmbHorizontal.Items.Add(new ListItem(VrPage.GetString("RequirementTypes"), "RequirementTypes"));
			else if(dataType == 2)
				cmbHorizontal.Items.Add(new ListItem(VrPage.GetString("TestTypes"), "TestTypes"));

			cmbHorizontal.SelectedIndex = 0;
		}
		protected void rdoReportType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Assumes a report type is selected, because SelectedItem is null otherwise and this
			// handler has no catch.
			int type = Convert.ToInt32(rdoReportType.SelectedItem.Value);
			InitFields(type);
		}
		protected void cmbVertical_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Re-runs InitFields for the current report type so the horizontal keys match the
			// newly chosen object. Under type 1 the result is the same ten keys whatever the
			// object.
			int type = Convert.ToInt32(rdoReportType.SelectedItem.Value);
			InitFields(type);
		}
		protected void btnSubmit_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Starts empty and is passed by ref through the ten BuildWhereClause calls below,
				// each receiving the text built by the calls before it.
				string whereClause = "";
				BuildWhereClause(lstStatus, "STATUSID", ref whereClause);
				BuildWhereClause(lstSeverity, "SEVERITYID", ref whereClause);
				BuildWhereClause(lstPriority, "PRIORITYID", ref whereClause);
				BuildWhereClause(lstBuild, "BUILDID", ref whereClause);
				BuildWhereClause(lstRelease, "RELEASEID", ref whereClause);
				BuildWhereClause(lstPlatform, "PLATFORMID", ref whereClause);
				BuildWhereClause(lstFrequency, "FREQUENCYID", ref whereClause);
				BuildWhereClause(lstModule, "MODULEID", ref whereClause);
				BuildWhereClause(lstAssignedTo, "ASSIGNEDTOID", ref whereClause);
				BuildWhereClause(lstReporter, "REPORTERID", ref whereClause);
				int graphType = int.Parse(rdoGraphType.SelectedItem.Value);
				int reportType = int.Parse(rdoReportType.SelectedItem.Value);
				int vType = int.Parse(cmbVertical.SelectedItem.Value);
				string hType = cmbHorizontal.SelectedItem.Value;
				// Parsed for every report type, so rdoHistoryFrequency needs a selected item even
				// when the state layout hides it.
				int historyFrequency = int.Parse(rdoHistoryFrequency.SelectedItem.Value);
				ReportData reportData = new ReportData(reportType, graphType);
				if(reportType == 0)
				{
					reportData.SetObjects(vType, hType);
				}
				else if(reportType == 1)
				{
					DateTime start, end;
					// Any exception from either parse, such as text DateTime.Parse rejects, ends
					// the click with the Invalid_Date message and no graph.
					try
					{
						start = DateTime.Parse(txtStartTime.Text);
						end = DateTime.Parse(txtEndTime.Text);
					}
					catch
					{
						MessageBox.Show(VrPage.GetString("Invalid_Date"));
						return;
					}
					reportData.SetDateRange(start, end);
				}
				int projectId = GetProjectId();
				// Builds the graph from the data command, project, history frequency and where
				// clause, after SetObjects or SetDateRange above has configured reportData for the
				// chosen report type.
				Cylalio.Graphs.Graph graph = reportData.GetGraph(GetDataCmd(), projectId, historyFrequency, whereClause);
				if(reportType == 0)
				{
					graph.Title = VrPage.GetString("Graph_State");
					// The Y axis label is the resource string for the name VrUtils.DecodeObject
					// returns for the object code. The X axis label is the displayed text of the
					// horizontal choice, not its key.
					graph.YAxisLabel = VrPage.GetString(VrUtils.DecodeObject(vType));
					graph.XAxisLabel = cmbHorizontal.SelectedItem.Text;
				}
				else if(reportType == 1)
				{
					graph.Title = VrPage.GetString("Graph_Variation");
					graph.YAxisLabel = VrPage.GetString("Issues");
					graph.XAxisLabel = VrPage.GetString("Time");
				}

				// The graph is stored in session state under "Graph" before NewWindow is called
				// with ReportView.aspx.
				Session["Graph"] = graph;
				string page = "ReportView.aspx";
				NewWindow(page);
			}
			catch(Exception exc)
			{
				DisplayMessage(exc);
				VrUtils.LogMessage(exc);
			}
		}
	}
}
