/*
 * Drives the admin web pages over HTTP as a signed-in user. SiteClient posts forms and postbacks,
 * and the helpers find toolbar links, row buttons, select options and checkbox state in the
 * returned HTML with regular expressions. Every test signs in on its own client from the site
 * fixture, adds catalogue rows, edits them through a row's edit image button, and checks the
 * localized success or refusal message. NewDatabaseTests runs on a fixture of its own, because it
 * adds a database and deletes requirement types.
 */
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace qm.Tests.Http
{
	/// <summary>The administration pages, behind the licence check (TestSignIn).</summary>
	[Collection("site")]
	public class AdminPagesTests
	{
		private readonly SiteFixture site;

		public AdminPagesTests(SiteFixture site)
		{
			this.site = site;
		}

		private static WebPage SignIn(SiteClient c)
		{
			// Signs in with the admin account and chooses the Admin application.
			return SignInTests.SignIn(c, SignInTests.AdminName, SignInTests.AdminPassword, "Admin");
		}

		/// <summary>Clicks the toolbar link of a command (viewprojects, actionsadd, toolsoptions...).</summary>
		internal static WebPage Tab(SiteClient c, WebPage page, string command)
		{
			// The page HTML-encodes the quotes as &#39;. Group 1 is the whole postback target
			// ending with the command, and PostBack sends it as the event target.
			Match m = Regex.Match(page.Html, "__doPostBack\\(&#39;([^&]*" + command + ")&#39;");
			Assert.True(m.Success, "no " + command + " on " + page);
			return c.PostBack(page, m.Groups[1].Value);
		}

		private static WebPage AddForm(SiteClient c, WebPage page, string tab)
		{
			// The view tab comes first, because actionsadd opens the add form of the catalogue
			// shown last.
			return Tab(c, Tab(c, page, tab), "actionsadd");
		}

		/// <summary>The edit button of the listed row with this cell text; null when no row has it.</summary>
		internal static string Row(WebPage page, string cell)
		{
			// An edit button is named with .E. followed by two numbers joined by a dash, on the
			// same line as its row's cells. A delete button has .D. in the same place, which the
			// tests get with Replace. The cell text is HTML-encoded and escaped, so text such as
			// an e-mail address matches literally.
			Match m = Regex.Match(page.Html, "name=\"([^\"]+\\.E\\.\\d+-\\d+)\"[^\\n]*?<td>" + Regex.Escape(WebUtility.HtmlEncode(cell)) + "</td>");
			return m.Success ? m.Groups[1].Value : null;
		}

		internal static WebPage Click(SiteClient c, WebPage page, string imageButton)
		{
			Assert.True(imageButton != null, page.ToString());
			// An image button posts its click as name.x and name.y; any coordinates do.
			return c.Post(page, null, imageButton + ".x", "1", imageButton + ".y", "1");
		}

		private static string Option(WebPage page, string text)
		{
			// Returns the value of the option with exactly this text, or an empty string when no
			// option has it.
			return Regex.Match(page.Html, "<option[^>]*value=\"(\\d+)\">" + Regex.Escape(text) + "<").Groups[1].Value;
		}

		private static bool Checked(WebPage page, string name)
		{
			// The checked attribute must come after the name inside the same input tag.
			return Regex.IsMatch(page.Html, "<input[^>]*name=\"" + name + "\"[^>]*checked");
		}

		/// <summary>Saves the add form, then renames the new row through its edit button.</summary>
		private static WebPage AddAndEdit(SiteClient c, WebPage form, string name, params string[] fields)
		{
			string[] all = new string[fields.Length + 2];
			all[0] = "txtName";
			all[1] = name;
			fields.CopyTo(all, 2);
			WebPage page = c.Post(form, "btnSubmit", all);
			Assert.True(page.Shows(Strings.Get("Add_Item_Success")), page.ToString());
			// The edit posts only the new name, so the other fields keep the values the form held.
			page = c.Post(Click(c, page, Row(page, name)), "btnSubmit", "txtName", name + " 2");
			Assert.True(page.Shows(Strings.Get("Edit_Item_Success")), page.ToString());
			// The old name being gone shows the row was renamed, not added again.
			Assert.Null(Row(page, name));
			Assert.NotNull(Row(page, name + " 2"));
			return page;
		}

		[Fact]
		public void EveryCatalogueTabListsItsRows()
		{
			using (SiteClient c = site.Client())
			{
				// Adds the project Listed so the projects tab has a known row; the other expected
				// rows come from the seed data.
				WebPage page = c.Post(AddForm(c, SignIn(c), "viewprojects"), "btnSubmit", "txtName", "Listed");
				string[] tabs = { "viewprojects", "Listed", "viewmodules", "Unspecified", "viewbuilds", "Unspecified",
					"viewreleases", "Unspecified", "viewrequirementtypes", "Functional", "viewissuetypes", "Bug",
					"viewpriority", "High", "viewfrequency", "Always", "viewseverity", "Critical",
					"viewplatforms", "Windows", "viewusers", "admin", "viewgroups", "Administrators" };
				// The array holds pairs of a tab command and a cell text that tab must list.
				for (int i = 0; i < tabs.Length; i += 2)
				{
					page = Tab(c, page, tabs[i]);
					Assert.True(Row(page, tabs[i + 1]) != null, tabs[i] + ": " + page);
				}
			}
		}

		[Theory]
		[InlineData("viewrequirementtypes")]
		[InlineData("viewissuetypes")]
		[InlineData("viewpriority")]
		[InlineData("viewfrequency")]
		[InlineData("viewseverity")]
		[InlineData("viewplatforms")]
		public void CatalogueItemIsAddedAndEdited(string tab)
		{
			using (SiteClient c = site.Client())
			{
				AddAndEdit(c, AddForm(c, SignIn(c), tab), "New " + tab, "txtDescription", "made by a test");
			}
		}

		[Fact]
		public void ProjectWithUsersAndItsReleaseModuleAndBuild()
		{
			using (SiteClient c = site.Client())
			{
				// A new project has every user; its edit form shows them, and an edit can drop them.
				WebPage page = AddAndEdit(c, AddForm(c, SignIn(c), "viewprojects"), "Apollo", "lstUsers", "1");
				WebPage edit = Click(c, page, Row(page, "Apollo 2"));
				Assert.Contains("<option selected=\"selected\" value=\"1\">admin<", edit.Html);
				// Posting lstUsers as null leaves no user selected, as the next edit form shows.
				page = c.Post(edit, "btnSubmit", "lstUsers", null);
				edit = Click(c, page, Row(page, "Apollo 2"));
				Assert.Contains("<option value=\"1\">admin<", edit.Html);

				WebPage form = AddForm(c, page, "viewreleases");
				// Gets the project's id from the release form's project list, by its edited name.
				string project = Option(form, "Apollo 2");
				page = AddAndEdit(c, form, "Release 1", "cmbOne", project);
				page = AddAndEdit(c, AddForm(c, page, "viewmodules"), "Module 1", "cmbOne", project);
				// Choosing the project posts back and lists that project's releases.
				form = c.PostBack(AddForm(c, page, "viewbuilds"), "cmbOne", "cmbOne", project);
				// The release was renamed to Release 1 2 by the AddAndEdit above.
				page = AddAndEdit(c, form, "Build 1", "cmbTwo", Option(form, "Release 1 2"));
			}
		}

		[Fact]
		public void EmptyNameIsRefused()
		{
			// The expected message is the resource format filled with the localized field name.
			string refused = string.Format(Strings.Get("Empty_Field"), Strings.Get("Name"));
			using (SiteClient c = site.Client())
			{
				WebPage page = SignIn(c);
				foreach (string tab in new[] { "viewplatforms", "viewusers" })
				{
					page = c.Post(AddForm(c, page, tab), "btnSubmit", "txtName", "");
					Assert.True(page.Shows(refused), page.ToString());
				}
				// The database form of toolsconfigure refuses an empty name the same way.
				page = c.Post(Tab(c, page, "toolsconfigure"), "btnSubmit", "txtName", "");
				Assert.True(page.Shows(refused), page.ToString());
			}
		}

		[Fact]
		public void UserIsAddedEditedAndSignsIn()
		{
			using (SiteClient c = site.Client())
			{
				WebPage page = c.Post(AddForm(c, SignIn(c), "viewusers"), "btnSubmit",
					"txtName", "carol", "txtPassword", "pw-carol", "txtEmail", "carol@example.org", "cmbGroups", "1");
				Assert.True(page.Shows(Strings.Get("Add_User_Success")), page.ToString());
				WebPage edit = Click(c, page, Row(page, "carol"));
				// Group 1, chosen when the user was added, is preselected.
				Assert.Contains("<option selected=\"selected\" value=\"1\">", edit.Html);
				// Only the e-mail is posted, and the password box stays empty.
				page = c.Post(edit, "btnSubmit", "txtEmail", "carol@example.com");
				Assert.True(page.Shows(Strings.Get("Edit_Item_Success")), page.ToString());
				Assert.NotNull(Row(page, "carol@example.com"));
			}
			using (SiteClient c = site.Client())
			{
				// The empty password box of the edit kept the password.
				Assert.Equal("Admin.aspx", SignInTests.SignIn(c, "carol", "pw-carol", "Admin").Name);
			}
		}

		[Fact]
		public void DeletedRowLeavesTheListAndSystemItemsAreRefused()
		{
			using (SiteClient c = site.Client())
			{
				WebPage page = c.Post(AddForm(c, SignIn(c), "viewseverity"), "btnSubmit", "txtName", "Doomed");
				// Turns the edit button into the delete button, then confirms with btnYes.
				page = c.Post(Click(c, page, Row(page, "Doomed").Replace(".E.", ".D.")), "btnYes");
				Assert.True(page.Shows(Strings.Get("Delete_Item_Success")), page.ToString());
				Assert.Null(Row(page, "Doomed"));

				page = Tab(c, page, "viewusers");
				// Deleting the system user admin shows a refusal with no confirm button, and the
				// row stays.
				page = Click(c, page, Row(page, "admin").Replace(".E.", ".D."));
				Assert.True(page.Shows(Strings.Get("Cannot_Update_System_Object")), page.ToString());
				Assert.False(page.Has("btnYes"));
				Assert.NotNull(Row(page, "admin"));
			}
		}

		[Fact]
		public void NewGroupGetsItsRightsSavedAndIsEdited()
		{
			using (SiteClient c = site.Client())
			{
				// Adding a group leads to its permissions, all off.
				WebPage page = c.Post(AddForm(c, SignIn(c), "viewgroups"), "btnSubmit", "txtName", "Reviewers");
				Assert.Equal("EditPermissions.aspx", page.Name);
				Assert.NotNull(Row(page, "Reviewers"));
				// Captures the ids of the read and the write checkbox of the Platform row, in that
				// column order.
				Match platform = Regex.Match(page.Html,
					"<td>Platform</td><td><span[^>]*><input id=\"(chk\\d+)\"[^<]*</span></td><td><span[^>]*><input id=\"(chk\\d+)\"");
				string read = platform.Groups[1].Value, write = platform.Groups[2].Value, url = page.Url.PathAndQuery;
				Assert.False(Checked(page, read) || Checked(page, write), page.ToString());

				page = c.Post(page, "btnSubmit", read, "on");
				Assert.True(page.Shows(Strings.Get("Operation_Success")), page.ToString());
				// Reloads the page by its URL, so the ticks shown come from storage rather than
				// from the posted form.
				page = c.Get(url);
				Assert.True(Checked(page, read), page.ToString());
				Assert.False(Checked(page, write));

				page = c.Post(AddForm(c, page, "viewusers"), "btnSubmit", "txtName", "rita", "txtPassword", "pw-rita",
					"cmbGroups", url.Substring(url.IndexOf('=') + 1));
				page = Tab(c, page, "viewgroups");
				page = c.Post(Click(c, page, Row(page, "Reviewers")), "btnSubmit", "txtName", "Reviewers 2");
				Assert.True(page.Shows(Strings.Get("Edit_Item_Success")), page.ToString());
				Assert.NotNull(Row(page, "Reviewers 2"));
			}
			using (SiteClient c = site.Client())
			{
				// A member may list platforms but not add one.
				WebPage page = Tab(c, SignInTests.SignIn(c, "rita", "pw-rita", "Admin"), "viewplatforms");
				Assert.NotNull(Row(page, "Windows"));
				page = Tab(c, page, "actionsadd");
				Assert.True(page.Shows(Strings.Get("Not_Authorized_Operation")), page.ToString());
			}
		}

		[Fact]
		public void OptionsAreSavedAndLoadedAgain()
		{
			using (SiteClient c = site.Client())
			{
				WebPage page = c.Post(Tab(c, SignIn(c), "toolsoptions"), "btnSubmit", "txtSmtpServer", "127.0.0.1",
					"txtSmtpUsername", "mailer", "txtSmtpPassword", "secret", "txtFromAddress", "qm@example.org",
					"chkAutomaticIssueCreation", "on");
				Assert.True(page.Shows(Strings.Get("Update_Options_Success")), page.ToString());
				page = Tab(c, page, "toolsoptions");
				foreach (string v in new[] { "127.0.0.1", "mailer", "secret", "qm@example.org" })
				{
					Assert.Contains("value=\"" + v + "\"", page.Html);
				}
				Assert.True(Checked(page, "chkAutomaticIssueCreation"));

				// Posting the checkbox as null unticks it, while the SMTP user name is kept.
				page = Tab(c, c.Post(page, "btnSubmit", "chkAutomaticIssueCreation", null), "toolsoptions");
				Assert.False(Checked(page, "chkAutomaticIssueCreation"));
				Assert.Contains("value=\"mailer\"", page.Html);
			}
		}
	}

	/// <summary>
	/// On a site of its own: a new database joins the sign-in list, whose first entry the
	/// other tests sign in to.
	/// </summary>
	public class NewDatabaseTests : IClassFixture<SiteFixture>
	{
		private readonly SiteFixture site;

		public NewDatabaseTests(SiteFixture site)
		{
			this.site = site;
		}

		[Fact]
		public void NewDatabaseIsRegisteredAndOffered()
		{
			using (SiteClient c = site.Client())
			{
				WebPage page = SignInTests.SignIn(c, SignInTests.AdminName, SignInTests.AdminPassword, "Admin");
				// The toolsconfigure form adds a database under the given name.
				page = c.Post(AdminPagesTests.Tab(c, page, "toolsconfigure"), "btnSubmit", "txtName", "Second");
				Assert.True(page.Shows(Strings.Get("Database_Operation_Success")), page.ToString());
			}
			// The new database file is db/Second.db in the fixture's run folder.
			Assert.True(File.Exists(Path.Combine(site.RunFolder, "db", "Second.db")));
			using (SiteClient c = site.Client())
			{
				// Mono's registry lower-cases key names.
				WebPage signIn = c.Get(TestSignIn.FileName);
				Assert.Contains("<option value=\"second\">", signIn.Html);
				// Signs in to the new database by the lower-case name that the list offers.
				WebPage home = c.Post(signIn, "btnLogin", "txtUserName", "admin", "txtPassword", "admin",
					"cmbApplications", "Admin", "cmbDatabases", "second");
				Assert.Equal("Admin.aspx", home.Name);
			}
		}

		[Fact]
		public void TheLastRequirementTypeIsNotDeleted()
		{
			using (SiteClient c = site.Client())
			{
				// Here, where the database keeps its two requirement types.
				WebPage page = AdminPagesTests.Tab(c, SignInTests.SignIn(c, SignInTests.AdminName, SignInTests.AdminPassword, "Admin"), "viewrequirementtypes");
				// Deleting Non-functional succeeds; deleting Functional afterwards is refused with
				// Need_One_Row, and its row stays.
				foreach (string type in new[] { "Non-functional", "Functional" })
				{
					page = c.Post(AdminPagesTests.Click(c, page, AdminPagesTests.Row(page, type).Replace(".E.", ".D.")), "btnYes");
				}
				Assert.True(page.Shows(Strings.Get("Need_One_Row")), page.ToString());
				Assert.NotNull(AdminPagesTests.Row(page, "Functional"));
			}
		}
	}
}
