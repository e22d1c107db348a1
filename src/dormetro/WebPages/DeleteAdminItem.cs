/*
 * A yes/no confirmation dialog that deletes the admin item named by the active id. Yes refuses to
 * act when the main table has a single row. Otherwise it looks up the object and deletes it
 * through AdminUtils, then clears the active id and sub-id. Any failure throws, so the catch block
 * rolls back. No returns to Admin.aspx within the same request.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using dormetro;
using qm;
using qm.WebPages;
using dormetro.db;

namespace dormetro.WebPages
{
	public class DeleteAdminItem : AdminPage
	{
		protected System.Web.UI.WebControls.Label lblConfirmDelete;
		protected System.Web.UI.WebControls.Button btnYes;
		protected System.Web.UI.WebControls.Button btnNo;

		//-------------------------------------------------------------------------
		protected void Page_Load (object sender, System.EventArgs e)
		{
			Response.Cache.SetNoStore ();
			SetDialogCaption (GetString ("Delete_Item"));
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

		//-------------------------------------------------------------------------
		protected void btnYes_Click(object sender, EventArgs e)
		{
			try
			{
				BeginTransaction();
				// When the main table has exactly one row, the delete is refused, so a deletion
				// never empties it through this dialog.
				if (mainVrTable.GetRowCount () == 1)
				{
					throw new VrException (GetString ("Need_One_Row"));
				}

				int nObjectId = GetActiveId(true);
				object obj = GetObjectFromId (nObjectId);

				if (obj == null)
				{
					throw new VrException (GetString ("Delete_Item_Failure"));
				}
			
				bool bOK = AdminUtils.DeleteItem (GetDataCmd(), obj);
				// Active id and sub-id are reset before the result is checked. The old selection
				// is therefore gone whether or not the delete succeeded.
				SetActiveId (0);
				SetActiveSubId (0);
				
				if (bOK)
				{
					DisplayMessage ("Delete_Item_Success", VrPage.MSG_INFO);
				}
				else
				{
					throw new VrException (GetString ("Delete_Item_Failure"));
				}
			}
			catch (Exception ex)
			{
				Rollback();
				DisplayMessage (ex);
				VrUtils.LogMessage (ex);
			}
			finally
			{
				Commit();
				LoadTable();
			}
		}

		//-------------------------------------------------------------------------
		protected void btnNo_Click(object sender, EventArgs e)
		{
			// Server.Transfer runs Admin.aspx inside this same request, so the browser is not
			// redirected and its address does not change.
			Server.Transfer ("Admin.aspx");
		}
	}
}
