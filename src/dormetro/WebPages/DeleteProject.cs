/*
 * Lets the user pick a project from a drop-down and delete it, but only when no current project is
 * set. When GetProjectId() is zero or more, the request is transferred to Client.aspx with that
 * id, and Client.aspx reads it back from the "id" query value. The drop-down is filled only on the
 * first load. The delete handler parses the selected value as the project id and runs the delete
 * inside a transaction that is committed in the finally block.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using qm;
using qm.WebPages;
using dormetro.db;

namespace dormetro.WebPages
{
	public class DeleteProject : ClientPage
	{
		/// <summary>
		/// Holds the fetched projects only while the drop-down is being filled on first load.
		/// </summary>
		private Project [] list;

		protected System.Web.UI.WebControls.Label lblSelectProject;
		protected System.Web.UI.WebControls.DropDownList cmbProjects;
		protected System.Web.UI.WebControls.Button btnDeleteProject;

		//-------------------------------------------------------------------------
		protected void Page_Load (object sender, System.EventArgs e)
		{
			try
			{
				Response.Cache.SetNoStore ();
				if (GetProjectId () < 0)
				{
					// On postback the drop-down keeps its items and selection from view state, so
					// it must not be cleared and refilled here.
					if (IsPostBack) return;
					cmbProjects.Items.Clear();
					Project project = (Project) CreateDataItem (VrUtils.PROJECTS_INDEX);
					list = project.Get ();
					for (int ndx = 0; ndx < list.Length; ndx++)
					{
						cmbProjects.Items.Add (list [ndx].Name);
						// Items are cleared first, so index ndx lines up with list[ndx]. Each
						// item's value is the project id as text, which the delete handler parses.
						cmbProjects.Items[ndx].Value = "" + list [ndx].ProjecId;
					}
				}
				else
				{
					// Client.aspx takes this id from its "id" query value and makes it the current
					// project.
					Server.Transfer ("Client.aspx?id=" + GetProjectId());
				}
			}
			catch (Exception ex)
			{
				DisplayMessage (ex);
				VrUtils.LogMessage (ex);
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

		//-------------------------------------------------------------------------
		// Enable or Disable the delete button
		protected void cmbProjects_SelectedIndexChanged(object sender, EventArgs e)
		{
			// An empty item text disables the delete button; any other text enables it.
			if (cmbProjects.SelectedItem.Text.Length > 0)
			{
				btnDeleteProject.Enabled = true;
			}
			else
			{
				btnDeleteProject.Enabled = false;
			}
		}

		//-------------------------------------------------------------------------
		protected void btnDeleteProject_Click(object sender, EventArgs e)
		{
			try
			{
				BeginTransaction();
				Project aProject = new Project();
				aProject.SetDataCmd (GetDataCmd());
				// Int32.Parse throws on a non-numeric value, and the exception ends in the catch
				// block with a rollback.
				aProject.ProjecId = Int32.Parse (cmbProjects.SelectedItem.Value);
				if ( aProject.Delete() )
				{
					DisplayMessage ("Delete_Project_Success", VrPage.MSG_INFO);
				}
				else
				{
					throw new VrException (GetString("Delete_Project_Failure"));
				}
			}
			catch (Exception ex)
			{
				Rollback();
				DisplayMessage (ex);
				VrUtils.LogMessage (ex);
			}
			finally
			{
				Commit();
				LoadTable();
			}
		}
	}
}
