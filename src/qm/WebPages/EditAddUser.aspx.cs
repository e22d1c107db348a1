/*
 * Shows a form for adding a user or editing an existing one and saves it. The cmd query value
 * chooses the mode: actionsedit means edit, and any other value means add. Page_Load and
 * btnSubmit_Click each read that value themselves, because the bEdit field is not kept between
 * requests. Page_Load fills the fields, the active choice and the group list on the first request
 * only. btnSubmit_Click builds a User from the posted values and, inside a transaction, either
 * edits the active user or adds a new one.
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
    public class EditAddUser : qm.WebPages.AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
        protected System.Web.UI.WebControls.Label lblName;
        protected System.Web.UI.WebControls.TextBox txtName;
        protected System.Web.UI.WebControls.Label lblPassword;
        protected System.Web.UI.WebControls.TextBox txtPassword;
        protected System.Web.UI.WebControls.Label lblEmail;
        protected System.Web.UI.WebControls.TextBox txtEmail;
        protected System.Web.UI.WebControls.Label lblGroup;
        protected System.Web.UI.WebControls.DropDownList cmbGroups;
        protected System.Web.UI.WebControls.Label lblActive;
        protected System.Web.UI.WebControls.DropDownList cmbActive;
        protected System.Web.UI.WebControls.Button btnSubmit;

        /// <summary>
        /// False on each new request; set only when cmd is actionsedit.
        /// </summary>
        private bool bEdit;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                if (IsPostBack == false)
                {
                    User User = null;
                    string sCmd = Request.QueryString["cmd"];
                    // Without a cmd value nothing is filled, not even the group list.
                    if (sCmd == null)
                        return;

                    if (sCmd.Equals("actionsedit"))
                    {
                        bEdit = true;
                        // Loads the user only for a positive active id.
                        int theActiveId = GetActiveId(true);
                        if (theActiveId > 0)
                            User = (User)GetObjectFromId(theActiveId);

                        txtName.Text = User.UserName;
                        txtEmail.Text = User.Email;

                        ListItem item;
                        // Item 0 is Yes and item 1 is No, so a stored Active of 1 selects index 0
                        // and any other value selects index 1; btnSubmit_Click maps the choice
                        // back the same way.
                        item = new ListItem(VrPage.GetString("Yes"), "Yes");
                        cmbActive.Items.Add(item);

                        item = new ListItem(VrPage.GetString("No"), "No");
                        cmbActive.Items.Add(item);

                        cmbActive.SelectedIndex = User.Active == 1 ? 0 : 1;
                        SetDialogCaption(VrPage.GetString("Edit_User"));
                    }
                    else
                    {
                        SetDialogCaption(VrPage.GetString("Add_User"));
                    }
                    // The active choice is shown only when editing; in add mode it also holds no
                    // items.
                    lblActive.Visible = bEdit;
                    cmbActive.Visible = bEdit;

                    Group group = (Group)CreateDataItem(VrUtils.GROUPS_INDEX);
                    Group[] groups = group.Get();

                    // Every group is listed with its id as the value; when editing, the user's
                    // current group is marked selected.
                    foreach (Group oGroup in groups)
                    {
                        ListItem item;
                        item = new ListItem(oGroup.Name, Convert.ToString(oGroup.GroupId));

                        if (bEdit == true && User.GroupId == oGroup.GroupId)
                            item.Selected = true;

                        cmbGroups.Items.Add(item);
                    }
                }
            }
            catch (System.Exception exc)
            {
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
            this.PageTitle = "Cylalio vManage Administration";
        }
        #endregion

        protected void btnSubmit_Click(object sender, System.EventArgs e)
        {
            try
            {
                BeginTransaction();

                NonZeroLengthValidate(txtName, VrPage.GetString("Name"));

                string sCmd = Request.QueryString["cmd"];

                // The mode is read again from the query string because bEdit from Page_Load does
                // not survive the postback.
                if (sCmd.Equals("actionsedit"))
                {
                    bEdit = true;
                }
                int theObjectType = GetObjectType();

                string theUser = txtName.Text;
                string thePassword = txtPassword.Text;
                string theEmail = txtEmail.Text;
                int theGroupId = Convert.ToInt32(cmbGroups.SelectedItem.Value);
                // Index 0 (Yes) becomes 1 and any other index becomes 0. In add mode the list is
                // empty, so SelectedIndex is -1 and theActive is 0; only the Edit call uses it.
                int theActive = cmbActive.SelectedIndex == 0 ? 1 : 0;

                User user = new User( theGroupId, theUser, thePassword, theEmail);

                user.SetDataCmd(GetDataCmd());

                if (bEdit == true)
                {
                    user.UserId = GetActiveId(true);

                    // An empty password field keeps the stored password. For example, editing only
                    // the email leaves the field blank, and the stored password is passed to Edit.
                    if (thePassword.Length == 0)
                        thePassword = ((User)GetObjectFromId(user.UserId)).Password;

                    if (user.Edit(theUser, thePassword, theGroupId, theEmail, theActive))
                        DisplayMessage("Edit_Item_Success", VrPage.MSG_INFO);
                    else
                        throw new VrException(VrPage.GetString("Edit_Item_Failure"));
                }
                else
                {
                    // Add counts as successful only with a positive result; otherwise the
                    // exception is handled by the catch, which calls Rollback.
                    if (user.Add() > 0)
                        DisplayMessage("Add_User_Success", VrPage.MSG_INFO);
                    else
                        throw new VrException(VrPage.GetString("Add_Item_Failure"));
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
                // Runs both after success and after the catch.
                Commit();
                LoadTable();
            }
        }
    }
}
