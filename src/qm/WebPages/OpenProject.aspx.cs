namespace qm.WebPages
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using qm;
    using dormetro.WebPages;


    /**
     * This page displays the projects under specified user 
     *
     **/
    public class OpenProject : ClientPage
    {
        protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
        protected System.Web.UI.WebControls.DataList dlProjects;
        private Color linkColor = Color.FromArgb(16, 54, 119);


        /* This is the Page_Load method of this page.It displays the 
         * projects relative to specified user id.
         * First checks whether the project exists in the database for particular user id.
         * Finally assigns the details of the project found to the datalist and binds that datalist
         * */
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {

                // Not stored by the browser, so the list always comes from the current database
                // state.
                Response.Cache.SetNoStore();

                SetDialogCaption(VrPage.GetString("Open_Project"));


                User activeUser = GetActiveUser();

                // With no active user nothing is bound and no message is shown.
                if (activeUser != null)
                {
                    Project dataitem = new Project();
                    dataitem.SetDataCmd(GetDataCmd());

                    Project[] projects = dataitem.Get((long)activeUser.UserId);


                    // An empty result shows the No_Project error instead of an empty list.
                    if (projects.Length > 0)
                    {
                        dlProjects.DataSource = projects;
                        dlProjects.DataBind();
                    }
                    else
                        DisplayMessage("No_Project", VrPage.MSG_ERROR);
                }
            }
            catch (Exception ex)
            {


                // The error is shown on the page and logged, and the page still renders.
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
            this.dlProjects.ItemDataBound += new System.Web.UI.WebControls.DataListItemEventHandler(this.dlProjects_DataListItemDataBound);
            this.PageTitle = "Cylalio vManage";



        }

        /* The values of the datalist are assigned to HyperLink object 
         * and nevigated to open the respectiveclient page.
         **/
        private void dlProjects_DataListItemDataBound(object sender, System.Web.UI.WebControls.DataListItemEventArgs e)
        {
            // DataItem is null for header, footer and separator items, which have no links to
            // fill.
            Project dataitem = (Project)e.Item.DataItem;

            if (dataitem != null)
            {
                HyperLink lblProject = (HyperLink)e.Item.FindControl("lblProject");
                // Both links open Client.aspx with the same project id; ProjecId is the property
                // name as it stands.
                lblProject.NavigateUrl = "Client.aspx?id=" + dataitem.ProjecId;

                lblProject = (HyperLink)e.Item.FindControl("lblProjectName");
                lblProject.Text = HttpUtility.HtmlEncode(dataitem.Name);
                lblProject.Style.Add("text-decoration", "none");
                // linkColor is applied only to the name link.
                lblProject.ForeColor = linkColor;
                lblProject.NavigateUrl = "Client.aspx?id=" + dataitem.ProjecId;
            }
        }


        #endregion
    }
}
