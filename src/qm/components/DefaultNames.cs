using System;

namespace qm.components
{
	/// <summary>
	/// Names of the default catalogue entries that the code relies on.
	/// </summary>
	public class DefaultNames
	{
		/// <summary>
		/// The test types of the seed data (TESTTYPE.TESTTYPEID).
		/// </summary>
		public enum TestTypeEnum
		{
			Manual = 1,
			Rft = 2,
			ManualTest = 3,
			Robot = 4
		}
	}
}
