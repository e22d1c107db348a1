/*
 * Drives the client workspace of the running site through SiteClient and checks each page against
 * the site's own messages from Strings.Get. Projects and users are written straight into the
 * site's database through InDb, which opens a DataCmd from the fixture and closes it in a finally
 * block. Workspace is the usual starting point: it creates a project for user 1, signs the
 * administrator in, opens Client.aspx for that project and posts back the tab target. The tests
 * then chain Add, ClickRow, PostBack and Post on the returned pages. The run test switches
 * automatic issue creation on in the site options and turns it off again in finally, because the
 * fixture is shared by the "site" collection.
 */
using System;
using System.Text.RegularExpressions;
using dormetro.db;
using Xunit;

namespace qm.Tests.Http
{
	/// <summary>
	/// The client workspace used from the started site, behind the
	/// licence check (TestSignIn). Projects and users are made in the site's database the way the
	/// administration saves them (Project.Save, ProjectUser.Update, User.Add).
	/// </summary>
	[Collection("site")]
	public class ClientPagesTests
	{
		/// <summary>
		/// The fixture shared by every class in the "site" collection; it hands out clients and
		/// database connections for the one running site.
		/// </summary>
		private readonly SiteFixture site;

		public ClientPagesTests(SiteFixture site)
		{
			this.site = site;
		}

		/// <summary>
		/// Runs work on a freshly opened DataCmd and returns its result; the connection is closed
		/// even when work throws, for example on a failed Assert inside it.
		/// </summary>
		private T InDb<T>(Func<DataCmd, T> work)
		{
			DataCmd cmd = site.OpenDb();
			try
			{
				return work(cmd);
			}
			finally
			{
				cmd.Close();
			}
		}

		/// <summary>A new project of the administrator's, with a unique name.</summary>
		private int NewProject(out string name)
		{
			// The name is "P" plus the first 8 hex digits of a new GUID, so repeated runs against
			// the same database do not clash; the local copy n exists because an anonymous method
			// cannot capture an out parameter.
			string n = name = "P" + Guid.NewGuid().ToString("N").Substring(0, 8);
			return InDb(delegate(DataCmd cmd)
			{
				Project p = new Project(n, "", 1);
				p.SetDataCmd(cmd);
				// The value returned by Save is used as the new project's id.
				int id = (int)p.Save();
				ProjectUser pu = new ProjectUser();
				pu.SetDataCmd(cmd);
				// Links the project to the listed user ids, here only 1; the Assert fails the test
				// at once if Update reports false.
				Assert.True(pu.Update(id, new int[] { 1 }));
				return id;
			});
		}

		/// <summary>Signs in as admin and opens a new project's workspace on the given tab.</summary>
		private WebPage Workspace(SiteClient c, string tab, out int projectId)
		{
			string name;
			projectId = NewProject(out name);
			// Signing in towards "Client" returns the open-project list; the project's link must
			// appear there, which shows the membership written by NewProject took effect.
			WebPage open = SignInTests.SignIn(c, SignInTests.AdminName, SignInTests.AdminPassword, "Client");
			Assert.Contains("Client.aspx?id=" + projectId, open.Html);
			// The GET selects the project; the postback on the tab's target (such as
			// "Testsviewtests") switches the workspace to that tab.
			return c.PostBack(c.Get("Client.aspx?id=" + projectId), tab);
		}

		private static WebPage Add(SiteClient c, WebPage workspace, params string[] fields)
		{
			// Opens the add form through the toolbar's Add target, then submits fields, given as
			// alternating name and value, with btnSubmit.
			return c.Post(c.PostBack(workspace, "Addactionsadd"), "btnSubmit", fields);
		}

		private static void AssertShows(WebPage page, string key)
		{
			// The whole page is passed as the failure message, so a failing run shows what the
			// site actually rendered.
			Assert.True(page.Shows(Strings.Get(key)), page.ToString());
		}

		private WebPage AddTestWithStep(SiteClient c, WebPage tests, string name, out int testId)
		{
			// The description holds a newline so that later views can check multi-line text
			// survives, as "about\nViewed" does in the view test.
			tests = Add(c, tests, "txtName", name, "txtDesc", "about\n" + name);
			AssertShows(tests, "Add_Test_Success");
			testId = tests.IdOf(name);
			// Object type 2 is the one the tests use for tests, matching objecttype=2 in the
			// ViewClientItem links below; "S" selects the row and opens its view.
			WebPage view = c.ClickRow(tests, "S", 2, testId);
			// From the selected test's view, opens the Add Step dialog and submits step 1 with its
			// action and expected result.
			WebPage step = c.Post(c.PostBack(view, "Add Stepactionsaddstep"), "btnSubmit",
				"txtStep", "1", "txtAction", "open " + name, "txtExpectedResult", "shown");
			AssertShows(step, "Add_TestStep_Success");
			// The returned page lists the new step; the run test reads the step's id from it.
			return step;
		}

