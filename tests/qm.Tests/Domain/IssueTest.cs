/*
 * Checks the issue domain class against the database that DomainDb prepares. Every test works in a
 * new project and its first module, and adds issues through NewIssue. Add and Update are each
 * checked by the number of ISSUELOG rows. An identical second issue is refused with -1. The
 * history and category reports fill two ArrayLists that the caller passes in, holding one count
 * per date or per category name. A test-issue link is read from whichever side is given, with -1
 * standing for the other side.
 */
using System;
using System.Collections;
using dormetro;
using Xunit;

namespace qm.Tests.Domain
{
	/// <summary>
	/// Issues: Add and Update each write an ISSUELOG row, the history report counts
	/// the project's issues logged by each date, the state report counts them per category, and
	/// a linked test and issue find each other.
	/// </summary>
	public class IssueTest : DomainDb
	{
		private readonly int project;
		private readonly int module;

		/// <summary>
		/// xUnit makes a new instance for every test, so every test gets its own project;
		/// Get(project)[0] is the module that creating the project added.
		/// </summary>
		public IssueTest()
		{
			project = NewProject("Issues");
			module = Item(new Module()).Get(project)[0].ModuleId;
		}

		[Fact]
		public void AddLogsTheNewIssue()
		{
			int id = NewIssue("Crash", project, 1, module).Add(1);
			Assert.True(id > 0);
			Assert.Single(Item(new IssueLog()).Get(id));
			// Adding the same issue a second time returns -1 instead of an id.
			Assert.Equal(-1, NewIssue("Crash", project, 1, module).Add(1));
		}

		[Fact]
		public void UpdateChangesTheIssueAndLogsIt()
		{
			int id = NewIssue("Crash", project, 1, module).Add(1);
			// The long cast picks the lookup by issue id; the int overload lists a project's
			// issues.
			Issue issue = Item(new Issue()).Get((long)id);
			// As EditAddIssue calls it: reporter, assignee, status and project from the stored issue.
			Assert.True(issue.Update(2, "Crash on start", "", "New text", "Steps", issue.Reporter, issue.AssignedTo, "Config",
				issue.StatusId, 3, 2, -1, 1, 1, issue.Proj, 1, -1, "", "", 1, module, issue.StatusId, 1));

			Issue stored = Item(new Issue()).Get((long)id);
			// Joining the fields makes one assertion that shows every mismatch: the new name and
			// text, priority 3, severity 2 and type 2, in the same project.
			Assert.Equal("Crash on start|New text|3|2|2|" + project,
				stored.CustomizedName + "|" + stored.IssueDesc + "|" + stored.Priority + "|" + stored.Severity + "|" + stored.IssueType + "|" + stored.Proj);
			// One log row comes from Add and one from Update.
			Assert.Equal(2, Item(new IssueLog()).Get(id).Length);
		}

		[Fact]
		public void HistoryCountsTheIssuesLoggedByEachDate()
		{
			int id = NewIssue("Crash", project, 1, module).Add(1);
			NewIssue("Hang", project, 3, module).Add(1);
			// The update writes another log row, yet the history below still counts 2, so the
			// history counts issues rather than log rows.
			Item(new Issue()).Get((long)id).Update(1, "Crash", "", "d", "s", 1, 1, "c", 2, 1, 1, -1, 1, 1, project, 1, -1, "", "", 1, module, 2, 1);
			// An issue in another project must not be counted.
			NewIssue("Elsewhere", NewProject("Other"), 1, module).Add(1);

			ArrayList dates = new ArrayList(new object[] {DateTime.Today.AddDays(-1), DateTime.Today});
			ArrayList counts = new ArrayList();
			Item(new Issue()).GetHistory(project, "", dates, counts);
			// Nothing was logged by yesterday, and both issues of this project were logged by
			// today.
			Assert.Equal(new object[] {0, 2}, counts.ToArray());

			counts.Clear();
			// The filter is a SQL fragment; only Hang, added with 3 where Crash has 1, passes it.
			Item(new Issue()).GetHistory(project, " PRIORITYID IN ('3') ", dates, counts);
			Assert.Equal(new object[] {0, 1}, counts.ToArray());
		}

		[Fact]
		public void IssuesAreCountedPerModule()
		{
			NewIssue("Crash", project, 1, module).Add(1);
			NewIssue("Hang", project, 2, module).Add(1);

			ArrayList names = new ArrayList();
			ArrayList counts = new ArrayList();
			Item(new Issue()).GetCategoryCount(project, "", "Modules", names, counts);
			Assert.Equal(new object[] {"Unspecified"}, names.ToArray());
			// The counts come back as long, so the expected array holds 2L and not 2.
			Assert.Equal(new object[] {2L}, counts.ToArray());
		}

		[Fact]
		public void LinkedTestAndIssueFindEachOther()
		{
			int issue = NewIssue("Crash", project, 1, module).Add(1);
			int test = Item(new Test(1, 1, "Start up", 2, 1, "", "", "", "", "", 0, -1, project)).Add();
			// As LinkItems links them, from either side.
			Assert.True(Item(new TestIssue(issue, test)).Add() > 0);
			Assert.Equal(-1, Item(new TestIssue(issue, test)).Add());

			// When the issue is given, Get returns Test[]; when the test is given, it returns
			// Issue[]. The casts are needed for both.
			Assert.Equal("Start up", ((Test[])Item(new TestIssue(issue, -1)).Get())[0].CustomizedName);
			Issue[] issues = (Issue[])Item(new TestIssue(-1, test)).Get();
			Assert.Equal(issue, Assert.Single(issues).IssueId);
		}
	}
}
