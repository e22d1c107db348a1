using System;
using dormetro.db;

namespace qm.WebPages
{
	/// <summary>
	/// Builds a chart of issue, requirement or test counts, either per category or as a history
	/// over a series of dates.
	/// </summary>
	public class ReportData
	{
		public const int GRAPH_LINE = 0;
		public const int GRAPH_BAR = 1;
		public const int GRAPH_PIE = 2;

		public const int TIME_DAILY = 0;
		public const int TIME_WEEKLY = 1;
		public const int TIME_MONTHLY = 2;

		protected int type;
		protected int graphType;
		protected int projectId;
		protected int objectType;
		protected string category;
		protected DateTime startDate;
		protected DateTime endDate;

		public ReportData(int nType, int nGraphType)
		{
			this.type = nType;
			this.graphType = nGraphType;
		}

		public void SetObjects(int nObjectType, string sCategory)
		{
			objectType = nObjectType;
			category = sCategory;
		}

		public void SetDateRange(DateTime dtStartDate, DateTime dtEndDate)
		{
			startDate = dtStartDate;
			endDate = dtEndDate;
		}

		/// <summary>
		/// Returns null for an unknown graph type. Category counts are used when type is
		/// TIME_DAILY; TIME_WEEKLY instead plots issue history, whatever the object type.
		/// </summary>
		public Cylalio.Graphs.Graph GetGraph(DataCmd dataCmd, 
			int projectId, 
			int frequency, 
			string sCondition)
		{
			Cylalio.Graphs.Graph graph = null;
			// This control represents the graph that is going to be rendered. The graph may be a pie chart or a bar graph or a line graph
			if (graphType == GRAPH_LINE)
			{
				graph = (new Cylalio.Graphs.LineGraph());
			}
			else if (graphType == GRAPH_BAR)
			{
				graph = (new Cylalio.Graphs.BarGraph());
			}
			else if (graphType == GRAPH_PIE)
			{
				graph = (new Cylalio.Graphs.PieChart());
			}
			else
			{
				return null;
			}

			System.Collections.ArrayList categories = new System.Collections.ArrayList();
			System.Collections.ArrayList values = new System.Collections.ArrayList();

			Cylalio.Graphs.GraphPoints gps  = graph.GetGraphPoints();
			
			if (type == TIME_DAILY) 
			{
				// Object types 3, 1 and 2 select issues, requirements and tests; any other value
				// leaves the lists empty and gives an empty graph.
				if (objectType == 3) 
				{
					Issue iss = new Issue();
					iss.SetDataCmd(dataCmd);
					iss.GetCategoryCount(projectId, sCondition, category, categories, values); 
				}
				else if (objectType == 1)
				{
					Requirement req = new Requirement();
					req.SetDataCmd(dataCmd);
					req.GetCategoryCount(projectId, sCondition, category, categories, values); 
				}
				else if (objectType == 2)
				{
					Test test = new Test();
					test.SetDataCmd(dataCmd);
					test.GetCategoryCount(projectId, sCondition, category, categories, values); 
				}

				for (int i=0; i<categories.Count; i++)
				{
					// Category counts arrive boxed as long and must be unboxed as long before they
					// widen to float, or the unboxing throws.
					gps.AddPoint((string) categories[i], (long) values[i]);
				}
			}
			else if (type == TIME_WEEKLY)
			{
				Issue iss = new Issue();
				iss.SetDataCmd(dataCmd);
				System.Collections.ArrayList dates = GetReportDates(frequency);
				// Values are expected to hold one boxed int per date, in date order.
				iss.GetHistory(projectId, sCondition, dates, values);

				for (int i=0; i<dates.Count; i++)
				{
					DateTime dt = (DateTime) dates[i];
					// History counts are boxed ints here, unlike the longs above, so each unbox
					// must match its source type.
					gps.AddPoint(dt.ToShortDateString(), (int) values[i]);
				}
			}
			graph.AddGraphPoints(gps);
			graph.DataMode=Cylalio.Graphs.Graph.Mode.DISCRETE;
			return graph;
		}

		/// <summary>
		/// Returns the start date plus each step up to the first date at or past the end, so the
		/// end is always covered; with start 1 Jan, end 10 Jan and weekly steps you get 1, 8 and 15
		/// Jan.
		/// </summary>
		public System.Collections.ArrayList GetReportDates(int frequency)
		{
			System.Collections.ArrayList dates = new System.Collections.ArrayList();

			DateTime sd;
			if (frequency == TIME_MONTHLY)
			{
				// Monthly dates are pinned to the end date's day and time so every month lines up
				// with it; when that day does not exist in the start month, its last day is used.
				sd = new DateTime(startDate.Year, startDate.Month, Math.Min(endDate.Day,
					DateTime.DaysInMonth(startDate.Year, startDate.Month)), endDate.Hour, 
					endDate.Minute, endDate.Second);
			}
			else
			{
				sd = startDate;
			}
			dates.Add(sd);
			DateTime ed;
			// If start is not before end, only the start date is returned.
			while (sd < endDate)
			{
				// An unknown frequency leaves ed at DateTime.MinValue, so sd goes backwards and
				// the loop never ends.
				ed = new DateTime();

				if (frequency == TIME_DAILY) 
				{
					ed = sd.AddDays(1);
				}
				else if (frequency == TIME_WEEKLY)
				{
					ed = sd.AddDays(7);
				}
				else if (frequency == TIME_MONTHLY)
				{
					ed = sd.AddMonths(1);
				}
				dates.Add(ed);
				sd = ed;
			}
			return dates;
		}
	}
}