		[Fact]
		public void OpenProjectLeadsToTheWorkspaceTabs()
		{
			using (SiteClient c = site.Client())
			{
				int projectId;
				// The Tests tab carries an "Add Step" action in its toolbar.
				WebPage page = Workspace(c, "Testsviewtests", out projectId);
				Assert.Equal("Client.aspx", page.Name);
				Assert.True(page.Has("leftclient") && page.Has("SecondaryToolbar"), page.ToString());
				Assert.Contains("Add Stepactionsaddstep", page.Html);
				// Switching to Requirements must remove that action, so the toolbar follows the
				// current tab.
				page = c.PostBack(page, "Requirementsviewrequirements");
				Assert.DoesNotContain("Add Stepactionsaddstep", page.Html);
			}
		}

		[Fact]
		public void RequirementsAreAddedEditedViewedAndDeleted()
		{
			using (SiteClient c = site.Client())
			{
				int projectId;
				WebPage page = Workspace(c, "Requirementsviewrequirements", out projectId);
				// The description spans two lines; it is checked in the view and in the edit form
				// further down.
				page = Add(c, page, "txtRequirementName", "Parent req", "txtRequirementDesc", "first\nsecond line");
				AssertShows(page, "Add_Requirement_Success");
				page = Add(c, page, "txtRequirementName", "Child req", "cmbPriority", "2");
				// IdOf reads each requirement's id from its row in the refreshed list.
				int parent = page.IdOf("Parent req"), child = page.IdOf("Child req");

				// Object type 1 is the one used for requirements here; "E" opens the row's edit
				// form.
				page = c.ClickRow(page, "E", 1, child);
				Assert.Equal("EditAddRequirement.aspx", page.Name);
				page = c.Post(page, "btnSubmit", "txtRequirementName", "Child req 2");
				AssertShows(page, "Edit_Requirement_Success");

				// The view's heading is "Requirement <id>: <name>", which the next assertion
				// checks with the parent's id.
				WebPage view = c.ClickRow(page, "S", 1, parent);
				Assert.True(view.Shows("Requirement " + parent + ": Parent req"), view.ToString());
				Assert.True(view.Shows("first\nsecond line"), view.ToString());

				// "D" opens the delete confirmation, and btnYes confirms it.
				page = c.Post(c.ClickRow(view, "D", 1, child), "btnYes");
				AssertShows(page, "Delete_Item_Success");
				Assert.DoesNotContain("Child req", page.Html);
				Assert.Contains("Parent req", page.Html);
				// The edit form gives the description back as it was stored, nothing added.
				Assert.Contains(new System.Collections.Generic.KeyValuePair<string, string>("txtRequirementDesc", "first\nsecond line"),
					HtmlForm.Parse(c.ClickRow(page, "E", 1, parent)).Values);
			}
		}

