/*
 * Renders the Graph stored in the session as a PNG sized from the session's available width and
 * height. It saves the image under the staging folder, named by session id, and points imgGraph at
 * that file. Errors are only logged, leaving the image source unset.
 */
namespace qm.WebPages
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Cylalio.Graphs;

	public class ReportView : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlImage imgGraph;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				Response.Cache.SetNoStore();

				if (!IsPostBack)
				{
					int iWidth, iHeight;
					Graph g = (Graph)Session["Graph"];
					// Missing sizes fall back to 800 by 600.
					if (Session["AvailableWidth"] != null)
					{
						iWidth = (int)(Session["AvailableWidth"]);
					}
					else
					{
						iWidth = 800;
					}
					if (Session["AvailableHeight"] != null)
					{
						iHeight = (int)(Session["AvailableHeight"]);
					}
					else
					{
						iHeight = 600;
					}
					// Adjust for viewports
					iWidth = iWidth - 50;
					// With the defaults the bitmap is 750 by 550. A stored size of 50 or less
					// gives a zero or negative size, which Bitmap rejects with an exception.
					iHeight = iHeight - 50;

					using (Bitmap b = new Bitmap(iWidth, iHeight))
					using (Graphics canvas = Graphics.FromImage(b))
					{
						Rectangle r = new Rectangle(0, 0, iWidth, iHeight);

						g.Draw(canvas, r);

						string sessionID = Convert.ToString(Session.SessionID);
						string sFile = "staging/" + sessionID + ".png";
						string spath = Server.MapPath(sFile);

						b.Save(spath, ImageFormat.Png);
						// A new Guid in the query string makes each URL different, so the browser
						// fetches the freshly saved file rather than a cached one.
						imgGraph.Src = sFile + "?version=" + Guid.NewGuid().ToString();
					}
				}
			}
			catch(Exception x)
			{
				VrUtils.LogMessage(x);
			}
		}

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
	}
}
