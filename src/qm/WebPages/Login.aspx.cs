using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using qm.config;	// Reg
using qm.user;		// User
using dormetro.db;		// Datacmd, Database
using System.Web.UI.WebControls;
using Licensing;
using System.Reflection;
using System.Threading;

namespace qm.WebPages 
{
	/// <summary>
	/// Sign-in page. It checks the licence, caps concurrent users, opens the chosen database and
	/// routes the user to the client or admin pages.
	/// </summary>
	public class Login : qm.WebPages.ClientPage
	{
		protected System.Web.UI.WebControls.Button btnCancel;
		protected System.Web.UI.WebControls.RequiredFieldValidator valPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator valUsername;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label lblUserName;
		protected System.Web.UI.WebControls.TextBox txtUserName;
		protected System.Web.UI.WebControls.Label lblPassword;
		protected System.Web.UI.WebControls.TextBox txtPassword;
		protected System.Web.UI.WebControls.Label lblApplication;
		protected System.Web.UI.WebControls.DropDownList cmbApplications;
		protected System.Web.UI.WebControls.Label lblDatabase;
		protected System.Web.UI.WebControls.DropDownList cmbDatabases;
		protected System.Web.UI.WebControls.Button btnLogin;

		public Login()
		{
			// This page must not demand a login, or nobody could reach it.
			this.m_bFullScreen = true;
			this.m_bCheckLogin = false;
		}
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				if (!IsPostBack)
				{
					Localize(this);

					if (!CheckLicense())
					{
						// CheckLicense has already redirected, so nothing else is rendered.
						return;
					}
					string message = (string) Session["Message"];
					if (IsFirstTimeUser())
					{
						if (message == null)
						{
							message = "";
						}
						message += GetString("First_Time_Instructions");
					}
					if (message == null)
					{
						lblMessage.Visible = false;
					}
					else
					{
						lblMessage.Visible = true;
						lblMessage.Text = message;
						// A message stored in the session is shown once, then cleared.
						Session["Message"] = null;
					}
					// Remember the available browser area if it was passed in
					if (Request.QueryString["x"] != null && Request.QueryString["y"] != null)
					{
						// Convert.ToInt32 throws on text that is not a number; the catch below
						// logs the error.
						Session["AvailableWidth"] = Convert.ToInt32(Request.QueryString["x"]);
						Session["AvailableHeight"] = Convert.ToInt32(Request.QueryString["y"]);
					}
					Session["ProjectId"] = null;

					qm.Database[] dbs = RegistryAccess.GetDatabases();  // Get List of registered databases

					// Initialise user, last database, application type if any exists
					txtUserName.Text = GetCookie("LastUser");

					string lastApplication = GetCookie("LastApplication");
					string lastDatabase = GetCookie("LastDatabase");

					cmbApplications.Items.Clear();
					// Add the web client application
					ListItem clientAppItem = new ListItem(GetString("Client"), "Client");
					cmbApplications.Items.Add(clientAppItem);
					ListItem adminAppItem = new ListItem(GetString("Admin"), "Admin");
					cmbApplications.Items.Add(adminAppItem);

					// With no remembered application, the list keeps its default first item,
					// Client.
					if (!lastApplication.Equals(String.Empty))
					{
						if (lastApplication.Equals("Client"))
						{
							cmbApplications.SelectedIndex = 0;
						}
						else
						{
							cmbApplications.SelectedIndex = 1;
						}
					}

					// For database, first search in lastDatabases array for existence and add in current list of databases
					int itemIndex = -1;
					cmbDatabases.Items.Clear();
					for (int i=0; i<dbs.Length; i++)
					{
						ListItem itemx = new ListItem(dbs[i].Name, dbs[i].Name);
						cmbDatabases.Items.Add(itemx);
						{
							// Last database was used and still exists
							if (lastDatabase.Equals(dbs[i].Name))
							{
								itemIndex = i;
							}
						}
					}
					if (itemIndex >= 0)
					{
						cmbDatabases.SelectedIndex = itemIndex;
					}
				}
			}
			catch (System.Threading.ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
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

		}
		#endregion

