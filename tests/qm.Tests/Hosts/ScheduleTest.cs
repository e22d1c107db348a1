/*
 * Drives Test.Schedule, Execute and Unschedule against a task folder and a runner log in the run
 * folder, which the constructor sets through environment variables before each test. Schedule
 * writes an XML .job file named after the test. The tests read back its runner path, its
 * parameters, its comment and its single trigger, and check that the password is absent. Execute
 * starts the runner and returns at once, so the test polls the log for the line of arguments.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml;
using qm.Tests.Data;
using Xunit;

namespace qm.Tests.Hosts
{
	/// <summary>
	/// Test.Schedule/Execute/Unschedule through the task scheduler stand-in: the task
	/// folder (QM_TASK_FOLDER) and the runner's log (QM_RUNNER_LOG) are in the run folder, and the
	/// registry's TestRunner points, the Windows way, at stubs/testrunner.
	/// </summary>
	public class ScheduleTest
	{
		private readonly string tasks = Path.Combine(DataSite.RunFolder, "tasks");
		private readonly string log = Path.Combine(DataSite.RunFolder, "log/testrunner.log");
		/// <summary>
		/// Written with backslashes because the job file is expected to hold exactly this string as
		/// ApplicationName.
		/// </summary>
		private readonly string runner = Path.Combine(DataSite.Root, "stubs/testrunner").Replace('/', '\\');

		public ScheduleTest()
		{
			DataSite.Ready();
			Environment.SetEnvironmentVariable("QM_TASK_FOLDER", tasks);
			Environment.SetEnvironmentVariable("QM_RUNNER_LOG", log);
			qm.config.RegistryAccess.SetValue("TestRunner", runner);
		}

		private static Test NewTest(int type, int id, string name)
		{
			// The last argument, 7, is the project; it is the third value in the job's parameters.
			Test test = new Test(type, 1, name, 1, 1, "script", "", "A test", "", "", 0, -1, 7);
			// The id is set by hand because the test is never stored; it is the first value of the
			// parameters.
			test.TestId = id;
			return test;
		}

		[Fact]
		public void ScheduleStoresTheTaskWithItsTriggerAndUnscheduleDeletesIt()
		{
			Test test = NewTest(2, 42, "Scheduled test");
			Assert.True(test.Schedule(3, "Default", "user", "secret", "host", new DateTime(2031, 3, 4, 5, 6, 0), false));
			// A second time re-uses the task with the new time only.
			Assert.True(test.Schedule(3, "Default", "user", "secret", "host", new DateTime(2031, 3, 5, 7, 8, 0), false));

			string file = Path.Combine(tasks, "Scheduled test.job");
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			XmlElement task = doc.DocumentElement;
			Assert.Equal(runner, task["ApplicationName"].InnerText);
			// The values are the test id, "Default", project 7, the first Schedule argument 3 and
			// the host; user and password are left out.
			Assert.Equal("42 Default 7 3 host", task["Parameters"].InnerText);
			Assert.Equal("A test", task["Comment"].InnerText);
			Assert.DoesNotContain("secret", doc.OuterXml);
			XmlNodeList triggers = task.GetElementsByTagName("Trigger");
			// After two Schedule calls there is still one trigger, and it carries the second time,
			// 2031-3-5 7:08.
			Assert.Equal(1, triggers.Count);
			XmlElement trigger = (XmlElement)triggers[0];
			Assert.Equal("TIME_TRIGGER_ONCE", trigger.GetAttribute("Type"));
			Assert.Equal("2031 3 5 7 8", trigger.GetAttribute("BeginYear") + " " + trigger.GetAttribute("BeginMonth") + " "
				+ trigger.GetAttribute("BeginDay") + " " + trigger.GetAttribute("StartHour") + " " + trigger.GetAttribute("StartMinute"));

			test.Unschedule();
			Assert.False(File.Exists(file));
		}

		[Fact]
		public void AManualTestIsNotScheduled()
		{
			// Type 1 is refused with false, and no job file is written.
			Assert.False(NewTest(1, 44, "Manual test").Schedule(3, "Default", "user", "secret", "host", DateTime.Now, false));
			Assert.False(File.Exists(Path.Combine(tasks, "Manual test.job")));
		}

		[Fact]
		public void ExecuteStartsTheTestRunnerWithTheTestsArguments()
		{
			Assert.True(NewTest(3, 43, "Executed test").Execute(5, "Default", "user", "secret", "host"));
			// Polls up to 100 times at 100 ms, about ten seconds, then lets the assertion below
			// report a missing line.
			for (int i = 0; i < 100 && !(File.Exists(log) && File.ReadAllText(log).Contains("43 Default 7 5 host\n")); i++)
				Thread.Sleep(100);
			Assert.Contains("43 Default 7 5 host\n", File.ReadAllText(log));
		}
	}
}
