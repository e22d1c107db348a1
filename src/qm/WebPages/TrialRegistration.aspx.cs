/*
 * A full-screen page that handles trial licensing in two steps: first it requests a trial key with
 * contact details, then it applies a received key online or offline. Both steps go through
 * Licensing.Activation with the same fixed product id. After a key is applied successfully, it
 * redirects to the URL kept in session under NextUrl, or to Login.aspx when none is set.
 */
namespace qm.WebPages
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using dormetro.WebPages;

	public class TrialRegistration : ClientPage
	{
		protected System.Web.UI.WebControls.Label lblStep1;
		protected System.Web.UI.WebControls.Label lblGetKey;
		protected System.Web.UI.WebControls.Label lblFirstName;
		protected System.Web.UI.WebControls.TextBox txtFirstName;
		protected System.Web.UI.WebControls.Label lblLastName;
		protected System.Web.UI.WebControls.TextBox txtLastName;
		protected System.Web.UI.WebControls.Label lblCompany;
		protected System.Web.UI.WebControls.TextBox txtCompany;
		protected System.Web.UI.WebControls.Label lblEmail;
		protected System.Web.UI.WebControls.TextBox txtEmail;
		protected System.Web.UI.WebControls.Label lblPhoneOptional;
		protected System.Web.UI.WebControls.TextBox txtPhoneOptional;
		protected System.Web.UI.WebControls.Button btnRequestKey;
		protected System.Web.UI.WebControls.Label lblStep2;
		protected System.Web.UI.WebControls.Label lblEvaluationKey;
		protected System.Web.UI.WebControls.TextBox txtEvaluationKey;
		protected System.Web.UI.WebControls.Button btnApplyKey;
		protected System.Web.UI.WebControls.CheckBox chkOffline;

		public TrialRegistration() : base()
		{
			// Full-screen mode makes ClientPage.GenerateHtmlForm return before it builds the list
			// layout.
			m_bFullScreen = true;
			m_bCheckLogin = false;
			
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			SetDialogCaption(VrPage.GetString("Customer_Feedback"));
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
		#endregion

		private void InitializeComponent()
		{
		}

		#region Controller
		/// <summary>
		/// The contact fields are trimmed and the key argument is left empty for a request. A
		/// return value of zero from TrialRegister means success, and any other value shows an
		/// error.
		/// </summary>
		protected void btnRequestKey_Click(object sender, System.EventArgs e)
		{
			if(!ValidateFields())
			{
				MessageBox.Show(VrPage.GetString("Invalid_Fields"));
				return;
			}
			Licensing.Activation activate = new Licensing.Activation();
			// We'll use the Enterprise product id for all
			int producId = 983040;
			if(activate.TrialRegister(producId,
				"", 
				txtFirstName.Text.Trim(), 
				txtLastName.Text.Trim(), 
				txtCompany.Text.Trim(), 
				txtEmail.Text.Trim(), 
				txtPhoneOptional.Text.Trim()
				) == 0)
			{
				MessageBox.Show(VrPage.GetString("Trial_Key_Sent"));
			}
			else
			{
				MessageBox.Show(VrPage.GetString("Trial_Key_Error"));
			}
		}

		protected void btnApplyKey_Click(object sender, System.EventArgs e)
		{
			int producId = 983040;
			// Only a key of exactly 20 characters goes on to activation.
			if (txtEvaluationKey.Text.Length != 20)
			{
				MessageBox.Show(VrPage.GetString("Invalid_Fields"));
				return;
			}
			// Offline activation checks the key together with the e-mail typed in the form. Online
			// activation calls TrialRegister with only the key, and zero again means success.
			if (chkOffline.Checked)
			{
				Licensing.Activation apply_activate = new Licensing.Activation();
				if(!apply_activate.TrialOfflineRegister(producId,
					txtEvaluationKey.Text,
					txtEmail.Text
					))
				{
					MessageBox.Show(VrPage.GetString("Trial_Key_Verify_Error"));
					return;
				}
			}
			else
			{
				Licensing.Activation apply_activate = new Licensing.Activation();
				if(apply_activate.TrialRegister(producId,
					txtEvaluationKey.Text, 
					"", 
					"", 
					"", 
					"", 
					""
					) != 0)
				{
					MessageBox.Show(VrPage.GetString("Trial_Key_Verify_Error"));
					return;
				}
			}
			string url = (string)Session["NextUrl"];
			if (url == null)
			{
				url = "Login.aspx";
			}
			Response.Redirect(url);
		}
		#endregion

		#region Implementation
		/// <summary>
		/// Requires a non-empty first name, last name and company, plus an e-mail longer than two
		/// characters that contains @; for example, "a@b" passes and "ab" fails. The phone stays
		/// optional. Fields are not trimmed here, so a field of spaces alone passes.
		/// </summary>
		private bool ValidateFields()
		{
			if (txtFirstName.Text.Length == 0)
			{
				return false;
			}
			if (txtLastName.Text.Length == 0)
			{
				return false;
			}
			if (txtCompany.Text.Length == 0)
			{
				return false;
			}
			if ((txtEmail.Text.Length <= 2) || 
				(txtEmail.Text.IndexOf("@") < 0))
			{
				return false;
			}
			return true;
		}
		#endregion
	}
}