		[Fact]
		public void TestsWithStepsAndAGroupOfBoth()
		{
			using (SiteClient c = site.Client())
			{
				int projectId, first, second;
				WebPage page = Workspace(c, "Testsviewtests", out projectId);
				page = AddTestWithStep(c, page, "Login test", out first);
				page = AddTestWithStep(c, page, "Logout test", out second);
				Assert.Contains("open Logout test", page.Html);

				// Edits the first test, renaming it and setting status 3.
				page = c.ClickRow(page, "E", 2, first);
				page = c.Post(page, "btnSubmit", "txtName", "Login test 2", "cmbStatus", "3");
				AssertShows(page, "Edit_Test_Success");
				// An edit by another member names that member as the creator.
				string user = "u" + projectId;
				// Creates the user and passes both ids, the administrator (1) and the new user, to
				// the project's membership update.
				InDb(delegate(DataCmd cmd) { User u = new User(1, user, "pw", ""); u.SetDataCmd(cmd); u.Add(); ProjectUser pu = new ProjectUser(); pu.SetDataCmd(cmd); return pu.Update(projectId, new int[] { 1, u.UserId }); });
				using (SiteClient other = site.Client())
				{
					SignInTests.SignIn(other, user, "pw", "Client");
					WebPage tests = other.PostBack(other.Get("Client.aspx?id=" + projectId), "Testsviewtests");
					// The other member submits the edit form of the second test without changing
					// any field.
					AssertShows(other.Post(other.ClickRow(tests, "E", 2, second), "btnSubmit"), "Edit_Test_Success");
					// The view's details table must name the other member in the Created_By cell.
					Assert.Matches(Strings.Get("Created_By") + ":</td><td[^>]*>" + user + "<", other.Get("ViewClientItem.aspx?objecttype=2&id=" + second).Html);
				}

				// Both tests move to the group, one Add each: the lists hold several selected items.
				page = c.Get("EditAddTestGroup.aspx");
				// Each btnAdd moves one chosen test into the group's list; two posts build a list
				// of two.
				page = c.Post(page, "btnAdd", "cmbTestsToAdd", "" + first);
				page = c.Post(page, "btnAdd", "cmbTestsToAdd", "" + second);
				string group = "G" + projectId;
				// cmbAddedTests is posted with second before first, both as selected values.
				page = c.Post(page, "btnSubmit", "txtName", group, "cmbAddedTests", "" + second, "cmbAddedTests", "" + first);
				AssertShows(page, "Add_TestGroup_Success");
				// A second group under the same name is refused with Add_TestGroup_Failure.
				AssertShows(c.Post(c.Get("EditAddTestGroup.aspx"), "btnSubmit", "txtName", group), "Add_TestGroup_Failure");
				// Loads every group through TestGroup.Get and picks the one with this name.
				TestGroup saved = Array.Find(InDb(delegate(DataCmd cmd) { TestGroup g = new TestGroup(); g.SetDataCmd(cmd); return g.Get(); }),
					delegate(TestGroup g) { return g.TestGroupName == group; });
				// The stored list is "first,second" even though the form posted second first.
				Assert.Equal(first + "," + second, saved.TestList);

				// m=e with the group's id opens the same form in edit mode.
				page = c.Get("EditAddTestGroup.aspx?m=e&id=" + saved.TestGroupId);
				// Adds first again and submits with first as the only added test.
				page = c.Post(c.Post(page, "btnAdd", "cmbTestsToAdd", "" + first), "btnSubmit", "txtName", group, "cmbAddedTests", "" + first);
				AssertShows(page, "Edit_TestGroup_Success");
			}
		}

		[Fact]
		public void RunsWithStepResultsAndAFailedRunFilesAnIssue()
		{
			// Automatic issue creation is what makes a failed run file an issue; the finally block
			// turns it off again so other tests on the shared site see the default.
			SetAutomaticIssues(true);
			try
			{
				using (SiteClient c = site.Client())
				{
					int projectId, passing, failing;
					WebPage page = Workspace(c, "Testsviewtests", out projectId);
					page = AddTestWithStep(c, page, "Run me", out passing);
					// Reads the step's id as the digits after ".E.101-" in the page's html; it is
					// posted later as cmbTestStep.
					int stepId = int.Parse(Regex.Match(page.Html, "\\.E\\.101-(\\d+)\"").Groups[1].Value);

					// No run yet: the run history opens the add form, without an error.
					page = c.PostBack(c.ClickRow(page, "S", 2, passing), "Run Historyactionstestrun");
					Assert.True(page.Has("txtVersion"), page.ToString());
					Assert.False(page.Shows(Strings.Get("Operation_Fail")), page.ToString());
					// The run is saved with result 2 and a summary that then appears in the run
					// list.
					page = c.Post(page, "btnSubmit", "txtSummary", "all good", "txtVersion", "1.0", "cmbResult", "2");
					Assert.Contains("all good", page.Html);
					// The run's id is read the same way, from the digits after ".E.102-".
					int runId = int.Parse(Regex.Match(page.Html, "\\.E\\.102-(\\d+)\"").Groups[1].Value);

					// Opens the run's edit form through its row and asks for a step result.
					page = c.Post(c.ClickRow(page, "E", 102, runId), "btnAddStep");
					// The first step result is passing (2); the second, on the next line, has
					// result 0.
					page = c.Post(page, "btnSubmit", "cmbTestStep", "" + stepId, "txtSummary", "step fine", "cmbResult", "2");
					page = c.Post(c.Post(page, "btnAddStep"), "btnSubmit", "cmbTestStep", "" + stepId, "txtSummary", "step broke", "cmbResult", "0");
					// After both step results the page is still EditAddRun.aspx, with a step table
					// listing both.
					Assert.Equal("EditAddRun.aspx", page.Name);
					Assert.True(page.Has("tableTestStepRun") && page.Shows("step fine") && page.Shows("step broke"), page.ToString());

					// Starts from Client.aspx again so the second test is added on the Tests tab.
					page = AddTestWithStep(c, c.Get("Client.aspx"), "Fail me", out failing);
					// A run with result 0 is shown as Fail on the run list.
					page = c.Post(c.PostBack(page, "Run Historyactionstestrun"), "btnSubmit", "txtSummary", "it broke", "cmbResult", "0");
					Assert.Contains(Strings.Get("Fail"), page.Html);
					page = c.PostBack(page, "Issuesviewissues");
					// The Issues tab lists an issue for the failing test only, not for the passing
					// one.
					Assert.Contains("<td>Fail me</td>", page.Html);
					Assert.DoesNotContain("<td>Run me</td>", page.Html);
				}
			}
			finally
			{
				SetAutomaticIssues(false);
			}
		}

