/*
 * Dialog page that adds or edits either a test run or a test step run: o=tr in the query string
 * selects a test run, any other value a test step run, and IsEditMode with the id parameter
 * decides between editing an existing record and adding one. For a test run with an id, Page_Load
 * also lists that run's step runs in a table whose edit and delete actions come back through
 * handlers wired in InitializeComponent. btnSubmit_Click saves the form in a transaction and then
 * transfers to a list page or back to the parent run; btnAddStep_Click reopens the page to add a
 * step run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using qm;
using dormetro.WebPages;

namespace qm.WebPages
{
	public class EditAddRun : ClientPage
	{
		protected HtmlTableCell dialogcaption;
		protected Label lblTestStep;
		protected DropDownList cmbTestStep;
		protected Label lblSummary;
		protected TextBox txtSummary;
		protected Label lblResult;
		protected DropDownList cmbResult;
		protected Label lblVersion;
		protected TextBox txtVersion;
		protected System.Web.UI.WebControls.Button btnSubmit;
		protected System.Web.UI.WebControls.Button btnAddStep;
		protected System.Web.UI.WebControls.Label lblTestStepRun;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdTable;
		/// <summary>
		/// Created with the page, so InitializeComponent can attach the row handlers before
		/// Page_Load fills it.
		/// </summary>
		protected VrTable testStepRunTable = new VrTable();

		/// <summary>
		/// Load
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// A missing o parameter throws here and is reported by the catch below instead of
				// rendering the form.
				bool isTestRun = Request.QueryString["o"].Equals("tr");

				lblTestStep.Visible = !isTestRun;
				cmbTestStep.Visible = !isTestRun;
				lblVersion.Visible = isTestRun;
				txtVersion.Visible = isTestRun;
				lblTestStepRun.Visible = isTestRun;
				testStepRunTable.Visible = isTestRun;
				btnAddStep.Visible = isTestRun;

				if (isTestRun)
				{
					if (IsEditMode())
						SetDialogCaption(VrPage.GetString("Edit_Test_Run"));
					else
						SetDialogCaption(VrPage.GetString("Add_Test_Run"));
				}
				else
				{
					if (IsEditMode())
						SetDialogCaption(VrPage.GetString("Edit_Test_Step_Run"));
					else
						SetDialogCaption(VrPage.GetString("Add_Test_Step_Run"));
				}

				if (isTestRun)
				{
					string id = Request.QueryString["id"];
					if (id != null)
					{
						// For a test run, id is the run's own key; it is cast to long to fetch its
						// step runs, and an empty result hides the label and table.
						int testRunId = Int32.Parse(id);
						TestStepRun tsr = (TestStepRun)CreateDataItem(VrUtils.TESTSTEPRUN_INDEX);
						TestStepRun[] rows = tsr.Get((long)testRunId);

						if ((rows != null) && (rows.Length > 0))
						{
							testStepRunTable.ID = "tableTestStepRun";
							// The table is cleared and rebuilt on every load, postbacks included,
							// so it shows the step runs as currently stored.
							testStepRunTable.Controls.Clear();
							testStepRunTable.ClearRows();
							testStepRunTable.ImagePath = "resources/";
							testStepRunTable.Width = Unit.Percentage(100);

							testStepRunTable.SetHeader(new string[]{
								VrPage.GetString("StepId"), 
								VrPage.GetString("Summary"),
								VrPage.GetString("Result") });

							testStepRunTable.SetActions(false, true, true);

							int i;
							for (i = 0; i < rows.Length; i++)
							{
								// Each row key combines the step-run type code and id, which the
								// edit and delete handlers split again with ParseKey; a step id of
								// 0 shows as an empty cell.
								testStepRunTable.AddRow(MakeKey(VrUtils.TESTSTEPRUN_INDEX, rows[i].TestStepRunId), new string[]{
									rows[i].TestStepId != 0 ? Convert.ToString(rows[i].TestStepId) : "", 
									rows[i].Summary,
									GetResult(rows[i].Result)});
							}
							tdTable.Controls.Add(testStepRunTable);
						}
						else
						{
							lblTestStepRun.Visible = false;
							testStepRunTable.Visible = false;
						}
					}
					else
					{
						lblTestStepRun.Visible = false;
						testStepRunTable.Visible = false;
						btnAddStep.Visible = false;
					}
				}

				// The lists are filled only on the first request, so postbacks keep the user's
				// selections.
				if (!IsPostBack)
				{
					// result
					ListItem itemPass = new ListItem(VrPage.GetString("Pass"), "2");
					// The item values 2, 0 and 1 are what gets saved as the result, and edit mode
					// selects an item by matching the stored result against them.
					cmbResult.Items.Add(itemPass);
					ListItem itemFail = new ListItem(VrPage.GetString("Fail"), "0");
					cmbResult.Items.Add(itemFail);
					ListItem itemWarn = new ListItem(VrPage.GetString("Warning"), "1");
					cmbResult.Items.Add(itemWarn);

					// teststep

					TestStep ts = (TestStep)CreateDataItem(VrUtils.TESTSTEP_INDEX);
					TestStep[] tss = ts.Get(GetActiveId(true));

					int j;
					for (j = 0; j < tss.Length; j++)
					{
						ListItem item = new ListItem(tss[j].Step, Convert.ToString(tss[j].TestStepId));
						cmbTestStep.Items.Add(item);
					}

					// With no test steps for the active id, a None item with value 0 is added so
					// the list is never empty and SelectedIndex 0 stays valid.
					if (tss.Length == 0)
					{
						ListItem item = new ListItem(VrPage.GetString("None"), "0" );
						cmbTestStep.Items.Add(item);						
					}

					if (IsEditMode())
					{
						string id = Request.QueryString["id"];
						// Edit mode without an id returns early, before any record is loaded into
						// the form.
						if (id == null)
							return;
						
						int tid = Int32.Parse(id);

						if (isTestRun)
						{
							TestRun tr = (TestRun)CreateDataItem(VrUtils.TESTRUN_INDEX);
							TestRun tmp = tr.GetFromKey(tid);
							txtSummary.Text = tmp.Summary;
							txtVersion.Text = tmp.Version;
							cmbResult.SelectedIndex = cmbResult.Items.IndexOf(cmbResult.Items.FindByValue(Convert.ToString(tmp.TestResult)));
						}
						else
						{
							TestStepRun tsr = (TestStepRun)CreateDataItem(VrUtils.TESTSTEPRUN_INDEX);
							TestStepRun tmp = tsr.GetFromKey(tid);
							txtSummary.Text = tmp.Summary;
							cmbResult.SelectedIndex = cmbResult.Items.IndexOf(cmbResult.Items.FindByValue(Convert.ToString(tmp.Result)));
							cmbTestStep.SelectedIndex = cmbTestStep.Items.IndexOf(cmbTestStep.Items.FindByValue(Convert.ToString(tmp.TestStepId)));
						}
					}
					else
					{
						cmbResult.SelectedIndex = 0;
						cmbTestStep.SelectedIndex = 0;
					}
				}

			}
			catch (Exception ex)
			{
				DisplayMessage(ex);
				VrUtils.LogMessage(ex);
			}
		}

		#region Web Form Designer generated code
		/// <summary>
		/// OnInit
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}	
		
		/// <summary>
		/// InitializeComponent
		/// </summary>
		private void InitializeComponent()
		{
			PageTitle = "Cylalio vManage Client";
			testStepRunTable.OnEditRow += new EventHandler(this.testStepRunTable_EditCommand);
			testStepRunTable.OnDeleteRow += new EventHandler(this.testStepRunTable_DeleteCommand);
		}
		#endregion

		protected void btnSubmit_Click(object sender, System.EventArgs e)
		{

			try
			{
				// The whole save runs in one transaction; Server.Transfer ends the request by
				// throwing ThreadAbortException, which the first catch rethrows so it is neither
				// rolled back nor shown as an error.
				BeginTransaction();

				User identity = GetActiveUser();
				int pid = GetActiveId(true);
				bool isTestRun = (Request.QueryString["o"].Equals("tr"));

				string id = Request.QueryString["id"];
				// tid stays -1 when no id is given; when adding a step run it carries the parent
				// test run's id.
				int tid = -1;
				if (id != null)
				{
					tid = Int32.Parse(id);
				}

				if (IsEditMode())
				{
					if (isTestRun)
					{
						TestRun tr = (TestRun)CreateDataItem(VrUtils.TESTRUN_INDEX);
						TestRun obj = tr.GetFromKey(tid);

						// Only result, summary and version come from the form; the run date and
						// result file are carried over from the loaded record.
						if (obj.Update(
							pid,
							identity.UserId,
							obj.TestRunDate,
							Int32.Parse(cmbResult.SelectedItem.Value),
							txtSummary.Text,
							txtVersion.Text,
							obj.ResultFile
							))
						{
							DisplayMessage("Edit_Test_Run_Success", VrPage.MSG_INFO);
						}
						else
						{
							throw new VrException(VrPage.GetString("Edit_Test_Run_Failure"));
						}
					}
					else
					{
						TestStepRun tsr = (TestStepRun)CreateDataItem(VrUtils.TESTSTEPRUN_INDEX);
						TestStepRun obj = tsr.GetFromKey(tid);

						if (obj.Update(
							obj.TestRunId,
							Int32.Parse(cmbTestStep.SelectedItem.Value),
							Int32.Parse(cmbResult.SelectedItem.Value),
							txtSummary.Text
							))
						{
							DisplayMessage("Edit_Test_Step_Run_Success", VrPage.MSG_INFO);
						}
						else
						{
							throw new VrException(VrPage.GetString("Edit_Test_Step_Run_Failure"));
						}
					}
				}
				else
				{
					if (isTestRun)
					{
						// The run date is the current local time in epoch seconds from VrUtils;
						// the two trailing arguments are left null.
						TestRun tr = new TestRun(
							pid,
							identity.UserId,
							qm.VrUtils.GetCurrentTimeSeconds(),
							Int32.Parse(cmbResult.SelectedItem.Value),
							txtSummary.Text,
							txtVersion.Text,
							null,
							null
							);

						tr.SetDataCmd(GetDataCmd());
						// Add takes the project id, and only a result above 0 counts as success.
						int result = tr.Add(GetProjectId());

						if (result > 0)
						{
							Commit();
							Server.Transfer("TestRunList.aspx");
						}
						else
						{
							throw new VrException(VrPage.GetString("Add_Test_Run_Failure"));
						}

					}
					else
					{
						TestStepRun tsr = new TestStepRun(
							tid,
							Int32.Parse(cmbTestStep.SelectedItem.Value),
							Int32.Parse(cmbResult.SelectedItem.Value),
							txtSummary.Text
							);

						tsr.SetDataCmd(GetDataCmd());
						int result = tsr.Add();
						if (result > 0)
						{
							Commit();
							// After a step run is added, the page reopens the parent run in edit
							// mode so the new row appears in its table.
							Server.Transfer("EditAddRun.aspx?m=e&o=tr&id=" + Convert.ToString(tid));
						}
						else
						{
							throw new VrException(VrPage.GetString("Add_Test_Step_Run_Failure"));
						}
					}
				}
			}
			catch (System.Threading.ThreadAbortException)
			{
				throw;
			}
			catch (Exception ex)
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

		private void testStepRunTable_EditCommand(Object sender, EventArgs e)
		{
			Control s = (Control)sender;
			// The key of the clicked row holds the type code and step-run id; only the id is used.
			string tsrKey = testStepRunTable.GetKey(s);

			int testRunIndex;
			int tsrId;
			ParseKey(tsrKey, out testRunIndex, out tsrId);

			// Reopens this page for the chosen step run with m=e and o=tsr in the query.
			Server.Transfer("EditAddRun.aspx?m=e&o=tsr&id=" +
				Convert.ToString(tsrId));
		}

		private void testStepRunTable_DeleteCommand(Object sender, EventArgs e)
		{
			Control s = (Control)sender;
			string tsrKey = testStepRunTable.GetKey(s);

			int testRunIndex;
			int tsrId;
			ParseKey(tsrKey, out testRunIndex, out tsrId);

			TestStepRun tsr = (TestStepRun)CreateDataItem(VrUtils.TESTSTEPRUN_INDEX);
			TestStepRun obj = tsr.GetFromKey(tsrId);

			// The row leaves the on-screen table only after Delete reports success, so the table
			// matches what is stored.
			if (obj.Delete())
			{
				testStepRunTable.DeleteRow(tsrKey);
				DisplayMessage("Delete_Test_Step_Run_Success", VrPage.MSG_INFO);
			}
			else
			{
				throw new VrException(VrPage.GetString("Delete_Test_Step_Run_Failure"));
			}
		}

		protected void btnAddStep_Click(object sender, System.EventArgs e)
		{
			string id = Request.QueryString["id"];
			// Passes the current run's id on, so the new step run is added under that run.
			Server.Transfer("EditAddRun.aspx?m=a&o=tsr&id=" + id);
		}

	}
}
