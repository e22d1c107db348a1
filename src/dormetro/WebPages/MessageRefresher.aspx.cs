using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using qm;
using qm.WebPages;

namespace dormetro.WebPages
{
	public class MessageRefresher : ClientPage
	{
		protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
		protected System.Web.UI.WebControls.TextBox txtMsg;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				bool bIsFailure = false;
				String msgID = Request.QueryString["msgid"];
				String logFile = Request.QueryString["logfile"];
				String Msg = "";

				if(msgID != null)
					Msg = VrPage.GetString(msgID) +"<br>";

				// Logfile must have XXX.log format.
				// We are assuming that the file will be in Staging directory.
				String Path = Server.MapPath("staging/" + logFile);
				try 
				{
					String stagingDir = System.IO.Path.GetFullPath(Server.MapPath("staging"));
					if (!stagingDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
						stagingDir += System.IO.Path.DirectorySeparatorChar;

					// The log file has to stay inside the staging directory.
					if (!System.IO.Path.GetFullPath(Path).StartsWith(stagingDir, StringComparison.OrdinalIgnoreCase))
						throw new UnauthorizedAccessException();

					System.IO.TextReader reader	= new System.IO.StreamReader(Path);

					// Read from the file until we find the string "Test Execution Completed".
					// If we find it...we can stop refreshing.
					while (true)
					{
						string strLine = reader.ReadLine();
						if (strLine == null)
							break;

						Msg += strLine +"<br>";


						// Did we find test execution failure.
						// In case of failure, we need to get off the page.
						if ( strLine.Equals(VrPage.GetString("Test_Execution_Failure")) ||
							 strLine.Equals(VrPage.GetString("Test_Execution_Completed")) ) 
							bIsFailure = true;
					}
								
					reader.Close();
				} 
				catch
				{} 
		
				VrPage.ShowMessage(this, Msg, 0, "left");

				// if Test Execution is not completed, then continue to refresh.
				if ( bIsFailure == false)
					Response.AppendHeader( "Refresh", "2;URL=MessageRefresher.aspx?msgid=Test_Execution_Success&logfile=" + logFile );

			}
			catch(Exception ex)
			{
				DisplayMessage(ex);
				VrUtils.LogMessage(ex);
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
