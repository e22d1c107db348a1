using Xunit;

namespace qm.Tests.Http
{
	/// <summary>
	/// Sign-in behind the licence check: the tests sign in through the test-only TestSignIn.aspx,
	/// which sets the session as Login.btnLogin_Click does after CheckLicense.
	/// </summary>
	[Collection("site")]
	public class SignInTests
	{
		public const string AdminName = "admin";
		public const string AdminPassword = "admin";
		private readonly SiteFixture site;

		public SignInTests(SiteFixture site)
		{
			this.site = site;
		}

		public static WebPage SignIn(SiteClient c, string user, string password, string application)
		{
			return c.Post(c.Get(TestSignIn.FileName), "btnLogin",
				"txtUserName", user, "txtPassword", password, "cmbApplications", application);
		}

		[Fact]
		public void AdministratorLandsOnAdmin()
		{
			using (SiteClient c = site.Client())
			{
				WebPage page = SignIn(c, AdminName, AdminPassword, "Admin");
				Assert.Equal(new[] { "Admin.aspx" }, page.RedirectNames.ToArray());
				Assert.Equal(200, (int) page.Status);
				Assert.True(page.Has("MainToolbar"), page.ToString());
			}
		}

		[Fact]
		public void ClientLandsOnOpenProject()
		{
			using (SiteClient c = site.Client())
			{
				WebPage page = SignIn(c, AdminName, AdminPassword, "Client");
				Assert.Equal(new[] { "OpenProject.aspx" }, page.RedirectNames.ToArray());
				Assert.Equal(200, (int) page.Status);
				Assert.True(page.Has("MainToolbar"), page.ToString());
			}
		}

		[Fact]
		public void WrongPasswordStaysOnSignIn()
		{
			using (SiteClient c = site.Client())
			{
				WebPage page = SignIn(c, AdminName, "wrong", "Admin");
				Assert.Equal(TestSignIn.FileName, page.Name);
				Assert.Empty(page.Redirects);
				// Without a user the admin page sends to Login, which the licence sends on.
				Assert.Contains("WebActivation.aspx", c.Get("Admin.aspx").RedirectNames);
			}
		}
	}
}