		/// <summary>
		/// Signs a new client in as the administrator and saves the options with the checkbox set
		/// to "on", or to null when it should be off.
		/// </summary>
		private void SetAutomaticIssues(bool on)
		{
			using (SiteClient admin = site.Client())
			{
				SignInTests.SignIn(admin, SignInTests.AdminName, SignInTests.AdminPassword, "Admin");
				admin.Post(admin.Get("Options.aspx"), "btnSubmit", "chkAutomaticIssueCreation", on ? "on" : null);
			}
		}

		[Fact]
		public void ViewShowsDetailsHistoryAssociationsAndAPrintableView()
		{
			using (SiteClient c = site.Client())
			{
				int projectId, testId;
				WebPage page = AddTestWithStep(c, Workspace(c, "Testsviewtests", out projectId), "Viewed", out testId);
				// Two runs are added, with versions "7" and then "1"; a sort by Version would put
				// them in the opposite order to a sort by Summary.
				page = c.Post(c.PostBack(page, "Run Historyactionstestrun"), "btnSubmit", "txtSummary", "ran once", "txtVersion", "7");
				c.Post(c.Post(page, "btnAddTestRun"), "btnSubmit", "txtSummary", "ran twice", "txtVersion", "1");

				// The view shows the test's heading and its multi-line description.
				WebPage view = c.Get("ViewClientItem.aspx?objecttype=2&id=" + testId);
				Assert.True(view.Shows("Test " + testId + ": Viewed") && view.Shows("about\nViewed"), view.ToString());
				Assert.True(view.Shows(Strings.Get("Test_Run_History")) && view.Shows("ran once"), view.ToString());
				// A click on a heading of the run table (no action cell) keeps one heading row, each run
				// once, and sorts by that heading's column, not by Version beside it.
				WebPage sorted = c.PostBack(view, Regex.Match(view.Html, "id=\"([^\"]*\\.L\\.3)\"[^>]*>" + Strings.Get("Summary") + "<").Groups[1].Value);
				// Exactly one Summary heading must remain after sorting, so the heading row was
				// not duplicated.
				Assert.Single(Regex.Matches(sorted.Html, ">" + Strings.Get("Summary") + "</a>"));
				Assert.Single(Regex.Matches(sorted.Html, "<td>ran once</td>"));
				// Sorted by summary, "ran once" precedes "ran twice".
				Assert.True(sorted.Html.IndexOf("<td>ran once</td>") < sorted.Html.IndexOf("<td>ran twice</td>"), sorted.ToString());
				// The printable view link and the functions it and the run report links call.
				Assert.Contains("javascript:openReport(&quot;ViewClientItem.aspx?objecttype=2&amp;id=" + testId + "&amp;fullscreen=1", view.Html);
				Assert.Contains("function openReport(url)", view.Html);
				Assert.Contains("function openVtReport(testRunId)", view.Html);

				WebPage print = c.Get("ViewClientItem.aspx?objecttype=2&id=" + testId + "&fullscreen=1");
				// The printable view keeps the run history but has no main toolbar.
				Assert.True(print.Shows("ran once") && !print.Has("MainToolbar"), print.ToString());

				// associatedobjecttype=1 asks for the test's linked requirements, of which there
				// are none.
				WebPage assoc = c.Get("ViewClientItem.aspx?associatedobjecttype=1&objecttype=2&id=" + testId);
				AssertShows(assoc, "No_Associated_Requirements");
				// The associations page offers its own printable link with fullscreen=1.
				Assert.Contains("ViewClientItem.aspx?associatedobjecttype=1&amp;objecttype=2&amp;id=" + testId + "&amp;fullscreen=1", assoc.Html);
			}
		}

