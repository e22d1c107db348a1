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
	/// <summary>
	/// Sets the active project from the "id" query value; without it, GetProjectId(true) resolves
	/// the one already stored.
	/// </summary>
	public class Client : ClientPage
	{
		//-------------------------------------------------------------------------
		protected void Page_Load (object sender, System.EventArgs e)
		{
			try
			{
				String strProjectId = Request.QueryString ["id"];
				// An empty "id" counts the same as none.
				if (strProjectId != null && strProjectId.Length > 0)
				{
					SetProjectId (strProjectId);
				}
				else
				{
					GetProjectId (true);
				}
			}
			catch (Exception ex)
			{
				DisplayMessage (ex);
				VrUtils.LogMessage (ex);
			}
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
	}
}
