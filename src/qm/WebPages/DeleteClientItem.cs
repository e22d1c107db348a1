using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace qm.WebPages
{
	/// <summary>
	/// Summary description for DeleteClientItem.
	/// </summary>
	public class DeleteClientItem : ClientPage
	{
		protected System.Web.UI.WebControls.Label lblConfirmDelete;
		protected System.Web.UI.WebControls.Button btnYes;
		protected System.Web.UI.WebControls.Button btnNo;
	
		#region Web Form Designer generated code
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// No-store keeps the confirmation page out of the browser cache, so going back cannot
			// resubmit from a cached copy.
			Response.Cache.SetNoStore();

			//Set up Dialog caption
			SetDialogCaption(GetString("Delete_Item"));
		}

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
		private void InitializeComponent()
		{    
		}
		#endregion

		protected void btnYes_Click(object sender, System.EventArgs e)
		{
			try
			{	
				// The read and the delete share one transaction. Every failure path throws into
				// the catch, where it is rolled back.
				BeginTransaction();
				//Get the active id
				string sActiveId = (string) Session["ActiveId"];
				if(sActiveId == null)
					throw new VrException(GetString("Delete_Item_Failure"));
			
				// A session value that is not numeric makes Convert throw, and it is handled like
				// any other failure.
				object obj = GetObjectFromId(Convert.ToInt32(sActiveId));
				if(obj == null)
					throw new VrException(GetString("Delete_Item_Failure"));

				//Update the database
				bool bSuccess = ClientUtils.DeleteItem(obj, sActiveId);

				//Clear the Active Ids in session
				SetActiveId(0);
				// The active ids are cleared before the result is checked, so they are reset even
				// when the delete reports false.
				SetActiveSubId(0);

				if(bSuccess)
				{
					DisplayMessage("Delete_Item_Success", MSG_INFO);
				}
				else
				{
					throw new VrException(GetString("Delete_Item_Failure"));
				}
			}
			catch(Exception exp)
			{
				// The error is shown and logged rather than rethrown, so the page still renders.
				Rollback();
				DisplayMessage(exp);
				VrUtils.LogMessage(exp);
			}
			finally
			{
				//Commit the transaction
				Commit();

				//Refresh the current page
				LoadTable();
			}
		}

		protected void btnNo_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("Client.aspx");
		}
	}
}
