/*
 * Lists the test runs of the active test case in a VrTable with date, user, summary, version,
 * result and report columns, plus edit and delete actions. With no runs, the request moves
 * straight to the add page. Editing transfers to the edit page with the run id taken from the row
 * key. Deleting runs inside a transaction and reloads the table afterwards.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using qm.WebPages;
using qm;
using dormetro.db;
using dormetro.WebPages;

namespace qm.WebPages
{
public class TestRunList : ClientPage
{
	private Color headerColor = Color.FromArgb(238,238,255);

	protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
	protected System.Web.UI.WebControls.Label lblTestRuns;
	protected System.Web.UI.HtmlControls.HtmlTableCell tdTable;
	protected System.Web.UI.WebControls.Button btnAddTestRun;

	protected VrTable testRunTable = new VrTable();

	protected void Page_Load(object sender, System.EventArgs e)
	{
		try {
			SetDialogCaption(VrPage.GetString("Test_Run_History"));
			int testCaseId		= GetActiveId(true);
			TestRun testRun		= (TestRun) CreateDataItem(VrUtils.TESTRUN_INDEX);

			TestRun[] testRuns	= testRun.Get(testCaseId);

			Hashtable users		= GetUsers();

			// Server.Transfer ends the request through ThreadAbortException, which the catch below
			// rethrows.
			if (testRuns.Length == 0) {
				Server.Transfer("EditAddRun.aspx?m=a&o=tr");
				return;
			}

			testRunTable.ID = "tableTestRun";
			testRunTable.Controls.Clear();
			testRunTable.ClearRows();
			testRunTable.ActionVerb = VrPage.GetString("Action");
			testRunTable.ImagePath = "resources/";
			testRunTable.Width	= Unit.Percentage(100);
			testRunTable.SetHeader(new string[] {VrPage.GetString("Date"),
												VrPage.GetString("User"),
												VrPage.GetString("Summary"),
												VrPage.GetString("Version"),
												VrPage.GetString("Result"),
												VrPage.GetString("Report")});
			testRunTable.SetActions(false, true, true);

			testRunTable.HeaderColor = headerColor;

			for (int i = 0 ; i < testRuns.Length ; i++) {
				string testReportLink = string.Empty;

				// A report link is shown only when the result file name is longer than two
				// characters.
				if (testRuns[i].ResultFile.Length>2)
				{
					testReportLink="<a href=\"javascript:openVtReport(" + testRuns[i].TestRunId + ")\">"
						               + VrPage.GetString("Report") + "</a>";
				}//end if

				// Row keys combine the type 102 with the run id, and the edit and delete handlers
				// split them again with ParseKey. A user id absent from the users table leaves
				// that cell null.
				testRunTable.AddRow(MakeKey(102, testRuns[i].TestRunId),
											VrUtils.GetDate(testRuns[i].TestRunDate).ToString(),	// date
											(string) users[testRuns[i].TestUser],					// operator
											testRuns[i].Summary,										// summary
											testRuns[i].Version,										// version
											GetResult(testRuns[i].TestResult),						// result
											testReportLink
											);	// result file
			}

			tdTable.Controls.Add(testRunTable);

			if (testRuns.Length == 0) {
				lblTestRuns.Visible = false;
			}

		}

		catch (System.Threading.ThreadAbortException) {
			throw;
		}

		catch (Exception ex) {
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
		 base.OnInit(e);
	 }

	 /// <summary>
	 /// Required method for Designer support - do not modify
	 /// the contents of this method with the code editor.
	 /// </summary>
	 private void InitializeComponent()
	 {
		 this.testRunTable.OnEditRow += new System.EventHandler(this.testRunTable_EditCommand);    
		 this.testRunTable.OnDeleteRow += new System.EventHandler(this.testRunTable_DeleteCommand);    
	 }
	 #endregion


	public TestRunList()
	{
	}

	protected void btnAddTestRun_Click(object sender, System.EventArgs e)
	{
		Server.Transfer("EditAddRun.aspx?m=a&o=tr");
	}

	private void testRunTable_EditCommand(object sender, System.EventArgs e)
	{
		Control btn		= (Control) sender;
		string key		= testRunTable.GetKey(btn);
		int type, id;
		// Only the id part of the key is used; the type is ignored.
		ParseKey(key, out type, out id);

		Server.Transfer("EditAddRun.aspx?m=e&o=tr&id=" + Convert.ToString(id));
	}

	private void testRunTable_DeleteCommand(object sender, System.EventArgs e)
	{
		try {
			// The finally block commits and reloads the table in every outcome, including after
			// Rollback in the catch.
			BeginTransaction();

			Control btn = (Control) sender;
			string key = testRunTable.GetKey(btn);

			int type, id;
			ParseKey(key, out type, out id);

			TestRun testRun	= (TestRun) CreateDataItem(VrUtils.TESTRUN_INDEX);
			testRun			= testRun.GetFromKey(id);

			// The row leaves the table only when Delete reports success.
			bool bResult	= testRun.Delete();

			if (bResult) {
				testRunTable.DeleteRow(key);
				DisplayMessage("Delete_Test_Run_Success", VrPage.MSG_INFO);
			}
			else {
				DisplayMessage("Delete_Test_Run_Failure", VrPage.MSG_ERROR);
			}
		}

		catch (Exception ex) {
			Rollback();
			DisplayMessage(ex);
			VrUtils.LogMessage(ex);
		}

		finally {
			Commit();
			LoadTable();
		}
	}
} //class
} //namespace
