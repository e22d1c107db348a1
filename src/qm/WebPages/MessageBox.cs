namespace qm.WebPages
{
	using System.Web;

	/// <summary>
	/// Shows a message to the user of the current page, as a script alert written into the
	/// response.
	/// </summary>
	public class MessageBox
	{
		public static void Show(string text)
		{
			HttpContext.Current.Response.Write("<script language=javascript>alert('" + HttpUtility.JavaScriptStringEncode(text) + "');</script>");
		}
	}
}
