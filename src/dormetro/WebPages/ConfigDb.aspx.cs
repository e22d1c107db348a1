/*
 * Admin web page that creates a database from a name and, depending on the chosen type, a
 * location, server, user and password. On first load it hides the type selector and the connection
 * fields, leaving the type 6 layout; InitFields switches which fields show for a type code. On
 * submit it checks the name, builds the target location with GetLocation and passes everything to
 * Database.Create. It then reports success, failure or any exception on the page, and logs
 * exceptions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Cylalio.Graphs;
using qm.config;
using qm;
using qm.WebPages;

namespace dormetro.WebPages
{
	public class ConfigDb : AdminPage
	{
		#region Web Form Designer generated code
		override protected void OnInit(System.EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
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

		protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
		protected System.Web.UI.WebControls.Label lblSelectDatabase;
		protected System.Web.UI.WebControls.RadioButtonList rdoDatabaseType;
		protected System.Web.UI.WebControls.Label lblName;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.Label lblLocation;
		protected System.Web.UI.WebControls.TextBox txtLocation;
		protected System.Web.UI.WebControls.Label lblServer;
		protected System.Web.UI.WebControls.TextBox txtServer;
		protected System.Web.UI.WebControls.Label lblUser;
		protected System.Web.UI.WebControls.TextBox txtUser;
		protected System.Web.UI.WebControls.Label lblPassword;
		protected System.Web.UI.WebControls.TextBox txtPassword;
		protected System.Web.UI.WebControls.Button btnSubmit;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				if (!IsPostBack)
				{
					//----------------------------
					// dialog caption
					//----------------------------
					SetDialogCaption(VrPage.GetString("Create_Database"));
					lblSelectDatabase.Visible = false;
					rdoDatabaseType.Visible = false;
					// The type 6 layout leaves only the name field visible.
					InitFields(6);
				}
			}
			catch(Exception ex)
			{	
				DisplayMessage(ex);
				VrUtils.LogMessage(ex);
			}
		}

		private void InitFields(int type)
		{
			// A list with exactly three entries loses its third, so that option is not offered;
			// lists of other lengths are left alone.
			if (rdoDatabaseType.Items.Count == 3)
			{
				rdoDatabaseType.Items.RemoveAt(2);
			}

			// Types 6 and 1 need only a name, types 2 and 3 show every field and relabel the
			// location as a file directory, and any other code leaves visibility as it was.
			if (type == 6)
			{
				lblLocation.Visible = false;
				txtLocation.Visible = false;
				lblServer.Visible = false;
				txtServer.Visible = false;
				lblUser.Visible = false;
				txtUser.Visible = false;
				lblPassword.Visible = false;
				txtPassword.Visible = false;
			}
			else if (type == 1)
			{
				lblLocation.Visible = false;
				txtLocation.Visible = false;
				lblServer.Visible = false;
				txtServer.Visible = false;
				lblUser.Visible = false;
				txtUser.Visible = false;
				lblPassword.Visible = false;
				txtPassword.Visible = false;
			}
			else if (type == 2)
			{
				lblLocation.Visible = true;
				txtLocation.Visible = true;
				lblLocation.Text = VrPage.GetString("File_Directory");
				lblServer.Visible = true;
				txtServer.Visible = true;
				lblUser.Visible = true;
				txtUser.Visible = true;
				lblPassword.Visible = true;
				txtPassword.Visible = true;
			}
			else if (type == 3)
			{
				lblLocation.Visible = true;
				txtLocation.Visible = true;
				lblLocation.Text = VrPage.GetString("File_Directory");
				lblServer.Visible = true;
				txtServer.Visible = true;
				lblUser.Visible = true;
				txtUser.Visible = true;
				lblPassword.Visible = true;
				txtPassword.Visible = true;
			}
		}

		protected void rdoDatabaseType_SelectedIndexChanged(Object sender, EventArgs e)
		{
			// The selected item's value is the numeric code shared by InitFields, GetLocation and
			// Database.DatabaseType.
			int type =  Convert.ToInt32(rdoDatabaseType.SelectedItem.Value);
			InitFields(type);
		}
				       
		private string GetLocation(int type)
		{
			string location = "";
			// Types 6 and 1 put the file in a db folder beside the application's parent folder:
			// for X\A\B\app the first cut leaves X\A\B, the second keeps X\A\, and the folder
			// becomes X\A\db\.
			if (type == 6 || type == 1)
			{
				//	Set the database location as db/name.db
				string appPath = RegistryAccess.GetAppPath("vManage");
				int pos = appPath.LastIndexOf("\\");
				appPath = appPath.Substring(0, pos);

				pos = appPath.LastIndexOf("\\");
				string dbFolder = appPath.Substring(0, pos + 1) + "db\\";
				if (type == 6)
				{
					// Type 6 gets a .db file and type 1 a .mdb file, each named after the name
					// field.
					location = dbFolder + txtName.Text + ".db";
				}
				else
				{
					location = dbFolder + txtName.Text + ".mdb";
				}

				// Both paths are expanded before comparing, so a name with parent-directory steps
				// that resolves outside the db folder raises ArgumentException instead of being
				// returned.
				string fullFolder = Path.GetFullPath(dbFolder);
				string fullLocation = Path.GetFullPath(location);
				if (!fullLocation.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase))
				{
					throw new ArgumentException("Invalid database name: " + txtName.Text);
				}
			}
			else
			{
				// All other types use the location field exactly as typed.
				location = txtLocation.Text;
			}
			return location;
		}

		protected void btnSubmit_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The name is checked before the type, location or database object are touched.
				NonZeroLengthValidate(txtName, VrPage.GetString("Name"));

				string location = Server.MapPath("resources/");
				bool verify = true;

				int type =  Convert.ToInt32(rdoDatabaseType.SelectedItem.Value);
				Database db = new Database();
				db.Type = (Database.DatabaseType)type;
				// GetLocation runs while the arguments are evaluated, so its ArgumentException is
				// caught by the general handler below, where it is shown and logged.
				bool status = db.Create(verify, location, txtName.Text,
					GetLocation(type), txtServer.Text, txtUser.Text, txtPassword.Text);
				// A false status is reported as a failure message rather than as an exception.
				if (status == true)
				{
					DisplayMessage("Database_Operation_Success", VrPage.MSG_INFO);
				}
				else
				{
					DisplayMessage("Database_Operation_Failure", VrPage.MSG_ERROR);
				}
			}
			catch(OleDbException ex)
			{
				// OleDb errors are shown with the extra flag set, while other exceptions use the
				// plain overload.
				DisplayMessage(ex, true);
				VrUtils.LogMessage(ex);
			}
			catch(Exception ex)
			{	
				DisplayMessage(ex);
				VrUtils.LogMessage(ex);
			}
		}
	}
}
