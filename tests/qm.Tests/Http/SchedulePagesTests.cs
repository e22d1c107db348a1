/*
 * Drives the execution and schedule pages of the client workspace against one project that is made
 * once for all tests in the class. The results are checked as files under the site's run folder:
 * task files named after the test in tasks/, and argument lines in log/testrunner.log. The project
 * id and the test ids are kept in static fields, because xUnit creates a new instance of the class
 * for each test. Every helper first reopens the project's client page and posts back to a tab.
 * Schedules that the tests add stay in the project, so each test uses its own run times or counts
 * the rows before and after.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace qm.Tests.Http
{
	/// <summary>
	/// Execution (Execution.aspx) and schedules (EditAddSchedule.aspx, EditAddGroupSchedule.aspx, delete) from the
	/// client workspace, through the task scheduler stand-in (tasks "test name.job" in the run
	/// folder's tasks/) and the test runner stand-in (its arguments in log/testrunner.log). One
	/// project, made once through the admin and test pages, holds tests of type 2, 3 and 1 (manual).
	/// </summary>
	[Collection("site")]
	public class SchedulePagesTests
	{
		/// <summary>
		/// The event target of the postback that opens the schedules tab.
		/// </summary>
		private const string Schedules = "Schedulesviewschedules";
		private static readonly object made = new object();
		private static int project;
		/// <summary>
		/// Maps a test name to its id. It stays null until MakeProject has finished, so it also
		/// records whether the project exists.
		/// </summary>
		private static Dictionary<string, int> tests;
		private readonly SiteFixture site;

		public SchedulePagesTests(SiteFixture site)
		{
			this.site = site;
			// The lock and the null check let only the first constructed instance build the
			// project.
			lock (made)
			{
				if (tests == null)
					MakeProject();
			}
		}

		/// <summary>
		/// The admin application creates the project, and a separate client-application session
		/// then reads the project's id and adds the three tests.
		/// </summary>
		private void MakeProject()
		{
			using (SiteClient c = site.Client())
			{
				WebPage page = c.PostBack(SignInTests.SignIn(c, SignInTests.AdminName, SignInTests.AdminPassword, "Admin"), "Projectsviewprojects");
				c.Post(c.PostBack(page, "Addactionsadd"), "btnSubmit", "txtName", "Scheduling", "txtDescription", "execution and schedules", "lstUsers", "1");
			}
			using (SiteClient c = site.Client())
			{
				WebPage page = SignIn(c);
				// For a link such as Client.aspx?id=7" ...>Scheduling<, the captured group gives
				// 7.
				project = int.Parse(Regex.Match(page.Html, "Client\\.aspx\\?id=(\\d+)\"[^>]*>Scheduling<").Groups[1].Value);
				Dictionary<string, int> ids = new Dictionary<string, int>();
				// Each entry is "name:type"; for example, "Sched A:2" gives the name "Sched A" and
				// the cmbType value "2".
				foreach (string test in new[] { "Sched A:2", "Sched B:3", "Sched M:1" })
				{
					string name = test.Split(':')[0];
					page = c.PostBack(Tab(c, "Testsviewtests"), "Addactionsadd");
					c.Post(page, "btnSubmit", "txtName", name, "cmbType", test.Split(':')[1], "txtDesc", "For " + name);
					// The id is read from the reloaded tests tab, in the row whose name cell
					// matches. IdOf returns -1 if no row matches.
					ids[name] = Tab(c, "Testsviewtests").IdOf(name);
				}
				// Assigned only after all three tests have been added, so an exception partway
				// through leaves tests null and the next constructor runs MakeProject again.
				tests = ids;
			}
		}

		private static WebPage SignIn(SiteClient c)
		{
			return SignInTests.SignIn(c, SignInTests.AdminName, SignInTests.AdminPassword, "Client");
		}

		private static WebPage Tab(SiteClient c, string tab)
		{
			// Always reloads the project's client page first, so the postback works from a fresh
			// form whatever page the client is on.
			return c.PostBack(c.Get("Client.aspx?id=" + project), tab);
		}

		private static WebPage Execution(SiteClient c, string test)
		{
			// The row is selected first (the S button of the row keyed 2-id), and the execute
			// postback then works on that selection.
			return c.PostBack(c.ClickRow(Tab(c, "Testsviewtests"), "S", 2, tests[test]), "Executeactionsexecute");
		}

		private static WebPage AddSchedule(SiteClient c, string test, string runTime)
		{
			WebPage page = c.PostBack(Tab(c, Schedules), "Addactionsadd");
			return c.Post(page, "btnSubmit", "lstTest", tests[test].ToString(), "txtRunTime", runTime, "txtUsername", "tester");
		}

		private string Task(string test)
		{
			// For example, "Sched A" maps to tasks/Sched A.job in the run folder.
			return Path.Combine(site.RunFolder, "tasks", test + ".job");
		}

		private void AssertTrigger(string test, int year, int month, int day, int hour, int minute)
		{
			// The numbers are not zero-padded, so a run time of 09:05 on 2031-02-20 appears as
			// BeginMonth="2", StartHour="9" and StartMinute="5".
			Assert.Contains(string.Format("<Trigger Type=\"TIME_TRIGGER_ONCE\" BeginYear=\"{0}\" BeginMonth=\"{1}\" BeginDay=\"{2}\" StartHour=\"{3}\" StartMinute=\"{4}\"",
				year, month, day, hour, minute), File.ReadAllText(Task(test)));
		}

		private void AssertRunnerLogged(string line)
		{
			string log = Path.Combine(site.RunFolder, "log/testrunner.log");
			// Polls up to 100 times at 100 ms intervals, because the line may be written after the
			// page has answered. The trailing newline stops "… 1 RIG1" from matching a longer line
			// such as "… 1 RIG10".
			for (int i = 0; i < 100 && !(File.Exists(log) && File.ReadAllText(log).Contains(line + "\n")); i++)
				Thread.Sleep(100);
			// Repeated after the loop so that a timeout fails with the log's contents.
			Assert.Contains(line + "\n", File.ReadAllText(log));
		}

		[Fact]
		public void ExecuteStartsTheRunnerForEachAutomatedTest()
		{
			using (SiteClient c = site.Client())
			{
				SignIn(c);
				// Type 2 asks for the machine; type 3 runs on the web server's (Environment.MachineName).
				WebPage page = Execution(c, "Sched A");
				Assert.True(page.Has("txtMachineName"), page.ToString());
				Assert.True(c.Post(page, "btnSubmit", "txtUsername", "tester", "txtMachineName", "RIG1").Shows(Strings.Get("Test_Execution_Success")));
				page = Execution(c, "Sched B");
				Assert.False(page.Has("txtMachineName"), page.ToString());
				Assert.True(c.Post(page, "btnSubmit").Shows(Strings.Get("Test_Execution_Success")));
			}
			// With test id 5 and project 3, for example, the expected line is "5 default 3 1
			// RIG1".
			AssertRunnerLogged(tests["Sched A"] + " default " + project + " 1 RIG1");
			AssertRunnerLogged(tests["Sched B"] + " default " + project + " 1 " + Environment.MachineName);
		}

		[Fact]
		public void AManualTestIsNotExecuted()
		{
			using (SiteClient c = site.Client())
			{
				SignIn(c);
				WebPage page = Execution(c, "Sched M");
				Assert.True(page.Shows(Strings.Get("Manual_Test_No_Execution")), page.ToString());
				Assert.False(page.Has("btnSubmit"));
				// A form opened for an automated test runs nothing once the manual one is selected.
				page = Execution(c, "Sched B");
				c.ClickRow(Tab(c, "Testsviewtests"), "S", 2, tests["Sched M"]);
				// The form opened for Sched B is posted after Sched M was selected, so the page's
				// message depends on the current selection and not on the form.
				Assert.True(c.Post(page, "btnSubmit").Shows(Strings.Get("Manual_Test_No_Execution")), page.ToString());
			}
			Assert.False(File.Exists(Task("Sched M")));
		}

		[Fact]
		public void SchedulesStoreTheirTasksAnEditMovesTheTriggerADeleteRemovesTheTask()
		{
			using (SiteClient c = site.Client())
			{
				SignIn(c);
				// Run times that no other test uses, so IdOf can find exactly these rows among the
				// schedules the tests leave behind.
				Assert.True(AddSchedule(c, "Sched A", "2031-01-15 10:30:00").Shows(Strings.Get("Add_Schedule_Success")));
				Assert.True(AddSchedule(c, "Sched B", "2031-02-20 09:05:00").Shows(Strings.Get("Add_Schedule_Success")));
				AssertTrigger("Sched A", 2031, 1, 15, 10, 30);
				AssertTrigger("Sched B", 2031, 2, 20, 9, 5);

				WebPage list = Tab(c, Schedules);
				// Schedule rows carry the key 4-id; the row is found by its run-time text.
				WebPage edit = c.ClickRow(list, "E", 4, list.IdOf("2031-01-15 10:30:00"));
				Assert.True(c.Post(edit, "btnSubmit", "txtRunTime", "2031-01-16 11:45:00").Shows(Strings.Get("Edit_Schedule_Success")));
				AssertTrigger("Sched A", 2031, 1, 16, 11, 45);
				Assert.Contains("<td>2031-01-16 11:45:00</td>", Tab(c, Schedules).Html);

				list = Tab(c, Schedules);
				WebPage delete = c.ClickRow(list, "D", 4, list.IdOf("2031-02-20 09:05:00"));
				// The delete page asks for confirmation, and btnYes confirms it.
				Assert.True(c.Post(delete, "btnYes").Shows(Strings.Get("Delete_Item_Success")));
				Assert.False(File.Exists(Task("Sched B")));
				Assert.DoesNotContain("2031-02-20 09:05:00", Tab(c, Schedules).Html);

				// An edit to another test takes the trigger along; the old test's task goes.
				list = Tab(c, Schedules);
				edit = c.ClickRow(list, "E", 4, list.IdOf("2031-01-16 11:45:00"));
				Assert.True(c.Post(edit, "btnSubmit", "lstTest", tests["Sched B"].ToString()).Shows(Strings.Get("Edit_Schedule_Success")));
				Assert.False(File.Exists(Task("Sched A")));
				AssertTrigger("Sched B", 2031, 1, 16, 11, 45);
			}
		}

		[Fact]
		public void TheGroupSchedulePageAddsAndEditsTheSameWay()
		{
			using (SiteClient c = site.Client())
			{
				SignIn(c);
				// The schedules tab is opened first; the group page is then fetched by URL, with
				// m=a for this add and m=e for the later edit.
				Tab(c, Schedules);
				WebPage page = c.Post(c.Get("EditAddGroupSchedule.aspx?m=a"), "btnSubmit", "lstTest", tests["Sched B"].ToString(), "txtRunTime", "2031-04-01 07:15:00");
				Assert.True(page.Shows(Strings.Get("Add_Schedule_Success")), page.ToString());
				AssertTrigger("Sched B", 2031, 4, 1, 7, 15);

				WebPage list = Tab(c, Schedules);
				// The click selects the schedule, and its result is not used; the edit fetched
				// next works on that selection.
				c.ClickRow(list, "E", 4, list.IdOf("2031-04-01 07:15:00"));
				page = c.Post(c.Get("EditAddGroupSchedule.aspx?m=e"), "btnSubmit", "txtRunTime", "2031-04-02 08:05:00");
				Assert.True(page.Shows(Strings.Get("Edit_Schedule_Success")), page.ToString());
				AssertTrigger("Sched B", 2031, 4, 2, 8, 5);
			}
		}

		[Fact]
		public void ARunTimeThatDoesNotParseIsRefused()
		{
			string runTime = "tomorrow at ten";
			using (SiteClient c = site.Client())
			{
				SignIn(c);
				// Schedule rows are counted through their delete buttons (".D.4-"), because rows
				// left by other tests make the absolute number unknown.
				int rows = Regex.Matches(Tab(c, Schedules).Html, "\\.D\\.4-").Count;
				Assert.True(AddSchedule(c, "Sched A", runTime).Shows(Strings.Get("Invalid_Date_Time")));
				Assert.Equal(rows, Regex.Matches(Tab(c, Schedules).Html, "\\.D\\.4-").Count);
			}
		}

		[Fact]
		public void AnAddWithoutATestOrOfTheSameTestAndTimeAgainIsRefused()
		{
			using (SiteClient c = site.Client())
			{
				SignIn(c);
				WebPage page = c.PostBack(Tab(c, Schedules), "Addactionsadd");
				// lstTest is not given, so the page's default selection is posted, and the site
				// answers with No_Test_Selected.
				Assert.True(c.Post(page, "btnSubmit", "txtRunTime", "2031-03-01 06:00:00").Shows(Strings.Get("No_Test_Selected")));
				Assert.True(AddSchedule(c, "Sched A", "2031-03-01 06:00:00").Shows(Strings.Get("Add_Schedule_Success")));
				// The same test at the same run time a second time is rejected.
				Assert.True(AddSchedule(c, "Sched A", "2031-03-01 06:00:00").Shows(Strings.Get("Add_Schedule_Failure")));
			}
		}
	}
}
