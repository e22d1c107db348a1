using System.Collections;
using Xunit;

namespace qm.Tests.Domain
{
	/// <summary>
	/// Test runs: a run is stored with its step runs, and a failing run or step files an
	/// issue only while the OPTIONS AUTOISSUECREATION option is on.
	/// </summary>
	public class TestRunTest : DomainDb
	{
		private readonly int project;
		private readonly int test;
		private readonly int step;

		public TestRunTest()
		{
			project = NewProject("Runs");
			test = Item(new Test(1, 1, "Login works", 2, 1, "", "", "Signs in", "", "", 0, -1, project)).Add();
			step = Item(new TestStep(test, "Open the page", "open", "", "page shows")).Add();
		}

		private int Run(int result, int stepResult)
		{
			TestStepRun[] steps = new TestStepRun[] {new TestStepRun(0, step, stepResult, "Step said so")};
			return Item(new TestRun(test, 1, 1700000000, result, "Run said so", "1.0", null, steps)).Add(project);
		}

		private void AutoIssueCreation(int on)
		{
			// As Options.aspx does it: read the row, change the flag, write it back.
			Option option = Item(new Option()).Get();
			option.AutoIssueCreation = on;
			Assert.True(option.Update());
		}

		[Fact]
		public void RunIsStoredWithItsStepRuns()
		{
			int run = Run(2, 2);
			Assert.True(run > 0);
			TestRun[] runs = Item(new TestRun()).Get((long)test);
			Assert.Single(runs);
			Assert.Equal(run + " 2 Run said so", runs[0].TestRunId + " " + runs[0].TestResult + " " + runs[0].Summary);

			TestStepRun[] stepRuns = Item(new TestStepRun()).Get((long)run);
			Assert.Single(stepRuns);
			Assert.Equal(run + " " + step + " 2", stepRuns[0].TestRunId + " " + stepRuns[0].TestStepId + " " + stepRuns[0].Result);
		}

		[Fact]
		public void StepRunAddedAlone()
		{
			int run = Run(2, 2);
			// As EditAddRun adds a step run to a stored run, then edits it.
			int id = Item(new TestStepRun(run, step, 0, "Broke")).Add();
			Assert.True(id > 0);
			Assert.True(Item(new TestStepRun()).GetFromKey(id).Update(run, step, 1, "Mended"));
			Assert.Equal("Mended", Item(new TestStepRun()).GetFromKey(id).Summary);
		}

		[Fact]
		public void FailuresFileIssuesWhenTheOptionIsOn()
		{
			AutoIssueCreation(1);
			Run(0, 0);

			ArrayList names = new ArrayList();
			foreach (Issue issue in Item(new Issue()).Get(project))
				names.Add(issue.CustomizedName);
			Assert.Equal(new object[] {"Login works", "Open the page"}, names.ToArray());
		}

		[Fact]
		public void FailuresFileNoIssueWhenTheOptionIsOff()
		{
			AutoIssueCreation(0);
			Run(0, 0);
			Assert.Empty(Item(new Issue()).Get(project));
		}
	}
}
