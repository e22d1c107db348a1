using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using qm;

namespace qm.WebPages
{
	/// <summary>
	/// Summary description for Intro.
	/// </summary>
	public class Intro : ClientPage
	{
		protected System.Web.UI.WebControls.CheckBox chkShowOnStartup;
		protected System.Web.UI.WebControls.Button btnContinue;

		public Intro()
		{
			// This page is shown before login, so no login check is made.
			m_bFullScreen = true;
			m_bCheckLogin = false;
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				string trialStatus;
				WebActivation.ResolveTrial(this, out trialStatus);
				// A "show" query value means the page was opened from the menu. In that case the
				// startup cookie is ignored and the skip controls are hidden.
				if (Request.QueryString["show"] == null)	//If we want to reach the users guide through the menu, we don't check the cookie. The cookie checks only if this page is shown at startup.
				{
					string showOnStartup = this.GetCookie("DemoOnStartup");
					// A cookie value of "0" means the user chose to skip this page at startup.
					if (showOnStartup.Equals("0"))
					{
						GoNext("Login.aspx");
					}
				}
				else
				{
					chkShowOnStartup.Visible = false;
					btnContinue.Visible = false;
				}
			}
			catch (System.Threading.ThreadAbortException)
			{
				throw;
			}
			catch (Exception exc)
			{
				this.DisplayMessage(exc);
				VrUtils.LogMessage(exc);
			}
		}

		#region Web Form Designer generated code
		/// <summary>
		/// This call is required by the ASP.NET Web Form Designer.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.PageTitle = "Cylalio vManage Client";
		}
		#endregion

        protected void btnContinue_Click(object sender, System.EventArgs e)
		{
			if (chkShowOnStartup.Checked)
			{
				// Only "0" is ever written here; leaving the box unchecked does not reset an
				// earlier choice.
				SetCookie("DemoOnStartup", "0");
			}
			GoNext("Login.aspx");
		}

		private void GoNext(string url) {
			if (FeedbackSurvey.IsFeedbackDue())
			{
				// The target page is kept in the session so the survey page can continue to it
				// afterwards.
				Session["NextUrl"] = url;
				Response.Redirect("FeedbackSurvey.aspx");
			}
			else
			{
				Response.Redirect(url);
			}
			
		}
	}
}