		#region private methods
		private bool CheckLicense()
		{
			string licErrMsg;

			if (Session["ActivateLater"] == null)
			{
				int returnCode = WebActivation.ResolveTrial(this, out licErrMsg);
				// These trial codes send the user to activation unless they chose to activate
				// later earlier in the session.
				if (returnCode == -3 || returnCode == -8 || returnCode == -4)
				{
					Response.Redirect("WebActivation.aspx");
					return false;
				}
			}
			Global g = (Global) System.Web.HttpContext.Current.ApplicationInstance;
			Features lic = g.GetFeatures();
			Assembly asm = Assembly.GetExecutingAssembly();
			string version = asm.GetName().Version.ToString();
			// The full licence check always runs, even when trial activation was put off.
			int retCode = lic.ValidateLicense(983040u, version);
			if (retCode != 0)
			{
				Response.Redirect("WebActivation.aspx");
				return false;
			}
			return true;
		}
		/// <summary>
		/// Allows one session per user name by means of a cache entry that slides with the session
		/// timeout, and counts new logins against the licensed user limit.
		/// </summary>
		private bool CheckUsers()
		{
			// Check if the user has an session open already 
			String username = (String) txtUserName.Text;
			String sess = (String) Cache[username];
			// If not logged in the cache, add the user and the session id
			if (sess == null)
			{
				Global g = (Global) System.Web.HttpContext.Current.ApplicationInstance;
				Features lic = g.GetFeatures();
				int maxUsers = (int) lic.GetMaxUsers();
				int numUsers = CachedData.Get("NumUsers");
				// The check is strictly greater than, so the count may reach the maximum before
				// logins are refused.
				if (numUsers > maxUsers)
				{
					MessageBox.Show(GetString("Exceeded_Max_Users"));
					Session.Abandon();
					return false;
				}
				CachedData.Set("NumUsers", numUsers+1);
				string message = string.Format("There are {0} concurrent users", numUsers+1);
				VrUtils.LogMessage(message);

				// Get the timeout setting in the web.config
				System.TimeSpan timeOutSpan = new TimeSpan(0, 0, System.Web.HttpContext.Current.Session.Timeout, 0, 0);
				// NotRemovable stops memory pressure from evicting the entry; only expiry or an
				// explicit Remove frees the name.
				System.Web.HttpContext.Current.Cache.Insert(username, Session.SessionID,
					null, System.DateTime.MaxValue, timeOutSpan, System.Web.Caching.CacheItemPriority.NotRemovable, null);
				Session["Username"] = txtUserName.Text;
			}
			else
			{
				// If this user has already logged in and this is not the same session, deny login
				Cache.Remove(txtUserName.Text);
				Session["Username"] = null;
				Session["User"] = null;
				Session.Abandon();
				string message = GetString("Already_Login");
				Session["Message"] = message;
				// Server.Transfer ends the request with a ThreadAbortException, so the return that
				// follows is never reached.
				Server.Transfer("Login.aspx");
				return false;
			}
			return true;
		}
		private Database SelectedDatabase()
		{
			qm.Database[] dbs = RegistryAccess.GetDatabases();
			foreach (qm.Database db in dbs)
			{
				// Throws when nothing is selected; a null return means the name is no longer
				// registered.
				if (db.Name.Equals(cmbDatabases.SelectedItem.Value))
				{
					return db;
				}
			}
			return null;
		}
		private string SelectedApplication()
		{
			return this.cmbApplications.SelectedItem.Value;
		}
		#endregion

		#region protected methods
		protected void btnLogin_Click(object sender, System.EventArgs e)
		{
			if (!CheckLicense())
			{
				return;
			}
			if (!CheckUsers())
			{
				return;
			}
			
			string selApp = SelectedApplication();

			// Connect to the database using the SelectedDatabase as the datasource
			DataCmd cmd = new DataCmd();
			Session["DataCmd"] = cmd;
			if (cmbDatabases.SelectedItem.Text.Length > 0)
			{
				Database db = SelectedDatabase();
				Session["Database"] = cmbDatabases.SelectedItem.Text;
				// db is null if the database was removed from the registry after the page loaded.
				cmd.Open(db.Provider, db.DataSource, db.InitialCatalog, db.UserId, db.Password);
			}
			UserManager um = new UserManager();
			um.SetDataCmd(cmd);
			Session["User"] = um.AuthenticateUser(txtUserName.Text, txtPassword.Text);
			if (Session["User"] != null)
			{
				// Set the default navigator tab    
				Session["TabIndex"] = 0;
				Session["Username"] = txtUserName.Text;

				// Write the values in cookies so next time user doesn't have to reselect it
				SetCookie("LastUser", txtUserName.Text);
				SetCookie("LastApplication", cmbApplications.SelectedItem.Value);
				SetCookie("LastDatabase", cmbDatabases.SelectedItem.Text);

				if (selApp.Equals("Admin"))
				{
					GoNext("Admin.aspx");
				}
				else
				{
					string url = "OpenProject.aspx";
					GoNext(url);
				}
			}
			else
			{
				// Clear the cache validating this username 
				string username = (string) Session["Username"];
				// On failure the cache entry that CheckUsers added is removed so the name can log
				// in again; the user count is not decremented.
				if (username != null)
				{
					Cache.Remove(username);
				}
				Session["Username"] = null;
				Session["DataCmd"] = null;
				Session.Abandon();
			}
		}
		private void GoNext(string url)
		{
			Response.Redirect(url);
		}
		/// <summary>
		/// Returns true only once per installation, because the first call writes the Usage value.
		/// </summary>
		private bool IsFirstTimeUser()
		{
			// First read the registry to find out if this is the first time user.
			string data = RegistryAccess.GetValue("Usage");
			if (data == null || data.Length == 0)
			{
				// Store and display help message to new user.
				RegistryAccess.SetValue("Usage", "1");
				return true;
			}
			return false;
		}
		#endregion
	}
}
