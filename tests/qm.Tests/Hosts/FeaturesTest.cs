using System;
using Licensing;
using Xunit;

namespace qm.Tests.Hosts
{
	/// <summary>
	/// The licence checks of Licensing.Features over the engine's stand-in refuse, whatever key
	/// was saved.
	/// </summary>
	public class FeaturesTest
	{
		[Fact]
		public void NoLicenceValidatesAndTheTrialIsOver()
		{
			Features features = new Features();
			features.SetProduct(0xF0000);
			features.Save("ANY-PURCHASE-KEY");
			features.WriteLicense("ANY-LICENCE-KEY", "ANY-PURCHASE-KEY");
			features.Load();
			Assert.NotEqual(0, features.ValidateLicense(983040u, "1.0.0.0"));
			Assert.Equal(0, features.GetTrialDaysLeft(983040u));
			features.Dispose();
		}
	}
}
