/*
 * Renders a read-only view of one requirement, test or issue chosen by the objecttype and id query
 * values. When associatedobjecttype is present, it instead shows the items of that other type
 * linked to it. Page_Load loads the item through its data class and appends controls to outerCell
 * in order: a header with printable-view and association links, then either a property list with
 * run history or workflow, or an association table. Clicking an association row clears outerCell
 * and passes the parsed type and id to ViewItem.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using qm;
using qm.WebPages;

namespace dormetro.WebPages
{
	/// <summary>
	/// Summary description for ViewClientItem.
	/// </summary>
	public class ViewClientItem : ClientPage
	{
		/// <summary>
		/// Object-type codes read from the objecttype and associatedobjecttype query values and
		/// written back into the generated links; only these three values are handled.
		/// </summary>
		private const int	VS_REQUIREMENT				= 1;
		private const int	VS_TEST						= 2;
		private const int	VS_ISSUE					= 3;

		/// <summary>
		/// Codes passed to CreateDataItem to obtain a lookup object, and to MakeKey to tag table
		/// rows.
		/// </summary>
		private const int	REQUIREMENTS				= 1;
		private const int	TESTS						= 2;
		private const int	ISSUES						= 3;
		private const int	ISSUE_WORKFLOW				= 6;
		private const int	MODULES						= 12;
		private const int	BUILDS						= 13;
		private const int	RELEASES					= 14;
		private const int	USERS						= 15;
		private const int	REQUIREMENTTYPES			= 19;
		private const int	TESTTYPES					= 20;
		private const int	ISSUETYPES					= 21;
		private const int	PRIORITIES					= 22;
		private const int	SEVERITIES					= 24;
		private const int	STATUSES					= 25;
		private const int	PLATFORMS					= 26;
		private const int	TEST_RUNS					= 102;

		/// <summary>
		/// Workflow status values that GetDescription turns into a sentence; any other status
		/// yields an empty description.
		/// </summary>
		private const int	ISSUE_STATUS_QUEUE			= 1;
		private const int	ISSUE_STATUS_CREATED		= 2;
		private const int	ISSUE_STATUS_ASSIGNED		= 3;
		private const int	ISSUE_STATUS_REOPENED		= 4;
		private const int	ISSUE_STATUS_FIXED			= 5;
		private const int	ISSUE_STATUS_VERIFIED		= 6;
		private const int	ISSUE_STATUS_CLOSED			= 7;

		/// <summary>
		/// Filled from the query string at the start of Page_Load and read by the rendering
		/// helpers, so they must be set before any Add method runs.
		/// </summary>
		int					m_nObjectType;					// The type of the object being viewed.
		/// <summary>
		/// Stays -1 when no associatedobjecttype is given; AddHeader uses its sign to decide
		/// whether the printable link carries the association, and GetDataItemTable picks its label
		/// from it.
		/// </summary>
		int					m_nAssociatedObjectType;		// The type of the object being associated with.
		int					m_nId;							// The id of the object being viewed.

		/// <summary>
		/// Alternating property-row backgrounds: even indices (0, 2, ...) use this light grey, odd
		/// ones white.
		/// </summary>
		private Color		evenColor		= Color.FromArgb(247, 247, 247);
		private Color		oddColor		= Color.White;
		private Color		linkColor		= Color.FromArgb(16, 54, 119);
		/// <summary>
		/// Shared background for the item header and for the header rows of the history, workflow
		/// and association tables.
		/// </summary>
		private Color		headerColor		= Color.FromArgb(238, 238, 255);

		protected System.Web.UI.HtmlControls.HtmlTableCell outerCell;
		/// <summary>
		/// A single table reused for whichever association list is shown; its row-select event is
		/// wired once in InitializeComponent, which is why GetDataItemTable fills this field rather
		/// than a new VrTable.
		/// </summary>
		protected VrTable	associationTable	= new VrTable();

		public ViewClientItem()
		{

		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Tells caches not to store the response, so every visit rebuilds the page from
				// current data.
				Response.Cache.SetNoStore();
				// Reset before parsing so that a request without associatedobjecttype is treated
				// as a plain item view.
				m_nAssociatedObjectType = -1;
				// int.Parse throws on a missing or non-numeric value; the catch below turns that
				// into a displayed and logged error.
				m_nObjectType = int.Parse(Request.QueryString["objecttype"]);
				m_nId = int.Parse(Request.QueryString["id"]);

				// A negative id ends the request before anything is added to outerCell, leaving
				// the cell empty.
				if (m_nId < 0) return;				

				outerCell.BgColor = COLOR_LEFT;

				String strAssociatedObjectType = Request.QueryString["associatedobjecttype"];

				if (strAssociatedObjectType != null)
					m_nAssociatedObjectType = int.Parse(strAssociatedObjectType);

				// Example: objecttype=2&id=7 loads test 7 and adds its header, property list and
				// run history. Adding associatedobjecttype=3 keeps the header, skips both lists
				// and later shows the issues linked to test 7.
				if (m_nObjectType			== VS_TEST)
				{
					Test test = new Test();
					test.SetDataCmd(GetDataCmd());
					test = test.Get(m_nId);
					AddHeader(test.CustomizedName);

					if (strAssociatedObjectType == null)
					{
						AddPropertyList(test);
						AddTestRunHistory(test);
					}
				}
				else if (m_nObjectType		== VS_ISSUE)
				{
					Issue issue = new Issue();
					issue.SetDataCmd(GetDataCmd());
					issue = issue.Get((long)m_nId);
					AddHeader(issue.CustomizedName);

					if (strAssociatedObjectType == null)
					{
						AddPropertyList(issue);
						AddIssueWorkflow(issue);
					}
				}
				else if (m_nObjectType		== VS_REQUIREMENT)
				{
					Requirement requirement = new Requirement();
					requirement.SetDataCmd(GetDataCmd());
					// Get returns a collection here, so element 0 is used. When an association is
					// present, no header is added for a requirement, unlike tests and issues.
					requirement = requirement.Get((long)m_nId)[0];

					if (strAssociatedObjectType == null)
					{
						AddHeader(requirement.CustomizedName);
						AddPropertyList(requirement);
					}
				}

				// Each type pair is matched in both directions. The link object receives the
				// viewed id on the side of m_nObjectType, and its Get returns items of the
				// associated type, cast to that array type. A pair not listed, such as a type
				// associated with itself, adds nothing.
				if (strAssociatedObjectType != null)
				{
					if ((m_nObjectType == VS_TEST      && m_nAssociatedObjectType == VS_ISSUE)      ||
						(m_nObjectType == VS_ISSUE     && m_nAssociatedObjectType == VS_TEST))
					{
						TestIssue testIssue = new TestIssue();
						testIssue.SetDataCmd(GetDataCmd());

						// Setting IssueId means the viewed item is an issue, so Get yields the
						// linked tests.
						if (m_nAssociatedObjectType == VS_TEST)
						{
							testIssue.IssueId = m_nId;
							Test[] tests = (Test[])testIssue.Get();
							AddItems(tests);
						}
						else if (m_nAssociatedObjectType == VS_ISSUE)
						{
							testIssue.TestId = m_nId;
							Issue[] issues = (Issue[])testIssue.Get();
                            AddItems(issues);
						}
					}
					else if ((m_nObjectType == VS_REQUIREMENT  && m_nAssociatedObjectType == VS_ISSUE)      ||
						(m_nObjectType == VS_ISSUE     && m_nAssociatedObjectType == VS_REQUIREMENT))
					{
						IssueRequirement issueRequirement = new IssueRequirement();
						issueRequirement.SetDataCmd(GetDataCmd());
						
						if (m_nAssociatedObjectType == VS_REQUIREMENT)
						{
							issueRequirement.IssueId = m_nId;
							Requirement[] requirements = (Requirement[])issueRequirement.Get();
							AddItems(requirements);
						}
						else if (m_nAssociatedObjectType == VS_ISSUE)
						{
							issueRequirement.RequirementId = m_nId;
							Issue[] issues = (Issue[])issueRequirement.Get();
                            AddItems(issues);
						}
					}
					else if ((m_nObjectType == VS_REQUIREMENT  && m_nAssociatedObjectType == VS_TEST)      ||
						(m_nObjectType == VS_TEST     && m_nAssociatedObjectType == VS_REQUIREMENT))
					{
						RequirementTest requirementTest = new RequirementTest();
						requirementTest.SetDataCmd(GetDataCmd());

						// Two separate ifs rather than if/else; only one can match, since
						// m_nAssociatedObjectType holds a single value.
						if (m_nAssociatedObjectType == VS_REQUIREMENT)
						{
							requirementTest.TestId = m_nId;
                            Requirement[] requirements = (Requirement[])requirementTest.Get();
							AddItems(requirements);
						}
						if (m_nAssociatedObjectType == VS_TEST)
						{
							requirementTest.RequirementId = m_nId;
                            Test[] requirements = (Test[])requirementTest.Get();
							AddItems(requirements);
						}
					}
				}

			}
			catch (Exception ex)
			{
				// Catches parse failures and data-access errors alike; each is passed to
				// DisplayMessage and logged.
				DisplayMessage(ex);
				VrUtils.LogMessage(ex);
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so the association table's select
			// handler is attached before the Init event is raised.
			base.OnInit(e);
		}
		#endregion

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			PageTitle = "Cylalio vManage Client";
			associationTable.OnSelectRow += new EventHandler(associationTable_SelectCommand);
		}

		/// <summary>
		/// Handles a click on an association row. The row's key is parsed back into the type and id
		/// that AddItems encoded with MakeKey. A key that fails to parse is ignored; otherwise
		/// outerCell is emptied and ViewItem renders the chosen item for the current project in its
		/// place.
		/// </summary>
		private void associationTable_SelectCommand(object sender, EventArgs e)
		{
			int nObjectType;
			int nId;

			string strKey = associationTable.GetKey((Control)sender);

			if (!ParseKey(strKey, out nObjectType, out nId))
				return;

			outerCell.Controls.Clear();
			ViewItem(nObjectType, nId, GetProjectId());
		}


		private void AddHeader(String sName)
		{
			Table	table					= new Table();

			table.Width						= Unit.Percentage(100);
			table.BorderWidth				= Unit.Pixel(1);
			table.CellSpacing				= 0;
			table.CellPadding				= 5;
			table.BackColor					= headerColor;

			TableRow row					= new TableRow();
			table.Controls.Add(row);

			TableCell cell					= new TableCell();
			// The caption joins the localized type name from DecodeObject, the id and the
			// HTML-encoded name; for test 7 named Login, it ends in "7: Login".
			cell.Text						= String.Format("{0} {1}: {2}", 
											VrPage.GetString(VrUtils.DecodeObject(m_nObjectType)), 
											m_nId,
											HttpUtility.HtmlEncode(sName));
			cell.Font.Size					= FontUnit.Point(10);
			cell.Font.Bold					= false;
			row.Controls.Add(cell);
	
			// Add View options.

			string[] textList= new string[3] { "Printable_View", "", ""};
			// Index 0 is always the printable view. Indices 1 and 2 are filled below with the two
			// other object types, and stay empty strings for an unrecognised type.
			string[] urlList = new string[3] { "", "", ""};

			// The printable link reopens this page with fullscreen=1 and keeps the association
			// when one is shown, e.g. associatedobjecttype=3&objecttype=2&id=7&fullscreen=1.
			if (m_nAssociatedObjectType >= 0)
			{
				urlList[0]	= String.Format("javascript:openReport(\"ViewClientItem.aspx?associatedobjecttype={0}&objecttype={1}&id={2}&fullscreen=1\")", 
					m_nAssociatedObjectType, 
					m_nObjectType, 
					m_nId);
			}
			else
			{ 
				urlList[0]	= String.Format("javascript:openReport(\"ViewClientItem.aspx?objecttype={0}&id={1}&fullscreen=1\")", 
					m_nObjectType, 
					m_nId);
			}

			// The two association links point at the types other than the viewed one; for test 7
			// they are associatedobjecttype=1&objecttype=2&id=7 and
			// associatedobjecttype=3&objecttype=2&id=7.
			if (m_nObjectType			== VS_TEST)
			{
				textList[1]				= "Associated_Requirements";
				textList[2]				= "Associated_Issues";

				urlList[1]				= String.Format("ViewClientItem.aspx?associatedobjecttype={0}&objecttype={1}&id={2}", 
											VS_REQUIREMENT, 
											m_nObjectType, 
											m_nId);
				urlList[2]				= String.Format("ViewClientItem.aspx?associatedobjecttype={0}&objecttype={1}&id={2}", 
											VS_ISSUE, 
											m_nObjectType, 
											m_nId);
			}
			else if (m_nObjectType == VS_ISSUE)
			{
				textList[1]				= "Associated_Requirements";
				textList[2]				= "Associated_Tests";

				urlList[1]				= String.Format("ViewClientItem.aspx?associatedobjecttype={0}&objecttype={1}&id={2}", 
											VS_REQUIREMENT, 
											m_nObjectType, 
											m_nId);
				urlList[2]				= String.Format("ViewClientItem.aspx?associatedobjecttype={0}&objecttype={1}&id={2}", 
											VS_TEST, 
											m_nObjectType, 
											m_nId);
			}
            else if (m_nObjectType == VS_REQUIREMENT)
            {
                textList[1] = "Associated_Tests";
                textList[2] = "Associated_Issues";

                urlList[1] = String.Format("ViewClientItem.aspx?associatedobjecttype={0}&objecttype={1}&id={2}",
                                            VS_TEST,
                                            m_nObjectType,
                                            m_nId);
                urlList[2] = String.Format("ViewClientItem.aspx?associatedobjecttype={0}&objecttype={1}&id={2}",
                                            VS_ISSUE,
                                            m_nObjectType,
                                            m_nId);
            }

			// Add a toolbar to the right of the header.

			TableCell tableToolbarCell		= new TableCell();
			Table tableToolbar				= new Table();

			tableToolbar.HorizontalAlign	= HorizontalAlign.Right;
	
			// In full-screen mode the toolbar table is still added but stays empty, so the
			// printable view shows no links.
			if (!IsFullScreen())
			{
				for (int i=0; i<3; i++)
				{
					TableRow rowToolbar			= new TableRow();
					rowToolbar.HorizontalAlign	= HorizontalAlign.Right;

					TableCell cellToolbar		= new TableCell();
					HyperLink linkToolbar		= new HyperLink();

					linkToolbar.Text			= VrPage.GetString(textList[i]);
					linkToolbar.Font.Size		= FontUnit.Point(8);
					linkToolbar.ForeColor		= linkColor;
					linkToolbar.NavigateUrl		= urlList[i];

					cellToolbar.Controls.Add(linkToolbar);
					cellToolbar.HorizontalAlign	= HorizontalAlign.Right;
					rowToolbar.Controls.Add(cellToolbar);
					tableToolbar.Controls.Add(rowToolbar);
				}
			}

			tableToolbarCell.Controls.Add(tableToolbar);
			row.Controls.Add(tableToolbarCell);

			// The header goes in first and every later control is appended after it, so the call
			// order in Page_Load is the display order.
			outerCell.Controls.Add(table);

			AddLineBreak();
		}

		/// <summary>
		/// Each name is added at the same position as its value below; the two lists are paired by
		/// index, so adding or reordering a property means changing both in step.
		/// </summary>
		private void AddPropertyList(Issue issue)
		{
			ArrayList				listNames						= new ArrayList();
			ArrayList				listValues						= new ArrayList();

			listNames.Add			(VrPage.GetString("Reporter"));
			listNames.Add			(VrPage.GetString("Assigned_To"));
			listNames.Add			(VrPage.GetString("Type"));
			listNames.Add			(VrPage.GetString("Status"));
			listNames.Add			(VrPage.GetString("Priority"));
			listNames.Add			(VrPage.GetString("Severity"));
			listNames.Add			(VrPage.GetString("Platform"));
			listNames.Add			(VrPage.GetString("Module"));
			listNames.Add			(VrPage.GetString("Release"));
			listNames.Add			(VrPage.GetString("Build"));
			listNames.Add			(VrPage.GetString("Description"));

			// Each stored id is turned into a display name through a lookup object from
			// CreateDataItem and its GetFromKey.
			listValues.Add			(((User)CreateDataItem(USERS)).GetFromKey(issue.Reporter).UserName);
			listValues.Add			(((User)CreateDataItem(USERS)).GetFromKey(issue.AssignedTo).UserName);
			listValues.Add			(((IssueType)CreateDataItem(ISSUETYPES)).GetFromKey(issue.IssueType).IssueTypeName);
			listValues.Add			(((Status)CreateDataItem(STATUSES)).GetFromKey(issue.StatusId).Name);
			listValues.Add			(((Priority)CreateDataItem(PRIORITIES)).GetFromKey(issue.Priority).Name);
			listValues.Add			(((Severity)CreateDataItem(SEVERITIES)).GetFromKey(issue.Severity).Name);
			listValues.Add			(((Platform)CreateDataItem(PLATFORMS)).GetFromKey(issue.PlatformId).PlatformName);
			listValues.Add			(((Module)CreateDataItem(MODULES)).GetFromKey(issue.ModuleId).ModuleName);
			listValues.Add			(((Release)CreateDataItem(RELEASES)).GetFromKey(issue.Release).Name);
			listValues.Add			(((Build)CreateDataItem(BUILDS)).GetFromKey(issue.Build).BuildName);
			listValues.Add			(issue.IssueDesc);

			AddPropertyList(listNames, listValues);
		}


		private void AddPropertyList(Test test)
		{
			ArrayList				listNames						= new ArrayList();
			ArrayList				listValues						= new ArrayList();

			listNames.Add			(VrPage.GetString("Created_By"));
			listNames.Add			(VrPage.GetString("Type"));
			listNames.Add			(VrPage.GetString("Status"));
			listNames.Add			(VrPage.GetString("Priority"));
			listNames.Add			(VrPage.GetString("Functionality"));
			listNames.Add			(VrPage.GetString("Risk"));
			listNames.Add			(VrPage.GetString("Should_Iterate"));
			listNames.Add			(VrPage.GetString("Description"));

			listValues.Add			(((User)CreateDataItem(USERS)).GetFromKey(test.Owner).UserName);
			listValues.Add			(((TestType)CreateDataItem(TESTTYPES)).GetFromKey(test.TestType).TestTypeName);
			listValues.Add			(((Status)CreateDataItem(STATUSES)).GetFromKey(test.Status).Name);
			listValues.Add			(((Priority)CreateDataItem(PRIORITIES)).GetFromKey(test.Priority).Name);
			listValues.Add			(test.Functionality);
			listValues.Add			(test.Risk);
			// ShouldIterate shows Yes only when it equals 1; any other value reads No.
			listValues.Add			(test.ShouldIterate == 1 ? VrPage.GetString("Yes") : VrPage.GetString("No"));
			listValues.Add			(test.TestDesc);

			AddPropertyList(listNames, listValues);
		}

		private void AddPropertyList(Requirement req)
		{
			ArrayList				listNames						= new ArrayList();
			ArrayList				listValues						= new ArrayList();

			listNames.Add			(VrPage.GetString("Created_By"));
			listNames.Add			(VrPage.GetString("Type"));
			listNames.Add			(VrPage.GetString("Status"));
			listNames.Add			(VrPage.GetString("Priority"));
			listNames.Add			(VrPage.GetString("Description"));

			listValues.Add			(((User)CreateDataItem(USERS)).GetFromKey(req.Owner).UserName);
			listValues.Add			(((RequirementType)CreateDataItem(REQUIREMENTTYPES)).GetFromKey(req.RequirmentType).RequirementTypeName);
			listValues.Add			(((Status)CreateDataItem(STATUSES)).GetFromKey(req.Status).Name);
			listValues.Add			(((Priority)CreateDataItem(PRIORITIES)).GetFromKey(req.Priority).Name);
			listValues.Add			(req.RequirmentDesc);

			AddPropertyList(listNames, listValues);
		}

		/// <summary>
		/// Builds a two-column table with 20% labels and 80% values, one row per name. Values are
		/// HTML-encoded but labels are not, and each value is cast to String, so a value of another
		/// type throws.
		/// </summary>
		private void AddPropertyList(ArrayList listNames, ArrayList listValues)
		{
			Table					table							= new Table();

			table.Width						= Unit.Percentage(100);
			table.BorderWidth				= Unit.Pixel(0);
			table.CellSpacing				= 0;
			table.CellPadding				= 5;
			table.BackColor					= Color.White;

			// The loop runs over listNames.Count, so listValues must hold at least as many
			// entries.
			for (int i=0; i<listNames.Count; i++)
			{
				TableRow row				= new TableRow();
				table.Controls.Add(row);

				TableCell cell				= new TableCell();
				TableCell cell2				= new TableCell();

				cell.Text					= (String)listNames[i] + ":";
				cell.Width					= Unit.Percentage(20);
				cell.Font.Size				= FontUnit.Point(8);
				cell.Font.Bold				= false;

				cell2.Text					= HttpUtility.HtmlEncode((String)listValues[i]);
				cell2.Width					= Unit.Percentage(80);
				cell2.Font.Size				= FontUnit.Point(8);
				cell2.Font.Bold				= false;


				// Row 0 gets evenColor and row 1 white, alternating down the list.
				if (i % 2 == 1)
				{
					row.BackColor			= oddColor;
					row.ForeColor			= Color.Black;
				}
				else if (i % 2 == 0)
				{
					row.BackColor			= evenColor;
					row.ForeColor			= Color.Black;
				}


				row.Controls.Add(cell);
				row.Controls.Add(cell2);

				table.Controls.Add(row);
			}

			outerCell.Controls.Add(table);

			// Two breaks separate the property list from the history or workflow section that
			// follows.
			AddLineBreak();
			AddLineBreak();
		}

		/// <summary>
		/// Adds nothing at all, not even the label, when the test has no runs.
		/// </summary>
		void AddTestRunHistory(Test test)
		{
			TestRun					dataitem;
			TestRun[]				testruns;
			Hashtable				hashtable;

			Label           label = new Label();

			dataitem = (TestRun)CreateDataItem(TEST_RUNS);
			testruns = dataitem.Get(test.TestId);
			// Each run's TestUser is looked up in this table; a user absent from it gives a null
			// cell, since Hashtable returns null for a missing key.
			hashtable = GetUsers();

			if (testruns.Length == 0)
				return;

			label.Text				= VrPage.GetString("Test_Run_History");
			label.Font.Bold			= false;
			outerCell.Controls.Add(label);
			AddLineBreak();

			// Create a navigation table for the history.

			VrTable tableHistory			= new VrTable();

			tableHistory.ID					= "tableTestRun";
			tableHistory.Controls.Clear();
			tableHistory.ClearRows();
			tableHistory.HeaderColor		= headerColor;
			tableHistory.ImagePath			= "resources/";
			tableHistory.Width				= Unit.Percentage(100);
			tableHistory.SetActions			(false, false, false);

			// The full-screen view drops the Report column, so the header and row branches below
			// must keep matching column counts.
			if (IsFullScreen())
			{
				tableHistory.SetHeader(new string[] 
					{	VrPage.GetString("Date"), 
					VrPage.GetString("User"), 
					VrPage.GetString("Summary"), 
					VrPage.GetString("Version"), 
					VrPage.GetString("Result")});
			}
			else
			{
				tableHistory.SetHeader(new string[] 
					{	VrPage.GetString("Date"), 
					VrPage.GetString("User"), 
					VrPage.GetString("Summary"), 
					VrPage.GetString("Version"), 
					VrPage.GetString("Result"),
					VrPage.GetString("Report")});
			}

			for (int i=0; i<testruns.Length; i++)
			{
				if (IsFullScreen())
				{
					tableHistory.AddRow(MakeKey(TEST_RUNS, testruns[i].TestRunId), 
										new string [] {VrUtils.GetDate(testruns[i].TestRunDate).ToString(),
																 (string)  hashtable[testruns[i].TestUser], 
																 testruns[i].Summary, 
																 testruns[i].Version, 
																 GetResult(testruns[i].TestResult)});
				}
				else
				{
					string			vtReportStr				=	string.Empty;

					// A report link appears only when ResultFile has more than two characters;
					// otherwise the cell stays empty.
					if (testruns[i].ResultFile.Length > 2)
					{
						vtReportStr	= "<a href=\"javascript:openVtReport(" + testruns[i].TestRunId + ")\">" + VrPage.GetString("Report") + "</a>";
					}

					tableHistory.AddRow(MakeKey(TEST_RUNS, testruns[i].TestRunId), 
										new string [] {VrUtils.GetDate(testruns[i].TestRunDate).ToString(),
																 (string)  hashtable[testruns[i].TestUser], 
																 testruns[i].Summary, 
																 testruns[i].Version, 
																 GetResult(testruns[i].TestResult), 
																 vtReportStr
													});
				}
			}

			outerCell.Controls.Add(tableHistory);
		}

		/// <summary>
		/// Lists an issue's workflow entries with their date and a generated description; like the
		/// run history, it adds nothing when there are no entries.
		/// </summary>
		void AddIssueWorkflow(Issue issue)
		{
			IssueWorkflow           dataitem;
			IssueWorkflow[]			issueplatforms;

			dataitem = (IssueWorkflow)CreateDataItem(ISSUE_WORKFLOW);
			issueplatforms = dataitem.Get(issue.IssueId);

			if (issueplatforms.Length == 0)
				return;


			Label           label = new Label();

			label.Text				= VrPage.GetString("Issue_Workflow");
			label.Font.Bold			= false;
			outerCell.Controls.Add(label);
			AddLineBreak();

			VrTable tableHistory			= new VrTable();

			tableHistory.ID					= "issueWorkflow";
			tableHistory.Controls.Clear();
			tableHistory.ClearRows();
			tableHistory.HeaderColor		= headerColor;
			tableHistory.ImagePath			= "resources/";
			tableHistory.Width				= Unit.Percentage(100);
			tableHistory.SetActions			(false, false, false);

			tableHistory.SetHeader(new string[] 
									{	VrPage.GetString("Date"),
										VrPage.GetString("Description")});

			for (int i=0; i<issueplatforms.Length; i++)
			{
				string desc = GetDescription(issueplatforms[i]);


				string notes = issueplatforms[i].Notes;

				if (notes.Length > 0)
				{
					// Non-empty notes go on a new line under the description, and the cell text is
					// not HTML-encoded here.
					desc += "<br>" + notes;
				}

				// Rows are keyed by loop position i, not by a stored id.
				tableHistory.AddRow(MakeKey(ISSUE_WORKFLOW, i), new string[] {issueplatforms[i].FileDate, desc});
			}

			outerCell.Controls.Add(tableHistory);
		}

		/// <summary>
		/// Adds the label for the association list. For a positive nLength it resets and returns
		/// the shared associationTable. For zero it returns null after showing the
		/// "No_Associated_..." label, which tells the AddItems callers to stop.
		/// </summary>
		VrTable GetDataItemTable(int nLength)
		{
			Label		label		= new Label();
			string		strText		= "";

			if (m_nAssociatedObjectType == VS_ISSUE)
			{
				if (nLength > 0)
					strText = "Associated_Issues";
				else
					strText = "No_Associated_Issues";
			}
			else if (m_nAssociatedObjectType == VS_TEST)
			{
				if (nLength > 0)
					strText = "Associated_Tests";
				else
					strText = "No_Associated_Tests";
			}
			else if (m_nAssociatedObjectType == VS_REQUIREMENT)
			{
				if (nLength > 0)
					strText = "Associated_Requirements";
				else
					strText = "No_Associated_Requirements";
			}

			// Add a label to the outputted text.

			label.Text					= VrPage.GetString(strText);
			outerCell.Controls.Add(label);

			if (nLength == 0) return null;

			// Create a table with navigation links for displaying the data.

			associationTable.ID					= strText;
			// Earlier controls and rows are cleared before reuse, and the ID set just above is the
			// label key.
			associationTable.Controls.Clear();
			associationTable.ClearRows();
			associationTable.HeaderColor		= headerColor;
			associationTable.ImagePath			= "resources/";
			associationTable.Width				= Unit.Percentage(100);
			associationTable.SetActions			(true, false, false);
			
			associationTable.SetHeader			(new string[] {VrPage.GetString("Id"), VrPage.GetString("Name")},
												 new int[] {2, 1});

			return associationTable;
		}

		/// <summary>
		/// Each AddItems overload keys rows with MakeKey(type, id) so
		/// associationTable_SelectCommand can recover them, and returns the number of rows added,
		/// or 0 when there are none.
		/// </summary>
		int AddItems(Issue[] issues)
		{
			VrTable table = GetDataItemTable(issues.Length);

			if (table == null) return 0;

			for(int i = 0; i < issues.Length; i++)
				table.AddRow(MakeKey(ISSUES, issues[i].IssueId), new string[] {System.Convert.ToString(issues[i].IssueId), issues[i].CustomizedName});

			outerCell.Controls.Add(table);
			return issues.Length;
		}

		int AddItems(Test[] tests)
		{
			VrTable table = GetDataItemTable(tests.Length);
			
			if(table == null) return 0;

			for(int i = 0; i < tests.Length; i++)
				table.AddRow(MakeKey(TESTS, tests[i].TestId), new string[] {System.Convert.ToString(tests[i].TestId), tests[i].CustomizedName});
			
			outerCell.Controls.Add(table);
			return tests.Length;
		}

		int AddItems(Requirement[] reqs)
		{
			VrTable table = GetDataItemTable(reqs.Length);
			
			if (table == null) return 0;
			
			for(int i = 0; i < reqs.Length; i++)
				table.AddRow(MakeKey(REQUIREMENTS, reqs[i].RequirmentId), new string[] {System.Convert.ToString(reqs[i].RequirmentId), reqs[i].CustomizedName});

			outerCell.Controls.Add(table);
			return reqs.Length;
		}

	
		void AddLineBreak()
		{
			LiteralControl literalControl	= new LiteralControl("<br>");
			outerCell.Controls.Add(literalControl);
		}

		/// <summary>
		/// Maps a workflow entry's status to an English sentence, e.g. status 3 gives "Assigned by
		/// {User} on {FileDate} to {AssignedTo}"; verified and closed also append the resolution
		/// after " -- ".
		/// </summary>
		String GetDescription(IssueWorkflow issueWorkflow)
		{
			String sResult					= String.Empty;
			int nStatusId						= issueWorkflow.IssueStatus;

			if (nStatusId == ISSUE_STATUS_QUEUE)
			{
				sResult						= string.Format("Assigned to Queue on {0}", issueWorkflow.FileDate);
			}
			else if (nStatusId == ISSUE_STATUS_CREATED) 
			{
				sResult						= string.Format("Created by {0} on {1}", issueWorkflow.User, issueWorkflow.FileDate);
			}
			else if (nStatusId == ISSUE_STATUS_ASSIGNED) 
			{
				sResult						= string.Format("Assigned by {0} on {1} to {2}", issueWorkflow.User, issueWorkflow.FileDate, issueWorkflow.AssignedTo);
			}
			else if (nStatusId == ISSUE_STATUS_REOPENED) 
			{
				sResult						= string.Format("Reopened by {0} on {1}", issueWorkflow.User, issueWorkflow.FileDate);
			}
			else if (nStatusId == ISSUE_STATUS_FIXED) 
			{
				sResult						= string.Format("Fixed by {0} on {1}", issueWorkflow.User, issueWorkflow.FileDate);
			}
			else if (nStatusId == ISSUE_STATUS_VERIFIED) 
			{
				sResult						= string.Format("Verified by {0} on {1} -- {2}", issueWorkflow.User, issueWorkflow.FileDate, issueWorkflow.Resolution);
			}
			else if (nStatusId == ISSUE_STATUS_CLOSED) 
			{
				sResult						= string.Format("Closed by {0} on {1} -- {2}", issueWorkflow.User, issueWorkflow.FileDate, issueWorkflow.Resolution);
			}

			// Unknown status values fall through to the empty string.
			return sResult;
		}
	}
}
