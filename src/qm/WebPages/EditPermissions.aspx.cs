/*
 * Admin dialog that lists a group's permissions as a table of objects with Read and Write
 * checkboxes, and saves the ticked state back. On first load it fills the group drop-down and
 * builds the table for the group given by the gid query value or the current user's group.
 * Changing the selection rebuilds the table. The submit handler reads each checkbox from the
 * posted form by the id PopulatePermissions gave it, so both places must use the same "chk" plus
 * permission id scheme.
 */
namespace qm.WebPages
{
    using System;using System.Data;using System.Drawing;using System.Web;using System.Web.UI.WebControls;using System.Web.UI.HtmlControls;

    public class EditPermissions : AdminPage
    {
        protected void Page_Load(Object sender, EventArgs e)
        {
            try{
                Response.Cache.SetNoStore();
                SetDialogCaption(GetString("Permissions"));
                User user = GetActiveUser();
                int gid = user.GroupId;
                string gidText = Request.QueryString["gid"];
                // A gid query value overrides the user's own group. Int32.Parse throws on
                // non-numeric text, and the catch below reports it.
                if(gidText != null) gid = Int32.Parse(gidText);

                if(!IsPostBack) {
                    Group group = (Group)CreateDataItem(VrUtils.GROUPS_INDEX);
                    Group[] groups = group.Get();

                    foreach(Group gp in groups){
                        ListItem i = new ListItem(gp.Name, Convert.ToString(gp.GroupId));
                        if(gid == gp.GroupId)
                            i.Selected = true;
                        cmbGroups.Items.Add(i);
                    }
                    PopulatePermissions(gid);
                }
            } catch(Exception ex){
                DisplayMessage(ex);
                VrUtils.LogMessage(ex);
            }
        }

        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {

        }

        protected void cmbGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            int gid = Convert.ToInt32(cmbGroups.SelectedItem.Value);
            PopulatePermissions(gid);
        }
        
        /// <summary>
        /// Permission names have the form Object.Access; for example "Issue.Read" gives the object
        /// text GetString("Issue") and the access type "Read". A Read entry starts a new row with
        /// the object name and its checkbox. The next Write entry adds its cell and appends the row
        /// to the table, so each Write must come after the Read for its object. Names with any
        /// other access type get no cell.
        /// </summary>
        private void PopulatePermissions(int groupId)
        {
            Permission perm = new Permission();
            perm.SetDataCmd(GetDataCmd());
            Permission[] perms = perm.GetGroupPermissions(groupId);

            HtmlTableRow tr = null;
            HtmlTableCell tdObject = null;
            HtmlTableCell tdRead = null;
            HtmlTableCell tdWrite = null;

            for(int ii=0; ii<perms.Length; ii++){
                string name = perms[ii].Name;
                int pid = perms[ii].PermissionId;
                bool access = perms[ii].Access;
                int index = name.IndexOf(".");
                string objectType = GetString(name.Substring(0, index));
                string accessType = name.Substring(index+1);

                CheckBox chk = new CheckBox();
                chk.Attributes.Add("runat", "server");

                //write to table
                if(accessType.Equals("Read")){
                    tr = new HtmlTableRow();
                    // Rows whose Read entry sits at an odd index get a light grey background.
                    if(ii%2 == 1)
                        tr.BgColor = "#f7f7f7";
                    tdObject = new HtmlTableCell();
                    tdObject.InnerText = objectType;
                    tdRead = new HtmlTableCell();

                    chk.Checked = access;
                    chk.ID = "chk" + Convert.ToString(pid);
                    tdRead.Controls.Add(chk);

                    tr.Controls.Add(tdObject);
                    tr.Controls.Add(tdRead);

                }else if(accessType.Equals("Write")){
                    tdWrite = new HtmlTableCell();

                    chk.Checked = access;
                    chk.ID = "chk" + Convert.ToString(pid);
                    tdWrite.Controls.Add(chk);

                    tr.Controls.Add(tdWrite);
                    tblObject.Controls.Add(tr);
                }
            }
        }

        /// <summary>
        /// Saves every permission of the selected group inside one transaction.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            try{
                try{
                    BeginTransaction();

                    int gid = Convert.ToInt32(cmbGroups.SelectedItem.Value);
                    Permission perm = new Permission();
                    perm.SetDataCmd(GetDataCmd());
                    Permission[] perms = perm.GetGroupPermissions(gid);

                    for(int ii=0; ii<perms.Length; ii++){
                        // A ticked checkbox posts "on" under its id. An unticked one is missing
                        // from the form, so its permission is set to no access.
                        string chkBoxId = "chk" + perms[ii].PermissionId;
                        string access = Request.Form[chkBoxId];
                        bool add = false;

                        if(access != null && access.Equals("on"))
                            add = true;

                        Permission perm2 = new Permission();
                        perm2.SetDataCmd(GetDataCmd());
                        perm2.PermissionId = perms[ii].PermissionId;

                        // Any failed update throws, which sends control to the rollback in the
                        // catch.
                        if(!perm2.SetGroupPermission(gid, perms[ii].PermissionId, add))
                            throw new VrException(GetString("Operation_Fail"));
                    }
                    DisplayMessage("Operation_Success", MSG_INFO);
                }catch(Exception ex){
                    Rollback();
                    DisplayMessage(ex);
                    VrUtils.LogMessage(ex);
                }
            }finally{
                // Runs on both paths, after Rollback when the loop failed.
                Commit();
                LoadTable();
            }
        }

        protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
        protected System.Web.UI.HtmlControls.HtmlTable tblObject;
        protected System.Web.UI.WebControls.Label lblGroup;
        protected System.Web.UI.WebControls.DropDownList cmbGroups;
        protected System.Web.UI.WebControls.Label lblObject;
        protected System.Web.UI.WebControls.Label lblRead;
        protected System.Web.UI.WebControls.Label lblWrite;
        protected System.Web.UI.WebControls.Button btnSubmit;
    }
}
