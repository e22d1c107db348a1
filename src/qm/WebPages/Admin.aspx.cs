using System;

namespace qm.WebPages
{
	public class Admin : AdminPage
	{
      protected void Page_Load(object sender, System.EventArgs e)
      {
      }

		/// <summary>
		/// InitializeComponent runs before base.OnInit so designer-wired handlers exist before
		/// AdminPage builds the page.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}
	}
}
