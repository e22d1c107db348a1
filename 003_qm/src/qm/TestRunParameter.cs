using System;

namespace qm
{ 
	/// <summary>
	/// Class declaration
	/// </summary>
	public class TestRunParameter
	{
		/// <summary>
		/// Constructor with parameters
		/// </summary>
		/// <param name="dat"></param>
		/// <param name="ver"></param>
		/// <param name="res"></param>
		/// <param name="summ"></param>
		/// <param name="t"></param>
		public TestRunParameter(string dat, string ver, int res, string summ, int t)
		{
			// Plain holder for one test run. Date and version are kept as unparsed text, and
			// result and type are numeric codes interpreted by callers, with no checks here.
			date = dat;
			version = ver;
			result = res;
			summary = summ;
			type = t;
		}

		/// <summary>
		/// Gets the Date
		/// </summary>
		public string Date
		{
			get
			{
				return date;
			}
			set
			{
				date = value;
			}
		}

		/// <summary>
		/// Gets the Version
		/// </summary>
		public string Version
		{
			get
			{
				return version;
			}
			set
			{
				version = value;
			}
		}

		/// <summary>
		/// Gets the Result
		/// </summary>
		public int Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}

		/// <summary>
		/// Gets the Summary
		/// </summary>
		public string Summary
		{
			get
			{
				return summary;
			}
			set
			{
				summary = value;
			}
		}
		/// <summary>
		/// Gets the Type
		/// </summary>
		public int Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		private string date;
		private string version;
		private int result;
		private string summary;
		private int type;
	}
}
