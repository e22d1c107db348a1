/*
 * Web form for adding a schedule for one test, or editing the active one, with a run time, an
 * account and a machine. On the first load it fills the test list with tests of types 2 and 3, the
 * Yes/No enabled choice, the run time and the host name, pre-selecting stored values in edit mode.
 * On submit it checks the input, then either calls Schedule.Update or builds a new Schedule and
 * calls Add, passing the session's database name and the entered account and machine. All submit
 * work runs between BeginTransaction and a Commit in finally, with Rollback when an exception is
 * caught.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using qm;
using System.Net;
using System.Data.SQLite;
using dormetro.WebPages;


namespace qm.WebPages
{
    public class EditAddGroupSchedule : ClientPage
    {
        protected System.Web.UI.WebControls.RegularExpressionValidator regValidator;
        protected System.Web.UI.WebControls.TextBox Textbox2;
        protected System.Web.UI.WebControls.Label lblTest;
        protected System.Web.UI.WebControls.RegularExpressionValidator regexValidator;
        protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
        protected System.Web.UI.WebControls.Label lblTestGroup;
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
                Response.Cache.SetNoStore();   //Prevent browser caching
                
                // Controls are filled only on the first request; on postbacks the user's
                // selections are kept.
                if (!IsPostBack)
                {
                    //do not select any test by default
                    int nSelectedIndex = -1;
                    Schedule schedule = null;
                    if (IsEditMode())
                    {
                        // Load schedule from DB based on the schedule selected earlier.
                        schedule = (Schedule)GetActiveObject(true);
                    }

                    int projId = GetProjectId(true);
                    // A negative project id ends loading early, leaving the test list and Enabled
                    // choice empty.
                    if (projId < 0) return;

                    //Load the Test list that the current user has rights to
                    Test[] tests = ((Test)CreateDataItem(VrUtils.TESTS_INDEX)).Get();
                    lstTest.Items.Clear();
                    cmbEnabled.Items.Clear();
                    // Index 0 is Yes and index 1 is No; the Enabled mapping below and the submit
                    // handler rely on this order and on the Yes text.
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

                    // j counts only the listed tests, so the selected index matches lstTest rather
                    // than the tests array. E.g. types [1, 2, 3] with the schedule on the third
                    // test give j = 2 and index 1.
                    int j = 0;
                    for (int i = 0; i < tests.Length; i++)
                    {
                        Test test = tests[i];
                        if (test.TestType == 2 || test.TestType == 3) //test tree test
                        {
                            j++;
                            // In edit mode schedule must be non-null here, since its TestId is
                            // read without a check.
                            if (IsEditMode() && test.TestId == schedule.TestId)
                            {
                                nSelectedIndex = j - 1;
                            }


                            ListItem item = new ListItem(test.CustomizedName, System.Convert.ToString(test.TestId));
                            lstTest.Items.Add(item);
                        }
                    }

                    if (IsEditMode() && nSelectedIndex >= 0)
                    {
                        lstTest.SelectedIndex = nSelectedIndex;
                    }
                    nSelectedIndex = -1;
                    if (IsEditMode())
                    {
                        // Enabled values other than 1 or 0 leave the drop-down at its default
                        // selection.
                        if (schedule.Enabled == 1)
                        {
                            cmbEnabled.SelectedIndex = 0;
                        }
                        else if (schedule.Enabled == 0)
                        {
                            cmbEnabled.SelectedIndex = 1;
                        }

                        

                        txtRunTime.Text = schedule.Runtime;

                        // The machine name always defaults to this server's host name in upper
                        // case, in both modes, not to a stored value.
                        txtMachineName.Text = System.Net.Dns.GetHostName().ToUpper();
                    }
                    else
                    {
                        // New schedules default to one hour from now on the server clock, e.g.
                        // 14:30 gives a run time of 15:30 that day.
                        DateTime dtRunTime = System.DateTime.Now;
                        dtRunTime = dtRunTime.AddHours(1);
                        txtRunTime.Text = dtRunTime.ToString("MM-dd-yyyy HH:mm:ss");

                        txtMachineName.Text = System.Net.Dns.GetHostName().ToUpper();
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
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {    

        }

        #endregion

        /// <summary>
        /// Returns the raw text; the parsed DateTime from the submit check is discarded, so this
        /// original string is what gets stored.
        /// </summary>
        private string GetDateTime()
        {
            return txtRunTime.Text;
        }

        /// <summary>
        /// Returns the test id held in the selected item's value, or -1 when nothing is selected.
        /// </summary>
        private int SelectedTest()
        {
            if (lstTest.SelectedItem == null) return -1;
            string selVal = lstTest.SelectedItem.Value;
            if (selVal == null) return -1;
            return System.Convert.ToInt32(selVal);
       
        }

        protected void btnSubmit_Click(object sender, System.EventArgs e)
        {
            try
            {

                // The transaction opened here is always closed by the Commit in finally, on the
                // early returns too.
                BeginTransaction();
                User user = GetActiveUser();
                int projectId = GetProjectId();
                int selectedTest = SelectedTest();
                // Database name comes from the session and is passed to the schedule together with
                // the entered account and machine.
                string dbName = (string)Session["Database"];
                string machine = txtMachineName.Text;

                // Only adding requires a selection; in edit mode -1 can reach Schedule.Update.
                if (!IsEditMode() && selectedTest == -1)
                {
                    DisplayMessage("No_Test_Selected", VrPage.MSG_ERROR);
                    return;
                }


                try
                {
                    // Used only as a check: an unparsable run time shows a message and returns
                    // before any write.
                    System.DateTime.Parse(GetDateTime());
                }
                catch
                {
                    MessageBox.Show(VrPage.GetString("Invalid_Date_Time"));
                    return;
                }
                
                if (IsEditMode())
                {
                    Schedule schedule = (Schedule)GetActiveObject(true);
                    // Enabled is 1 only when the chosen text equals the localized Yes string,
                    // otherwise 0. A false result is turned into an exception so the catch rolls
                    // back.
                    if (schedule.Update(selectedTest,GetDateTime(),(cmbEnabled.SelectedItem.Text.Equals(VrPage.GetString("Yes")))?1:0,projectId,user.UserId, dbName, txtUsername.Text, txtPassword.Text, txtMachineName.Text))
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
                    // A new schedule gets the page's data command before Add; any result of 0 or
                    // less counts as failure.
                    Schedule schedule = new Schedule(selectedTest, GetDateTime(), (cmbEnabled.SelectedItem.Text.Equals(VrPage.GetString("Yes"))) ? 1 : 0, projectId, user.UserId);
                    schedule.SetDataCmd(GetDataCmd());
                    if (schedule.Add(dbName, txtUsername.Text, txtPassword.Text, machine) > 0)
                    {
                        DisplayMessage("Add_Schedule_Success", VrPage.MSG_INFO);
                    }
                    else
                    {
                        throw new VrException(VrPage.GetString("Add_Schedule_Failure"));
                    }
                }
                
            }
            catch (Exception ex)
            {
                Rollback();
                DisplayMessage(ex);
                VrUtils.LogMessage(ex);
            }
            finally
            {
                // finally runs on every exit, so Commit and LoadTable follow both success and the
                // Rollback above.
                Commit();
                this.LoadTable();
            }
        }
    }
}
