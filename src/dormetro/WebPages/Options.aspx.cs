/*
 * Admin page for editing the SMTP settings and the automatic issue creation flag. Page_Load fills
 * the fields from the stored SmtpSetting and Option on first load only, so values posted back are
 * not overwritten. btnSubmit_Click writes both back after BeginTransaction, the SMTP settings
 * first and then the option.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using qm;
using qm.WebPages;

namespace dormetro.WebPages
{
	public class Options : AdminPage
	{
		protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
		protected System.Web.UI.WebControls.Label lblSMTPServer;
		protected System.Web.UI.WebControls.TextBox txtSmtpServer;
		protected System.Web.UI.WebControls.Label lblSMTPUsername;
		protected System.Web.UI.WebControls.TextBox txtSmtpUsername;
		protected System.Web.UI.WebControls.Label lblSMTPPassword;
		protected System.Web.UI.WebControls.TextBox txtSmtpPassword;
		protected System.Web.UI.WebControls.Label lblFromAddress;
		protected System.Web.UI.WebControls.TextBox txtFromAddress;
		protected System.Web.UI.WebControls.CheckBox chkAutomaticIssueCreation;
		protected System.Web.UI.WebControls.Button btnSubmit;
		//This section initializes the page. This is what is shown when the page is first opened
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				if(!IsPostBack)
				{
					SetDialogCaption(VrPage.GetString("Options"));
					Option option = new Option();
					option.SetDataCmd(GetDataCmd());
					option = option.Get();
					// The flag is stored as an integer: 1 checks the box, and any other value
					// leaves it unchecked.
					this.chkAutomaticIssueCreation.Checked = (option.AutoIssueCreation == 1);
					SmtpSetting smtpSetting = new SmtpSetting();
					smtpSetting.SetDataCmd(GetDataCmd());
					smtpSetting = smtpSetting.Get();
					txtSmtpServer.Text = smtpSetting.SmtpServer;
					txtSmtpUsername.Text = smtpSetting.SmtpUser;
					txtSmtpPassword.Text = smtpSetting.SmtpPassword;
					txtFromAddress.Text = smtpSetting.FromAddress;
				}
			}
			catch(Exception exc)
			{
				DisplayMessage(exc);
				VrUtils.LogMessage(exc);
			}
		}

		#region Web Form Designer generated code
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
		}
		#endregion
		protected void btnSubmit_Click(object sender, System.EventArgs e)
		{
			try
			{
				BeginTransaction();
				SmtpSetting smtpSetting = new SmtpSetting(txtSmtpServer.Text, txtSmtpUsername.Text, txtSmtpPassword.Text, txtFromAddress.Text);
				smtpSetting.SetDataCmd(GetDataCmd());
				// An update count of zero or less shows the error and returns before the option is
				// saved; the finally block still runs Commit and LoadTable on this path.
				if(smtpSetting.Update() <= 0)
				{
					DisplayMessage("Update_SmtpSetting_Failure", VrPage.MSG_ERROR);
					return;
				}

				Option option = new Option();
				option.SetDataCmd(GetDataCmd());
				// The stored option is read again and only AutoIssueCreation is changed, so the
				// update starts from the stored record rather than a new object.
				option = option.Get();
				option.AutoIssueCreation = chkAutomaticIssueCreation.Checked ? 1 : 0;
				if(option.Update())
				{
					DisplayMessage("Update_Options_Success", VrPage.MSG_INFO);
				}
				else
				{
					DisplayMessage("Update_Options_Failure", VrPage.MSG_ERROR);
				}
			}
			catch(Exception exc)
			{
				// Rollback runs before the error is shown and logged; the finally block then still
				// follows.
				Rollback();
				DisplayMessage(exc);
				VrUtils.LogMessage(exc);
			}
			finally
			{
				// Runs on every exit path: success, either failure message, the early return, and
				// after the catch.
				Commit();
				LoadTable();
			}
		}
	}
}
