using System;

namespace qm
{
	/// <summary>
	/// Summary description for TestStepRunParameter.
	/// </summary>
	public class TestStepRunParameter
	{
		/// <summary>
		/// constructor with parameters
		/// </summary>
		/// <param name="res"></param>
		/// <param name="summ"></param>
		/// <param name="t"></param>
		public TestStepRunParameter(int res, string summ, int t)
		{
			// Holds one step's result code, summary text and type code. No value is checked or
			// converted.
			result = res;
			summary = summ;
			type = t;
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

		private int result;
		private string summary;
		private int type;
	}
}
