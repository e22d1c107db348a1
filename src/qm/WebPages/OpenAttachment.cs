/*
 * Serves a stored attachment as a download. The query values ty and i select the attachment type
 * and id. The file bytes are written with an attachment content disposition and no-store caching.
 * Parse and lookup errors are shown on the page and logged.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;

using System.Data.OleDb;
using qm.WebPages;
using qm;
using dormetro.db;


namespace qm.WebPages
{
	public class OpenAttachment : ClientPage
	{

		protected System.Web.UI.HtmlControls.HtmlForm DownloadAttachment;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try {

				Response.Cache.SetNoStore();

				int ty	= int.Parse(Request["ty"]);
				int id	= int.Parse(Request["i"]);

				Attachment attach	= new Attachment(ty);
				attach.SetDataCmd(GetDataCmd());
				attach				= attach.Get((long)id);

				Response.ContentType	= GetMIMEType(attach.Name);
				Response.AddHeader("content-disposition", "attachment; filename=" + QuoteFileName(attach.Name));

				byte[] content		= attach.File;

				Response.BinaryWrite(content);
				Response.End();

			}
			catch (System.Threading.ThreadAbortException) {
				// Response.End stops the request by raising ThreadAbortException, so it is
				// rethrown rather than reported as an error.
				throw;
			}
			catch (Exception ex) {
				DisplayMessage(ex);
				VrUtils.LogMessage(ex);
			}
		}

		/// <summary>
		/// Drops control characters, puts a backslash before quotes and backslashes, and wraps the
		/// result in quotes, so a"b.txt becomes "a\"b.txt". A null name gives an empty quoted name.
		/// </summary>
		private static string QuoteFileName(string name)
		{
			StringBuilder sb	= new StringBuilder("\"");
			foreach (char c in name ?? "") {
				if (char.IsControl(c)) {
					continue;
				}
				if (c == '"' || c == '\\') {
					sb.Append('\\');
				}
				sb.Append(c);
			}
			return sb.Append('"').ToString();
		}

		private string GetMIMEType(string filepath)
		{
			// Every file name gets the generic binary type.
			string MIMEType		= "application/octet-stream";	// default type

			return MIMEType;
		}

		#region Web 양식 디자이너에서 생성한 코드
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 이 호출은 ASP.NET Web 양식 디자이너에 필요합니다.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion
	}
}
