/*
 * Shows a dialog that adds or edits one Schedule. The first request fills a test list, an enabled
 * Yes/No choice, a run time and a machine name. In edit mode it selects the test of the active
 * Schedule. The submit postback reads the test back through SelectedTest and the run text through
 * GetDateTime. It then calls Update or Add inside a transaction opened by BeginTransaction. Both
 * handlers report failures through DisplayMessage and VrUtils.LogMessage instead of letting them
 * escape.
 */
namespace qm.WebPages
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using dormetro.WebPages;


	/// <summary>
	///    This is a dialog shown to "Add/Edit" Schedules for a project. A Schedule is a Test that should run at a specific time.
	/// </summary>
	public class EditAddSchedule : ClientPage
	{
		protected System.Web.UI.WebControls.RegularExpressionValidator regValidator;
		protected System.Web.UI.WebControls.TextBox Textbox2;
		protected System.Web.UI.WebControls.RegularExpressionValidator regexValidator;

		protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
		protected System.Web.UI.WebControls.Label lblTest;
		protected System.Web.UI.WebControls.ListBox lstTest;
		protected System.Web.UI.WebControls.Label lblRunTime;
		protected System.Web.UI.WebControls.TextBox txtRunTime;
		protected System.Web.UI.WebControls.Label lblSystemUsername;
		protected System.Web.UI.WebControls.TextBox txtUsername;
		protected System.Web.UI.WebControls.Label lblSystemPassword;
		protected System.Web.UI.WebControls.TextBox txtPassword;
		protected System.Web.UI.WebControls.Label lblMachineName;
		protected System.Web.UI.WebControls.TextBox txtMachineName;
		protected System.Web.UI.WebControls.Label lblEnable;
		protected System.Web.UI.WebControls.DropDownList cmbEnabled;
		protected System.Web.UI.WebControls.Button btnSubmit;


		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				Response.Cache.SetNoStore();
				// Controls are filled only on the first request, so a postback does not overwrite
				// what the user chose.
				if (!IsPostBack)
				{
					int selIndex = -1;
					Schedule schedule = null;
					if (IsEditMode())
					{
						schedule = (Schedule)GetActiveObject(true);
					}

					int projid = GetProjectId(true);
					// A negative project id ends loading before any control is cleared or filled.
					if (projid < 0)
					{
						return;
					}

					Test testItem = (Test)CreateDataItem(VrUtils.TESTS_INDEX);
					Test[] tcs = testItem.Get();
					lstTest.Items.Clear();
					cmbEnabled.Items.Clear();
					cmbEnabled.Items.Add(VrPage.GetString("Yes"));
					cmbEnabled.Items.Add(VrPage.GetString("No"));

					if (IsEditMode())
					{
						SetDialogCaption(VrPage.GetString("Edit_Schedule"));
					}
					else
					{
						SetDialogCaption(VrPage.GetString("Add_Schedule"));
					}
					int count = 0;
					for (int i=0; i<tcs.Length; i++)
					{
						Test tc = tcs[i];

						// Only tests whose TestType is 2 or 3 are listed, so positions in lstTest
						// differ from positions in tcs.
						if (tc.TestType == 2 || tc.TestType == 3)
						{
							count++;
							if (IsEditMode() && tc.TestId == schedule.TestId)
							{
								// count is the number of tests listed so far, so count-1 is the
								// list index. With types 1, 2 and 3 and the schedule on the third
								// test, count is 2 and selIndex becomes 1.
								selIndex = count-1;
							}
							// The item value carries the TestId as text, which SelectedTest
							// converts back on submit.
							ListItem li = new ListItem(tc.CustomizedName, Convert.ToString(tc.TestId));
							lstTest.Items.Add(li);
						}
					}

					if (IsEditMode() && selIndex >= 0)
					{
						lstTest.SelectedIndex = selIndex;
					}

					selIndex = -1;
					if (IsEditMode())
					{
						// Index 0 is Yes and index 1 is No, matching the add order above. An
						// Enabled value other than 1 or 0 leaves the default selection.
						if (schedule.Enabled == 1)
						{
							cmbEnabled.SelectedIndex = 0;
						}
						else if (schedule.Enabled == 0)
						{
							cmbEnabled.SelectedIndex = 1;
						}
						txtRunTime.Text = schedule.Runtime;
						txtMachineName.Text = System.Net.Dns.GetHostName().ToUpper();
					}
					else
					{
						DateTime d = DateTime.Now;
						d = d.AddHours(1.0);
						// New schedules default to one hour from now. At 23:30 this rolls over to
						// the next day in the formatted text.
						txtRunTime.Text  = d.ToString("MM-dd-yyyy HH:mm:ss");
						txtMachineName.Text = System.Net.Dns.GetHostName().ToUpper();
					}
				}
			}
			catch(Exception x)
			{
				DisplayMessage(x);
				VrUtils.LogMessage(x);
			}
		}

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

		private string GetDateTime()
		{
			return txtRunTime.Text;
		}

		private int SelectedTest()
		{
			// No selection yields -1, which the submit handler rejects when adding a new schedule.
			if (lstTest.SelectedItem == null)
			{
				return -1;
			}
			string val = lstTest.SelectedItem.Value;
			if (val == null)
			{
				return -1;
			}
			return Convert.ToInt32(val);
		}

		protected void btnSubmit_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The early returns below still run the finally block, so Commit and LoadTable run
				// on every path.
				BeginTransaction();	
				User u = GetActiveUser();

				int projid = GetProjectId();
				int testid = SelectedTest();
				string database = (string)Session["Database"];
				string machineName = txtMachineName.Text;

				if (!IsEditMode() && testid == -1)
				{
					DisplayMessage("No_Test_Selected", VrPage.MSG_ERROR);
					return;
				}
				try
				{
					// Parsing only checks the text. The raw text from GetDateTime, not the parsed
					// value, is what gets passed on.
					DateTime.Parse(GetDateTime());
				}
				catch
				{
					MessageBox.Show(VrPage.GetString("Invalid_Date_Time"));
					return;
				}
				if (IsEditMode())
				{
					Schedule sc = (Schedule)GetActiveObject(true);
					// The enabled flag is 1 only when the chosen item's text equals the localized
					// Yes string, otherwise 0.
					if (sc.Update(testid, this.GetDateTime(), 
						cmbEnabled.SelectedItem.Text.Equals(VrPage.GetString("Yes"))?1:0, projid, u.UserId, 
						database, txtUsername.Text, txtPassword.Text, machineName))
					{
						DisplayMessage("Edit_Schedule_Success", VrPage.MSG_INFO);
					}
					else
					{
						throw new VrException(VrPage.GetString("Edit_Schedule_Failure"));
					}
				}
				else
				{
					Schedule sc = new Schedule(testid, this.GetDateTime(), 
						cmbEnabled.SelectedItem.Text.Equals(VrPage.GetString("Yes"))?1:0, projid, u.UserId);
					sc.SetDataCmd(GetDataCmd());
					// Add returns a count, and anything above zero counts as success. Anything
					// else becomes a VrException that the catch below handles.
					if (sc.Add(database, txtUsername.Text, txtPassword.Text, machineName) > 0)
					{
						DisplayMessage("Add_Schedule_Success", VrPage.MSG_INFO);
					}
					else
					{
						throw new VrException(VrPage.GetString("Add_Schedule_Failure"));
					}
				}
			}
			catch(Exception x)
			{
				// Any failure, including the VrExceptions thrown above, rolls back, shows the
				// error and logs it, and the finally block still runs afterwards.
				Rollback();
				DisplayMessage(x);
				VrUtils.LogMessage(x);
			}
			finally
			{
				Commit();
				this.LoadTable();
			}
		}
	}
}