		[Fact]
		public void ChangePasswordRefusesAWrongOldOneAndTakesTheRightOne()
		{
			// A unique user, created straight in the database with password "old".
			string user = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
			InDb(delegate(DataCmd cmd) { User u = new User(1, user, "old", user + "@example.com"); u.SetDataCmd(cmd); return u.Add(); });
			using (SiteClient c = site.Client())
			{
				SignInTests.SignIn(c, user, "old", "Client");
				// A wrong old password is refused before anything else is checked.
				AssertShows(c.Post(c.Get("ChangePassword.aspx"), "btnSubmit",
					"txtOldPassword", "wrong", "txtNewPassword", "new", "txtConfirmPassword", "new"), "Match_OldPassword_Failure");
				// A correct old password with a mismatched confirmation is refused with
				// Match_Password_Failure.
				AssertShows(c.Post(c.Get("ChangePassword.aspx"), "btnSubmit",
					"txtOldPassword", "old", "txtNewPassword", "new", "txtConfirmPassword", "other"), "Match_Password_Failure");
				AssertShows(c.Post(c.Get("ChangePassword.aspx"), "btnSubmit",
					"txtOldPassword", "old", "txtNewPassword", "new", "txtConfirmPassword", "new"), "Change_Password_Success");
				// In the same session the old password is the new one now.
				AssertShows(c.Post(c.Get("ChangePassword.aspx"), "btnSubmit",
					"txtOldPassword", "old", "txtNewPassword", "old", "txtConfirmPassword", "old"), "Match_OldPassword_Failure");
			}
			using (SiteClient c = site.Client())
			{
				// In a new session the old password no longer signs in and the licence sign-in
				// page comes back, while the new one reaches OpenProject.aspx.
				Assert.Equal(TestSignIn.FileName, SignInTests.SignIn(c, user, "old", "Client").Name);
				Assert.Equal("OpenProject.aspx", SignInTests.SignIn(c, user, "new", "Client").Name);
			}
		}

		[Fact]
		public void DeleteProjectDeletesTheChosenOne()
		{
			string first, second;
			// Two projects, so the test can show only the chosen one goes.
			int firstId = NewProject(out first), secondId = NewProject(out second);
			using (SiteClient c = site.Client())
			{
				SignInTests.SignIn(c, SignInTests.AdminName, SignInTests.AdminPassword, "Client");
				// Deletes the second project by choosing its id in cmbProjects.
				WebPage page = c.Post(c.Get("DeleteProject.aspx"), "btnDeleteProject", "cmbProjects", "" + secondId);
				AssertShows(page, "Delete_Project_Success");
				WebPage open = c.Get("OpenProject.aspx");
				// The closing quote in the expected text stops id 12 from matching a link to id
				// 123.
				Assert.Contains("Client.aspx?id=" + firstId + "\"", open.Html);
				Assert.DoesNotContain("Client.aspx?id=" + secondId + "\"", open.Html);
			}
		}

		[Fact]
		public void SingleItemOpensAKnownIdAndRefusesAnUnknownOne()
		{
			using (SiteClient c = site.Client())
			{
				int projectId;
				WebPage page = Add(c, Workspace(c, "Requirementsviewrequirements", out projectId), "txtRequirementName", "By id");
				int id = page.IdOf("By id");
				// SingleItem looks the item up by its id and opens the requirement's edit form
				// with its name filled in.
				WebPage edit = c.Post(c.Get("SingleItem.aspx"), "btnSubmit", "txtID", "" + id);
				Assert.True(edit.Has("txtRequirementName") && edit.Html.Contains("value=\"By id\""), edit.ToString());
				// An id with no item gives Operation_Fail.
				AssertShows(c.Post(c.Get("SingleItem.aspx"), "btnSubmit", "txtID", "999999"), "Operation_Fail");
			}
		}

		[Fact]
		public void LogOutEndsTheSession()
		{
			using (SiteClient c = site.Client())
			{
				int projectId;
				WebPage page = Workspace(c, "Requirementsviewrequirements", out projectId);
				// The Logout target ends the session and redirects to WebActivation.aspx.
				page = c.PostBack(page, "Logoutlogout");
				Assert.Contains("WebActivation.aspx", page.RedirectNames);
				// A later request for the workspace is redirected there too, so the session is
				// really gone.
				Assert.Contains("WebActivation.aspx", c.Get("Client.aspx").RedirectNames);
			}
		}
	}
}
