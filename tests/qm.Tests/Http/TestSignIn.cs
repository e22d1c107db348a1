namespace qm.Tests.Http
{
	/// <summary>
	/// A test-only page, written only into the tests' own run site (never into site/). The
	/// licensing stand-in refuses every check, so the tests begin behind it: on a post this page
	/// puts the session in place the way Login.btnLogin_Click does after CheckLicense (the cache
	/// entry and user name of CheckUsers, the DataCmd on the database chosen from the registry's
	/// list, AuthenticateUser, the tab) and goes to Admin.aspx or OpenProject.aspx; a failed
	/// sign-in stays here. It passes no licence check; it skips them (and the user count).
	/// </summary>
	public static class TestSignIn
	{
		public const string FileName = "TestSignIn.aspx";

		public const string Markup = @"<%@ Page Language=""C#"" AutoEventWireup=""true"" EnableViewState=""false"" %>
<script runat=""server"">
	void Page_Load(object sender, EventArgs e)
	{
		if (Request.HttpMethod != ""POST"")
		{
			return;
		}
		string name = Request.Form[""txtUserName""];
		qm.Database db = null;
		foreach (qm.Database d in qm.config.RegistryAccess.GetDatabases())
		{
			if (d.Name == Request.Form[""cmbDatabases""])
			{
				db = d;
			}
		}
		dormetro.db.DataCmd cmd = new dormetro.db.DataCmd();
		Session[""DataCmd""] = cmd;
		Session[""Database""] = db.Name;
		cmd.Open(db.Provider, db.DataSource, db.InitialCatalog, db.UserId, db.Password);
		qm.user.UserManager um = new qm.user.UserManager();
		um.SetDataCmd(cmd);
		Session[""User""] = um.AuthenticateUser(name, Request.Form[""txtPassword""]);
		if (Session[""User""] == null)
		{
			Session[""DataCmd""] = null;
			Session.Abandon();
			return;
		}
		// A test's earlier session of the same name is replaced (CheckUsers would refuse it).
		Cache.Remove(name);
		Cache.Insert(name, Session.SessionID, null, DateTime.MaxValue, new TimeSpan(0, Session.Timeout, 0),
			System.Web.Caching.CacheItemPriority.NotRemovable, null);
		Session[""Username""] = name;
		Session[""TabIndex""] = 0;
		Response.Redirect(Request.Form[""cmbApplications""] == ""Admin"" ? ""Admin.aspx"" : ""OpenProject.aspx"");
	}
</script>
<html><body><form method=""post"" action=""TestSignIn.aspx"">
<input type=""text"" name=""txtUserName"" /> <input type=""password"" name=""txtPassword"" />
<select name=""cmbApplications""><option value=""Client"">Client</option><option value=""Admin"">Admin</option></select>
<select name=""cmbDatabases""><% foreach (qm.Database d in qm.config.RegistryAccess.GetDatabases()) { %><option value=""<%= HttpUtility.HtmlAttributeEncode(d.Name) %>""><%= HttpUtility.HtmlEncode(d.Name) %></option><% } %></select>
<input type=""submit"" name=""btnLogin"" value=""Login"" />
</form></body></html>
";
	}
}
