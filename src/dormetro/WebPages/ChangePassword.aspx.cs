/*
 * Lets the signed-in user change their password inside a database transaction. Page_Load only sets
 * the dialog caption. btnSubmit_Click checks the old password against the active user's stored
 * one, requires the new and confirm fields to match, saves through User.Edit, and then updates the
 * in-memory user. Each failed check throws a VrException carrying a localized message, so the
 * catch block rolls back, shows and logs it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using qm;
using qm.WebPages;

namespace dormetro.WebPages
{
	/// <summary>
	/// Summary description for ChangePassword.
	/// </summary>
	public class ChangePassword : ClientPage
	{
		protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
		protected System.Web.UI.WebControls.Label lblOldPassword;
		protected System.Web.UI.WebControls.TextBox txtOldPassword;
		protected System.Web.UI.WebControls.Label lblNewPassword;
		protected System.Web.UI.WebControls.TextBox txtNewPassword;
		protected System.Web.UI.WebControls.Label lblConfirmPassword;
		protected System.Web.UI.WebControls.TextBox txtConfirmPassword;
		protected System.Web.UI.WebControls.Button btnSubmit;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			SetDialogCaption(VrPage.GetString("Change_Password"));
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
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
	
				User currentUser = GetActiveUser();
				// The comparison is exact and case-sensitive, so stray spaces typed in the box
				// make it fail.
				if (!txtOldPassword.Text.Equals(currentUser.Password))
					throw new VrException(VrPage.GetString("Match_OldPassword_Failure")); 

				if (txtNewPassword.Text.Equals(txtConfirmPassword.Text))
				{
					// Edit receives the user's current name, group and email, so only the password
					// differs from the stored record.
					bool bSuccess = currentUser.Edit(currentUser.UserName, txtConfirmPassword.Text, 
						currentUser.GroupId, currentUser.Email, 1);
					
					if (bSuccess)
					{
						// The cached user changes only after Edit reports success, so a failed
						// save leaves it holding the old password.
						currentUser.Password = txtConfirmPassword.Text;
						DisplayMessage("Change_Password_Success", VrPage.MSG_INFO);
					}
					else
						throw new VrException(VrPage.GetString("Change_Password_Failure"));
				}
				else
					throw new VrException(VrPage.GetString("Match_Password_Failure")); 
			}
			catch (Exception ex)
			{
				Rollback();
				DisplayMessage(ex);
				VrUtils.LogMessage(ex);
			}
			finally
			{
				Commit();
			}
		}
	}
}
