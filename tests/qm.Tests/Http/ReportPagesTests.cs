/*
 * Two test classes for reports. ReportPagesTests files four issues in a "Reports" project straight
 * into the site's database, once for the class, and drives CustomReports.aspx. Each chart request
 * is followed by ReportView.aspx, whose PNG under staging is named after the session cookie and is
 * read from disk to check its size and colours. It also checks that MessageRefresher shows a
 * staging log and keeps a Refresh header until the log ends. GraphsTest, based on DomainDb, calls
 * ReportData and the graph classes directly and checks point labels and values, report date
 * sequences, and pixel colours at computed positions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using Cylalio.Graphs;
using qm.Tests.Domain;
using qm.WebPages;
using Xunit;

namespace qm.Tests.Http
{
	/// <summary>
	/// Reports (CustomReports.aspx -> ReportView.aspx -> staging/SessionID.png) and the
	/// message refresher, on a project whose issues the domain classes file in the site's database.
	/// </summary>
	[Collection("site")]
	public class ReportPagesTests
	{
		/// <summary>
		/// Static, so the issues are filed only once: the constructor runs for every test, but it
		/// fills this only while it is still 0.
		/// </summary>
		private static int project;
		private readonly SiteFixture site;

		public ReportPagesTests(SiteFixture site)
		{
			this.site = site;
			if (project == 0)
			{
				project = FileIssues(site);
			}
		}

		/// <summary>Issues New, New, Assigned, Closed of three priorities, as EditAddIssue files them.</summary>
		private static int FileIssues(SiteFixture site)
		{
			dormetro.db.DataCmd cmd = site.OpenDb();
			Project p = new Project("Reports", "", 1);
			p.SetDataCmd(cmd);
			int id = (int)p.Save();
			Module m = new Module();
			m.SetDataCmd(cmd);
			int module = m.Get(id)[0].ModuleId;
			// Two New issues, one Assigned and one Closed, by the status values used here;
			// priority 1 + i % 3 gives 1, 2, 3, 1.
			int[] status = {2, 2, 3, 7};
			for (int i = 0; i < status.Length; i++)
			{
				Issue issue = new Issue(1, "Issue " + i, "", "d", "s", 1, 1, "c", status[i], 1 + i % 3, 1, -1,
					1, 1, id, 1, 1, "", "", 1, module, status[i]);
				issue.SetDataCmd(cmd);
				Assert.True(issue.Add(1) > 0);
			}
			cmd.Close();
			return id;
		}

		private WebPage OpenReports(SiteClient c)
		{
			SignInTests.SignIn(c, SignInTests.AdminName, SignInTests.AdminPassword, "Client");
			c.Get("Client.aspx?id=" + project);
			return c.Get("CustomReports.aspx");
		}

		/// <summary>Opens ReportView as the report's window does and gives the colours of its PNG.</summary>
		private HashSet<int> Chart(SiteClient c, WebPage report)
		{
			// The report page opens ReportView in a script window; the test fetches that page
			// directly in the same session.
			Assert.True(report.Html.Contains("window.open('ReportView.aspx'"), report.ToString());
			WebPage view = c.Get("ReportView.aspx");
			string src = Regex.Match(view.Html, "src=\"(staging/[^\"?]+)").Groups[1].Value;
			// The image's name is the session id, so each session draws to its own file.
			Assert.Equal("staging/" + c.Cookie("ASP.NET_SessionId") + ".png", src);
			Assert.Equal(200, (int)c.Get(src).Status);
			// Reads the staged file from the site's folder on disk, not over HTTP.
			using (Bitmap b = new Bitmap(Path.Combine(site.RunFolder, "site", src)))
			{
				Assert.Equal(new Size(750, 550), b.Size);
				return GraphsTest.Colors(b);
			}
		}

		[Fact]
		public void StateOfIssuesByStatusAsBarPieAndLine()
		{
			using (SiteClient c = site.Client())
			{
				WebPage page = OpenReports(c);
				// Three statuses: one bar or slice each, coloured in turn; the line is one series.
				foreach (string type in new[] {"1", "2"})
				{
					// Graph types 1 and 2 are the bar and pie charts, by the comment above; type 0
					// is the line, drawn below.
					HashSet<int> colors = Chart(c, c.Post(page, "btnSubmit", "rdoGraphType", type, "cmbHorizontal", "Status"));
					// Red, blue and green must all appear, one for each status, and yellow must
					// not, so no fourth series was drawn.
					Assert.Superset(new HashSet<int> {Color.Red.ToArgb(), Color.Blue.ToArgb(), Color.Green.ToArgb()}, colors);
					Assert.DoesNotContain(Color.Yellow.ToArgb(), colors);
				}
				HashSet<int> line = Chart(c, c.Post(page, "btnSubmit", "rdoGraphType", "0", "cmbHorizontal", "Status"));
				Assert.Contains(Color.Red.ToArgb(), line);
				// The line graph is a single series, so it uses only the first colour.
				Assert.DoesNotContain(Color.Blue.ToArgb(), line);
			}
		}

		[Fact]
		public void HistoryByWeekAndAnUnreadableStartDate()
		{
			using (SiteClient c = site.Client())
			{
				// Choosing report type 1 (history) swaps the horizontal axis choice for a date
				// range.
				WebPage page = c.PostBack(OpenReports(c), "rdoReportType", "rdoReportType", "1");
				Assert.True(page.Has("txtStartTime") && !page.Has("cmbHorizontal"), page.ToString());
				string today = DateTime.Today.ToString("yyyy-MM-dd");

				// An unreadable start date gives Invalid_Date, and no report window is opened.
				WebPage bad = c.Post(page, "btnSubmit", "txtStartTime", "someday", "txtEndTime", today);
				Assert.True(bad.Shows(Strings.Get("Invalid_Date")), bad.ToString());
				Assert.DoesNotContain("ReportView.aspx", bad.Html);

				// A weekly bar chart over the last 14 days.
				WebPage week = c.Post(page, "btnSubmit", "rdoHistoryFrequency", "1", "rdoGraphType", "1",
					"txtStartTime", DateTime.Today.AddDays(-14).ToString("yyyy-MM-dd"), "txtEndTime", today);
				// Bars only for the dates with issues: the first two weeks count none.
				HashSet<int> colors = Chart(c, week);
				// Green appears and red does not; a bar is drawn only for the dates that have
				// issues.
				Assert.Contains(Color.Green.ToArgb(), colors);
				Assert.DoesNotContain(Color.Red.ToArgb(), colors);
				// Back on the current state the pie chart is offered again, and a history pick made
				// before adds nothing to a requirements report.
				WebPage state = c.PostBack(page, "rdoReportType", "rdoReportType", "0", "lstSeverity", "1");
				// The pie chart option rdoGraphType_2 is offered again on the current-state
				// report.
				Assert.True(state.Has("rdoGraphType_2"));
				Assert.Contains("window.open('ReportView.aspx'", c.Post(state, "btnSubmit", "cmbVertical", "1").Html);
			}
		}

		[Fact]
		public async System.Threading.Tasks.Task MessageRefresherShowsAStagingLogUntilItEnds()
		{
			using (SiteClient c = site.Client())
			using (HttpClient http = new HttpClient(new HttpClientHandler {CookieContainer = c.Cookies}))
			{
				OpenReports(c);
				// A log file in the site's staging folder, which MessageRefresher reads through
				// its logfile parameter.
				string log = Path.Combine(site.RunFolder, "site/staging/run.log");
				File.WriteAllText(log, "Step 1 passed\n");
				string url = site.BaseUrl + "MessageRefresher.aspx?msgid=Test_Execution_Success&logfile=run.log";
				HttpResponseMessage r = await http.GetAsync(url);
				string html = await r.Content.ReadAsStringAsync();
				// The page shows the message followed by the log's lines, each ended by <br>.
				Assert.True(html.Contains(Strings.Get("Test_Execution_Success") + "<br>Step 1 passed<br>"), html);
				// While the log has not ended, the page asks the browser to refresh.
				Assert.True(r.Headers.Contains("Refresh"));

				// Once the log's last line is the Test_Execution_Completed text, the Refresh
				// header is no longer sent.
				File.AppendAllText(log, Strings.Get("Test_Execution_Completed") + "\n");
				Assert.False((await http.GetAsync(url)).Headers.Contains("Refresh"));
			}
		}
	}

	/// <summary>What the charts rest on: ReportData's graph types and data, the history dates, and
	/// the Graphs classes' drawing in discrete and continuous mode.</summary>
	public class GraphsTest : DomainDb
	{
		/// <summary>
		/// Collects the ARGB value of every pixel into a set, so a test can ask which colours were
		/// drawn anywhere in the image.
		/// </summary>
		public static HashSet<int> Colors(Bitmap b)
		{
			HashSet<int> colors = new HashSet<int>();
			for (int x = 0; x < b.Width; x++)
				for (int y = 0; y < b.Height; y++)
					colors.Add(b.GetPixel(x, y).ToArgb());
			return colors;
		}

		/// <summary>
		/// Lists the first series as "label=value" pairs separated by spaces; each point's X is the
		/// index that GetLabel takes.
		/// </summary>
		private static string Points(Graph g)
		{
			string s = "";
			GraphPoints gp = g.GetFirstGraphPoints();
			foreach (PointF p in gp.GetPoints())
				s += gp.GetLabel((int)p.X) + "=" + p.Y + " ";
			return s.Trim();
		}

		[Fact]
		public void GetGraphCountsPerCategoryAndOverTime()
		{
			// One issue of priority 1 and two of priority 2.
			int project = NewProject("Charts");
			int module = Item(new Module()).Get(project)[0].ModuleId;
			NewIssue("Crash", project, 1, module).Add(1);
			NewIssue("Hang", project, 2, module).Add(1);
			NewIssue("Typo", project, 2, module).Add(1);

			Type[] types = {typeof(LineGraph), typeof(BarGraph), typeof(PieChart)};
			for (int t = 0; t < 3; t++)
			{
				// ReportData graph types 0, 1 and 2 give a LineGraph, a BarGraph and a PieChart,
				// in the same order as types.
				ReportData state = new ReportData(0, t);
				state.SetObjects(3, "Priority");
				Graph g = state.GetGraph(cmd, project, 0, "");
				Assert.IsType(types[t], g);
				Assert.Equal(Graph.Mode.DISCRETE, g.DataMode);
				// Counted by priority: High has 1 issue and Medium has 2.
				Assert.Equal("High=1 Medium=2", Points(g));
			}
			// Graph type 3 gives no graph at all.
			Assert.Null(new ReportData(0, 3).GetGraph(cmd, project, 0, ""));

			ReportData history = new ReportData(1, ReportData.GRAPH_LINE);
			history.SetDateRange(DateTime.Today.AddDays(-7), DateTime.Today);
			// A weekly line of the priority 2 issues: 0 on the date a week ago and 2 today, after
			// both were added.
			Graph h = history.GetGraph(cmd, project, ReportData.TIME_WEEKLY, " PRIORITYID IN ('2') ");
			Assert.Equal(DateTime.Today.AddDays(-7).ToShortDateString() + "=0 " + DateTime.Today.ToShortDateString() + "=2", Points(h));
		}

		[Fact]
		public void ReportDatesStepByDayWeekOrMonthPastTheEnd()
		{
			ReportData r = new ReportData(1, 0);
			r.SetDateRange(new DateTime(2025, 1, 1), new DateTime(2025, 3, 10));
			// Monthly dates fall on the end date's day of the month, one month apart: the 10th of
			// January, February and March.
			Assert.Equal(new object[] {new DateTime(2025, 1, 10), new DateTime(2025, 2, 10), new DateTime(2025, 3, 10)},
				r.GetReportDates(ReportData.TIME_MONTHLY).ToArray());
			// 31 September does not exist: the month's last day stands in for it.
			r.SetDateRange(new DateTime(2025, 9, 15), new DateTime(2025, 10, 31));
			// From 15 September to 31 October, the first monthly date is 30 September.
			Assert.Equal(new DateTime(2025, 9, 30), r.GetReportDates(ReportData.TIME_MONTHLY)[0]);
			r.SetDateRange(new DateTime(2025, 1, 1), new DateTime(2025, 1, 10));
			// Weekly dates step 7 days from the start and include 15 January, past the end date of
			// the 10th.
			Assert.Equal(new object[] {new DateTime(2025, 1, 1), new DateTime(2025, 1, 8), new DateTime(2025, 1, 15)},
				r.GetReportDates(ReportData.TIME_WEEKLY).ToArray());
			// Daily dates are 1 to 10 January, both ends included: 10 dates.
			Assert.Equal(10, r.GetReportDates(ReportData.TIME_DAILY).Count);
		}

		/// <summary>
		/// Adds values as points P0, P1, and so on, to one series, then draws it in the given mode
		/// on a 750 by 550 canvas.
		/// </summary>
		private static Bitmap Draw(Graph g, Graph.Mode mode, params float[] values)
		{
			GraphPoints gp = g.GetGraphPoints();
			for (int i = 0; i < values.Length; i++)
				gp.AddPoint("P" + i, values[i]);
			g.AddGraphPoints(gp);
			g.DataMode = mode;
			Bitmap b = new Bitmap(750, 550);
			using (Graphics canvas = Graphics.FromImage(b))
				g.Draw(canvas, new Rectangle(0, 0, 750, 550));
			return b;
		}

		/// <summary>
		/// Looks for red at x in the 7 pixels from y - 3 to y + 3, which allows for the line's
		/// thickness and rounding.
		/// </summary>
		private static bool RedAround(Bitmap b, int x, int y)
		{
			for (int dy = -3; dy <= 3; dy++)
				if (b.GetPixel(x, y + dy).ToArgb() == Color.Red.ToArgb())
					return true;
			return false;
		}

		[Fact]
		public void GraphsDrawTheirPointsOnTheCalibratedAxes()
		{
			// Discrete bars at x 0 and 1 on -1..2, y 0..10: 44 pixels a unit up from 490.
			using (Bitmap bar = Draw(new BarGraph(), Graph.Mode.DISCRETE, 1, 3))
			{
				// The value 1 reaches 490 - 44 = 446, so y 470 is inside the red bar and y 430 is
				// above it.
				Assert.Equal(Color.Red.ToArgb(), bar.GetPixel(283, 470).ToArgb());
				Assert.Equal(Color.White.ToArgb(), bar.GetPixel(283, 430).ToArgb());
				// The value 3 reaches 490 - 132 = 358, so y 380 is blue and y 340 is white.
				Assert.Equal(Color.Blue.ToArgb(), bar.GetPixel(491, 380).ToArgb());
				Assert.Equal(Color.White.ToArgb(), bar.GetPixel(491, 340).ToArgb());
			}
			// A quarter from three o'clock clockwise, then the rest; centre 275,300, radius 200.
			using (Bitmap pie = Draw(new PieChart(), Graph.Mode.DISCRETE, 1, 3))
			{
				// With a total of 4, the first value 1 fills 90 degrees below and to the right of
				// the centre; the point 346,371 lies there.
				Assert.Equal(Color.Red.ToArgb(), pie.GetPixel(346, 371).ToArgb());
				Assert.Equal(Color.Blue.ToArgb(), pie.GetPixel(204, 229).ToArgb());
				// The point 80,105 is about 276 pixels from the centre, outside the radius of 200.
				Assert.Equal(Color.White.ToArgb(), pie.GetPixel(80, 105).ToArgb());
			}
			// Discrete: 2 and 6 span the axes (75,402 to 700,226); continuous keeps 0..100.
			using (Bitmap line = Draw(new LineGraph(), Graph.Mode.DISCRETE, 2, 6))
				Assert.True(RedAround(line, 387, 314));
			using (Bitmap line = Draw(new LineGraph(), Graph.Mode.CONTINUOUS, 2, 6))
				Assert.True(RedAround(line, 78, 472) && !RedAround(line, 387, 314));
		}
	}
}
