/*
 * Checks the pages a visitor reaches before signing in, each test driving its own SiteClient,
 * which records the redirects it follows and posts forms back the way a browser does. The intro
 * page's startup cookie decides whether the intro is shown or skipped. Login sends the visitor on
 * to WebActivation.aspx, and the activation and trial-registration forms reject every key or
 * request. Page messages are matched against the texts from Strings.Get, so the assertions follow
 * those texts if they change.
 */
using Xunit;

namespace qm.Tests.Http
{
	/// <summary>The pages anyone reaches, with the licensing stand-in refusing.</summary>
	[Collection("site")]
	public class BeforeSignInTests
	{
		/// <summary>
		/// Supplied by xUnit through the "site" collection and shared with the other test classes
		/// in that collection.
		/// </summary>
		private readonly SiteFixture site;

		public BeforeSignInTests(SiteFixture site)
		{
			this.site = site;
		}

		[Fact]
		public void IntroContinueGoesToLoginAndRemembersTheBox()
		{
			// A new client starts with an empty cookie container, so a DemoOnStartup cookie set by
			// another test cannot reach this one.
			using (SiteClient c = site.Client())
			{
				WebPage intro = c.Get("Intro.aspx");
				Assert.Equal("Intro.aspx", intro.Name);
				Assert.True(intro.Has("btnContinue"), intro.ToString());

				// The box is not named here, so it is posted as the page rendered it; the null
				// cookie shows that it was not set.
				WebPage next = c.Post(intro, "btnContinue");
				// Only the first redirect is checked, because Login.aspx itself redirects further.
				Assert.Equal("Login.aspx", next.RedirectNames[0]);
				Assert.Null(c.Cookie("DemoOnStartup"));

				// A fresh Get supplies a new form to post; ticking the box is what makes the site
				// store the cookie with the value "0".
				next = c.Post(c.Get("Intro.aspx"), "btnContinue", "chkShowOnStartup", "on");
				Assert.Equal("Login.aspx", next.RedirectNames[0]);
				Assert.Equal("0", c.Cookie("DemoOnStartup"));
			}
		}

		[Fact]
		public void IntroIsSkippedWithTheCookieButNotFromTheMenu()
		{
			using (SiteClient c = site.Client())
			{
				// The cookie goes straight into the container for the base address, so the first
				// request already carries it.
				c.Cookies.Add(new System.Uri(site.BaseUrl), new System.Net.Cookie("DemoOnStartup", "0"));
				// With show=1 the intro is still displayed despite the cookie, but without the
				// continue button.
				WebPage shown = c.Get("Intro.aspx?show=1");
				Assert.Equal("Intro.aspx", shown.Name);
				Assert.False(shown.Has("btnContinue"));
				WebPage skipped = c.Get("Intro.aspx");
				// Contains rather than equality, since the redirect chain goes past Login.aspx.
				Assert.True(skipped.RedirectNames.Contains("Login.aspx"), skipped.ToString());
			}
		}

		[Fact]
		public void LoginIsSentToActivationByTheRefusingLicence()
		{
			using (SiteClient c = site.Client())
			{
				WebPage page = c.Get("Login.aspx");
				Assert.Equal(new[] { "WebActivation.aspx" }, page.RedirectNames.ToArray());
				// The Trial_Expired text is a format string, filled here with 0 as its single
				// argument.
				Assert.True(page.Shows(string.Format(Strings.Get("Trial_Expired"), 0)), page.ToString());
				// The trial is over, so "activate later" is not offered.
				Assert.True(page.Has("btnActivateNow"));
				Assert.False(page.Has("btnActivateLater"));
			}
		}

		[Fact]
		public void ActivationRefusesAPurchaseKey()
		{
			using (SiteClient c = site.Client())
			{
				WebPage page = c.Post(c.Get("WebActivation.aspx"), "btnActivateNow", "txtPurchaseKey", "PK-1234-5678-90");
				Assert.Equal("WebActivation.aspx", page.Name);
				// No redirects means the form posted back to the same page, which shows the error.
				Assert.Empty(page.Redirects);
				Assert.True(page.Shows(Strings.Get("Activation_Invalid_Purchase_Key")), page.ToString());
			}
		}

		[Fact]
		public void ActivationRefusesATrialExtensionKey()
		{
			using (SiteClient c = site.Client())
			{
				// The dashed key above draws the purchase-key message, while this twenty-character
				// key draws the trial-extension message.
				WebPage page = c.Post(c.Get("WebActivation.aspx"), "btnActivateNow", "txtPurchaseKey", "ABCDEFGHIJ0123456789");
				Assert.Equal("WebActivation.aspx", page.Name);
				Assert.Empty(page.Redirects);
				Assert.True(page.Shows(Strings.Get("Trial_Extension_Approval_Not_Found")), page.ToString());
			}
		}

		[Fact]
		public void TrialRegistrationRefusesARequestAndAKey()
		{
			using (SiteClient c = site.Client())
			{
				WebPage page = c.Post(c.Get("TrialRegistration.aspx"), "btnRequestKey",
					"txtFirstName", "Ann", "txtLastName", "Lee", "txtCompany", "Acme", "txtEmail", "ann@example.com");
				Assert.Equal("TrialRegistration.aspx", page.Name);
				Assert.True(page.Shows(Strings.Get("Trial_Key_Error")), page.ToString());

				// Posting on the page returned by the request carries that response's form state
				// into the key check.
				page = c.Post(page, "btnApplyKey", "txtEvaluationKey", "ABCDEFGHIJ0123456789");
				Assert.Equal("TrialRegistration.aspx", page.Name);
				Assert.Empty(page.Redirects);
				Assert.True(page.Shows(Strings.Get("Trial_Key_Verify_Error")), page.ToString());
			}
		}
	}
}
