/*
 * Shows a form for creating or editing an issue in the current project and saves it. On every
 * request, postbacks included, Page_Load loads the lookup lists into fields: issue types, users,
 * priorities, severities, frequencies, platforms, and the project's modules, releases and builds.
 * On the first request it also fills the drop-downs from those lists and preselects the edited
 * issue's values. ASP.NET runs Page_Load before click handlers, so btnSubmit_Click can use the
 * Selected* helpers, which search those same fields to turn each posted drop-down value back into
 * its lookup object. Saving then either updates the active issue, or adds a new issue plus its
 * first workflow entry, inside one transaction.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using dormetro.WebPages;

namespace qm.WebPages
{
	public class EditAddIssue : qm.WebPages.ClientPage
	{
		protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
		
		protected System.Web.UI.WebControls.Label lblName;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.Label lblStatus;
		/// <summary>
		/// Status, assigned user and reporter are shown as read-only labels; the save path takes
		/// these values from the stored issue or the current user, never from these controls.
		/// </summary>
		protected System.Web.UI.WebControls.Label txtStatus;		
        protected System.Web.UI.WebControls.Label lblType;
		protected System.Web.UI.WebControls.DropDownList cmbType;
        protected System.Web.UI.WebControls.Label lblAssignedTo;
        protected System.Web.UI.WebControls.Label txtAssignedTo;
        protected System.Web.UI.WebControls.Label lblPlatform;
        protected System.Web.UI.WebControls.DropDownList cmbPlatform;
        protected System.Web.UI.WebControls.Label lblReporter;
        protected System.Web.UI.WebControls.Label txtReporter;
        protected System.Web.UI.WebControls.Label lblSeverity;
        protected System.Web.UI.WebControls.DropDownList cmbSeverity;
        protected System.Web.UI.WebControls.Label lblPriority;
        protected System.Web.UI.WebControls.DropDownList cmbPriority;
        protected System.Web.UI.WebControls.Label lblBuild;
        protected System.Web.UI.WebControls.DropDownList cmbBuild;
        protected System.Web.UI.WebControls.Label lblRelease;
        protected System.Web.UI.WebControls.DropDownList cmbRelease;
        protected System.Web.UI.WebControls.Label lblFrequency;
        protected System.Web.UI.WebControls.DropDownList cmbFrequency;
        protected System.Web.UI.WebControls.Label lblModule;
        protected System.Web.UI.WebControls.DropDownList cmbModule;
        protected System.Web.UI.WebControls.Label lblStepsToReproduce;
        protected System.Web.UI.WebControls.TextBox txtStepsToRep;
        protected System.Web.UI.WebControls.Label lblConfigurationDescription;
        protected System.Web.UI.WebControls.TextBox txtConfigDesc;
        protected System.Web.UI.WebControls.Label lblDescription;
        protected System.Web.UI.WebControls.TextBox txtDesc;        
        protected System.Web.UI.WebControls.Button btnSubmit;
		
        /// <summary>
        /// Lookup arrays are reloaded by Page_Load on every request because page fields do not
        /// survive between requests. Each drop-down's items are added in the same order as the
        /// elements of its array.
        /// </summary>
        private IssueType[] type;
        private User[] usr;
        private Priority[] pr;
        private Severity[] sv;
        private Frequency[] fr;
        private Platform[] pl;
        private Build[] bld;
        private Release[] rel;
        private Module[] mod;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                 // Turns off storing the response in caches, so the form is built fresh on each
                 // request.
                 Response.Cache.SetNoStore();
                
                // In edit mode i holds the index of the list entry that matches the stored issue;
                // it stays -1 when no entry matches.
                int i = -1;
                Issue obj = null;

                if (IsEditMode() == true)
                {
                    // In edit mode obj is the issue being edited; in add mode it stays null, which
                    // is why every use of obj below is guarded by IsEditMode.
                    obj = (Issue)GetActiveObject(true);
                }

                int iProjectId = GetProjectId(true);
                // A negative project id ends the load without a message, leaving the drop-downs
                // empty and the lookup fields unset.
                if (iProjectId < 0)
                    return;

                type = ((IssueType)CreateDataItem(VrUtils.ISSUETYPE_INDEX)).Get();
                usr = ((User)CreateDataItem(VrUtils.USERS_INDEX)).Get();
                pr = ((Priority)CreateDataItem(VrUtils.PRIORITY_INDEX)).Get();
                sv = ((Severity)CreateDataItem(VrUtils.SEVERITY_INDEX)).Get();
                fr = ((Frequency)CreateDataItem(VrUtils.FREQUENCY_INDEX)).Get();
                pl = ((Platform)CreateDataItem(VrUtils.PLATFORM_INDEX)).Get();

                // Only modules, releases and builds are filtered by project; the other lists are
                // loaded in full. Builds take the project id as a long.
                mod = ((Module)CreateDataItem(VrUtils.MODULES_INDEX)).Get(iProjectId);
                rel = ((Release)CreateDataItem(VrUtils.RELEASES_INDEX)).Get(iProjectId);
                bld = ((Build)CreateDataItem(VrUtils.BUILDS_INDEX)).Get((long)iProjectId);

                // The form needs at least one build, release and module to choose from. If any of
                // them is missing, the exception is shown and logged by the catch below, and the
                // drop-downs are not filled.
                if (bld.Length == 0)
                    throw new VrException(VrPage.GetString("Project_Must_Contain_Build"));
                if (rel.Length == 0)
                    throw new VrException(VrPage.GetString("Project_Must_Contain_Release"));
                if (mod.Length == 0)
                    throw new VrException(VrPage.GetString("Project_Must_Contain_Module"));

                // Drop-downs are filled only on the first request; on postback they keep their
                // items and selections through view state.
                if (IsPostBack == false)
                {
                    // Clearing first ensures each list holds only the entries added below.
                    cmbType.Items.Clear();
                    cmbPriority.Items.Clear();
                    cmbSeverity.Items.Clear();
                    cmbBuild.Items.Clear();
                    cmbRelease.Items.Clear();
                    cmbFrequency.Items.Clear();
                    cmbPlatform.Items.Clear();
                    cmbModule.Items.Clear();

                    if (IsEditMode() == true)
                    {
                        txtName.Text = obj.CustomizedName;
                        SetDialogCaption(VrPage.GetString("Edit_Issue"));
                    }
                    else
                    {
                        SetDialogCaption(VrPage.GetString("Add_Issue"));
                    }

                    i = -1;
                    // Adds one item per issue type, with its id as the value, and remembers the
                    // position of the edited issue's type. For example, if obj.IssueType equals
                    // the id of the third element, i becomes 2 and that item is selected below.
                    for (int ii=0; ii<type.Length; ii++)
                    {
                        if(IsEditMode() == true && type[ii].IssueTypeId == obj.IssueType)
                        {
                            i = ii;
                        }
                        ListItem item = new ListItem(type[ii].IssueTypeName, Convert.ToString(type[ii].IssueTypeId));
                        cmbType.Items.Add(item);
                    }

                    if (IsEditMode() == true)
                    {
                        // If the stored type was not found, i is -1 and no item is explicitly
                        // selected.
                        cmbType.SelectedIndex = i;
                        txtDesc.Text = obj.IssueDesc;
                        txtStepsToRep.Text = obj.StepsToRep;
                        txtConfigDesc.Text = obj.ConfigDesc;
                        // Assigned user and reporter are looked up by their stored keys so their
                        // names can be shown; status uses a Status item wired to the page's data
                        // command.
                        txtAssignedTo.Text = ((User)CreateDataItem(VrUtils.USERS_INDEX)).GetFromKey(obj.AssignedTo).UserName;
                        txtReporter.Text = ((User)CreateDataItem(VrUtils.USERS_INDEX)).GetFromKey(obj.Reporter).UserName;
                        Status st = new Status();
                        st.SetDataCmd(GetDataCmd());
                        txtStatus.Text = st.GetFromKey(obj.StatusId).Name;
                    }
                    else
                    {
                        // A new issue is shown as assigned to and reported by the current user,
                        // with status label New; btnSubmit_Click saves it the same way.
                        txtAssignedTo.Text = GetActiveUser().UserName;
                        txtReporter.Text = GetActiveUser().UserName;
                        txtStatus.Text = VrPage.GetString("New");
                    }

                    // The remaining lists follow the issue-type pattern: add each entry with its
                    // id as the value, track the edited issue's entry in i, and select it in edit
                    // mode.
                    i = -1;
                    for (int ii=0; ii<pr.Length; ii++)
                    {
                        if(IsEditMode() == true && pr[ii].PriorityId == obj.Priority )
                        {
                            i = ii;
                        }
                        ListItem item = new ListItem(pr[ii].Name, Convert.ToString(pr[ii].PriorityId));
                        cmbPriority.Items.Add(item);
                    }

                    if (IsEditMode() == true)
                    {
                        cmbPriority.SelectedIndex = i;
                    }

                    i = -1;
                    for (int ii=0; ii<sv.Length; ii++)
                    {
                        if(IsEditMode() == true && sv[ii].SeverityId == obj.Severity)
                        {
                            i = ii;
                        }
                        ListItem item = new ListItem(sv[ii].Name, Convert.ToString(sv[ii].SeverityId));
                        cmbSeverity.Items.Add(item);
                    }

                    if (IsEditMode() == true)
                    {
                        cmbSeverity.SelectedIndex = i;
                    }

                    i = -1;
                    for (int ii=0; ii<bld.Length; ii++)
                    {
                        if(IsEditMode() == true && bld[ii].BuildId == obj.Build)
                        {
                            i = ii;
                        }
                        ListItem item = new ListItem(bld[ii].BuildName, Convert.ToString(bld[ii].BuildId));
                        cmbBuild.Items.Add(item);
                    }

                    if (IsEditMode() == true)
                    {
                        cmbBuild.SelectedIndex = i;
                    }

                    i = -1;
                    for (int ii=0; ii<rel.Length; ii++)
                    {
                        if(IsEditMode() == true && rel[ii].ReleaseId == obj.Release)
                        {
                            i = ii;
                        }
                        ListItem item = new ListItem(rel[ii].Name, Convert.ToString(rel[ii].ReleaseId));
                        cmbRelease.Items.Add(item);
                    }

                    if (IsEditMode() == true)
                    {
                        cmbRelease.SelectedIndex = i;
                    }

                    i = -1;
                    for (int ii=0; ii<fr.Length; ii++)
                    {
                        if(IsEditMode() == true && fr[ii].FrequencyId == obj.Frequency)
                        {
                            i = ii;
                        }
                        ListItem item = new ListItem(fr[ii].Name, Convert.ToString(fr[ii].FrequencyId));
                        cmbFrequency.Items.Add(item);
                    }

                    if (IsEditMode() == true)
                    {
                        cmbFrequency.SelectedIndex = i;
                    }

                    i = -1;
                    for (int ii=0; ii<pl.Length; ii++)
                    {
                        if(IsEditMode() == true && pl[ii].PlatformId == obj.PlatformId)
                        {
                            i = ii;
                        }
                        ListItem item = new ListItem(pl[ii].PlatformName, Convert.ToString(pl[ii].PlatformId));
                        cmbPlatform.Items.Add(item);
                    }

                    if (IsEditMode() == true)
                    {
                        cmbPlatform.SelectedIndex = i;
                    }

                    i = -1;
                    for (int ii=0; ii<mod.Length; ii++)
                    {
                        if(IsEditMode() == true && mod[ii].ModuleId == obj.ModuleId)
                        {
                            i = ii;
                        }
                        ListItem item = new ListItem(mod[ii].ModuleName, Convert.ToString(mod[ii].ModuleId));
                        cmbModule.Items.Add(item);
                    }

                    if (IsEditMode() == true)
                    {
                        cmbModule.SelectedIndex = i;
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Any failure during loading, including the missing build, release or module
                // checks, is shown on the page and logged rather than passed on.
                DisplayMessage(exc);
                VrUtils.LogMessage(exc);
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
        }
        #endregion

        /// <summary>
        /// Returns the loaded issue type whose id equals the parsed value of the selected item, or
        /// null if none does. The value is parsed again for each element compared.
        /// </summary>
        private IssueType SelectedIssueType()
        {
            foreach (IssueType tp in type)
                if(tp.IssueTypeId == Int32.Parse(cmbType.SelectedItem.Value))
                    return tp;
            return null;
        }

        /// <summary>
        /// Same lookup as SelectedIssueType, run against the priorities; each helper below repeats
        /// it for its own array and drop-down.
        /// </summary>
        private Priority SelectedPriority()
        {
            foreach (Priority Pr in pr)
                if (Pr.PriorityId == Int32.Parse(cmbPriority.SelectedItem.Value))
                    return Pr;
            return null;

        }

        private Severity SelectedSeverity()
        {
            foreach (Severity sev in sv)
                if (sev.SeverityId == Int32.Parse(cmbSeverity.SelectedItem.Value))
                    return sev;
            return null;
        }

        private Build SelectedBuild()
        {
            foreach (Build b in bld)
                if (b.BuildId == Int32.Parse(cmbBuild.SelectedItem.Value))
                    return b;
            return null;
        }

        private Release SelectedRelease()
        {
            foreach (Release r in rel)
                if (r.ReleaseId == Int32.Parse(cmbRelease.SelectedItem.Value))
                    return r;
            return null;
        }

        private Frequency SelectedFrequency()
        {
            foreach (Frequency Fr in fr)
                if (Fr.FrequencyId == Int32.Parse(cmbFrequency.SelectedItem.Value))
                    return Fr;
            return null;
        }

        private Platform SelectedPlatform()
        {
            foreach (Platform P in pl)
                if (P.PlatformId == Int32.Parse(cmbPlatform.SelectedItem.Value))
                    return P;
            return null;
        }

        private Module SelectedModule()
        {
            foreach (Module M in mod)
                if (M.ModuleId == Int32.Parse(cmbModule.SelectedItem.Value))
                    return M;
            return null;
        }

        protected void btnSubmit_Click(object sender, System.EventArgs e)
        {
            try
            {
                // All writes below happen between BeginTransaction and the finally block; the
                // catch calls Rollback when any step throws.
                BeginTransaction();

                // Checks the name field before any save call is made.
                NonZeroLengthValidate(txtName, VrPage.GetString("Name"));

                User CurUser = GetActiveUser();

                int iProjectId = GetProjectId();
                if (iProjectId < 0)
                    return;

                if (IsEditMode() == true)
                {
                    // The issue is fetched again here because obj from Page_Load was a local
                    // variable in that request.
                    Issue issue = (Issue)GetActiveObject(true);

                    // Reporter, assigned user, status and project are carried over from the stored
                    // issue, while the editable fields come from the text boxes and drop-downs.
                    // The status id fills two argument positions, and the current user's id is
                    // passed last.
                    if (issue.Update(
                        SelectedIssueType().IssueTypeId,
                        txtName.Text,
                        "",
                        txtDesc.Text,
                        txtStepsToRep.Text,
                        issue.Reporter,
                        issue.AssignedTo,
                        txtConfigDesc.Text,
                        issue.StatusId,
                        SelectedPriority().PriorityId,
                        SelectedSeverity().SeverityId,
                        -1,
                        SelectedBuild().BuildId,
                        SelectedRelease().ReleaseId,
                        issue.Proj,
                        SelectedFrequency().FrequencyId,
                        -1,
                        "",
                        "",
                        SelectedPlatform().PlatformId,
                        SelectedModule().ModuleId,
                        issue.StatusId,
                        CurUser.UserId))
                        {
                            DisplayMessage("Edit_Issue_Success", VrPage.MSG_INFO);
                        }
                        else
                            throw new VrException(VrPage.GetString("Edit_Issue_Failure"));
                }
                else
                {
                    // New issues are saved with status id 2 in both status arguments; the id comes
                    // from this constant, not from the New label shown by Page_Load.
                    int IssueStatus = 2;

                    // The current user's id fills the reporter, the assigned-to and one further
                    // user argument; the project comes from iProjectId.
                    Issue No = new Issue(
                        SelectedIssueType().IssueTypeId,
                        txtName.Text,
                        "",
                        txtDesc.Text,
                        txtStepsToRep.Text,
                        GetActiveUser().UserId,
                        GetActiveUser().UserId,
                        txtConfigDesc.Text,
                        IssueStatus,
                        SelectedPriority().PriorityId,
                        SelectedSeverity().SeverityId,
                        -1,
                        SelectedBuild().BuildId,
                        SelectedRelease().ReleaseId,
                        iProjectId,
                        SelectedFrequency().FrequencyId,
                        GetActiveUser().UserId,
                        "",
                        "",
                        SelectedPlatform().PlatformId,
                        SelectedModule().ModuleId,
                        IssueStatus);

                    No.SetDataCmd(GetDataCmd());

                    // Add counts as successful only when it returns a positive value; the workflow
                    // entry is then built from No.IssueId and No.StatusId.
                    if (No.Add(CurUser.UserId) > 0)
                    {
                        // create a new issue workflow entry
                        IssueWorkflow workflow = new IssueWorkflow(No.IssueId, No.StatusId, GetActiveUser().UserName, GetActiveUser().UserName, DateTime.Now.ToString(), "", "", "", txtConfigDesc.Text);
                        // The workflow entry records the issue, its status, the current user's
                        // name in two fields, the current time as a string and the configuration
                        // description. It uses the page's data command, as the issue does.
                        workflow.SetDataCmd(GetDataCmd());

                        // A non-positive result from either Add throws, so both failures are
                        // handled by the same catch.
                        if (workflow.Add() > 0)
                        {
                            DisplayMessage("Add_Issue_Success", VrPage.MSG_INFO);
                        }
                        else
                            throw new VrException(VrPage.GetString("Add_Issue_Failure"));
                    }
                    else
                        throw new VrException(VrPage.GetString("Add_Issue_Failure"));
                }
            }
            catch (Exception ex)
            {
                // Rollback runs before the message is shown and the exception is logged.
                Rollback();
                DisplayMessage(ex);
                VrUtils.LogMessage(ex);
            }
            finally
            {
                // Runs on every path: after success, after the catch, and after the early return
                // for a negative project id.
                Commit();
                LoadTable();
            }
        }
    }
}
