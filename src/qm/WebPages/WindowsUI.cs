/*
 * Writes a framed dialog box as raw HTML table markup directly into the current request's
 * response. Begin opens an outer three-column table, writes the caption row through WriteCaption
 * and opens the bordered content cell. The caller then writes the dialog body, and End closes that
 * cell and adds the bottom edge row. Begin and End must be called in that order around the
 * content, or the table tags are left unbalanced. Every write goes through HttpContext.Current, so
 * these methods work only while a request is being handled.
 */
namespace qm.WebPages
{
    using qm;
    using System.Web;

    /// <summary>
    /// Cylalio UI class.
    /// </summary>
    public class WindowsUI
    {
        /// <summary>
        /// Begin Windows GUI.
        /// </summary>
        /// <param name="title"></param>
        /// <param name="icon"></param>
        /// <param name="width"></param>
        /// <param name="bgcolor"></param>
        public void Begin(string title, string icon, string width, string bgcolor)
        {
            // This is passed to WriteCaption as the close link target, but Begin asks for no close
            // button, so it is never written out.
            string location = "javascript:window.close();";

            HttpContext cur = System.Web.HttpContext.Current;

            // Width and background colour are attribute-encoded before they go inside quoted
            // attributes.
            cur.Response.Write("<table align=center width=\"" + HttpUtility.HtmlAttributeEncode(width) + "\" cellpadding=\"0\" cellspacing=\"0\">");
            cur.Response.Write("<tr><td colspan=\"3\">");
            WriteCaption(title, location, icon, false);
            cur.Response.Write("</td></tr>");
            cur.Response.Write("<tr><td background=\"resources/EdgeLeft.png\">");
            // Leaves the content cell open; End writes its closing tag.
            cur.Response.Write("</td><td width=\"100%\" style=\"background-color: " + HttpUtility.HtmlAttributeEncode(bgcolor) + "; border-color: #999999 #CCCCCC #CCCCCC #999999; border-style: solid; border-width: 1px; padding: 10px;\">");
        }

        /// <summary>
        /// End UI.
        /// </summary>
        public void End()
        {
            HttpContext cur = System.Web.HttpContext.Current;

            // Closes the cell that Begin left open, then adds the right edge and the bottom row of
            // corner and edge images.
            cur.Response.Write("</td><td background=\"resources/EdgeRight.png\">");
            cur.Response.Write("</td></tr>");
            cur.Response.Write("<tr><td>");
            cur.Response.Write("<img src=\"resources/EdgeBottomLeft.png\"></td>");
            cur.Response.Write("<td background=\"resources/EdgeBottom.png\">");
            cur.Response.Write("</td><td>");
            cur.Response.Write("<img src=\"resources/EdgeBottomRight.png\"></td>");
            cur.Response.Write("</tr>");
            cur.Response.Write("</table>");
        }

        /// <summary>
        /// Write UI caption.
        /// </summary>
        /// <param name="title"></param>
        /// <param name="location"></param>
        /// <param name="icon"></param>
        /// <param name="close"></param>
        private void WriteCaption(string title, string location, string icon, bool close)
        {
            HttpContext cur = System.Web.HttpContext.Current;

            cur.Response.Write("<table cellpadding=\"0\" cellspacing=\"0\" width=\"100%\">");
            cur.Response.Write("<tr><td>");
            cur.Response.Write("<img src=\"resources/CaptionLeft.png\"></td>");
            cur.Response.Write("<td background=\"resources/CaptionBackground.png\">");
            // An empty icon string writes no image and leaves the cell empty.
            if (icon.Length > 0)
            {
                cur.Response.Write("<img src=\"" + HttpUtility.HtmlAttributeEncode(icon) + "\">");
            }
            cur.Response.Write("</td>");
            cur.Response.Write("<td background=\"resources/CaptionBackground.png\" width=\"100%\">");
            cur.Response.Write("<font style=\"font-family: Trebuchet MS, Arial; color: #FFFFFF; font-size: 10pt; font-weight: bold; text-shadow: #333333 1px 1px;\">");
            // The title is HTML-encoded, so any markup in it shows as plain text.
            cur.Response.Write("&nbsp;" + HttpUtility.HtmlEncode(title));
            cur.Response.Write("</font>");
            cur.Response.Write("</td><td background=\"resources/CaptionBackground.png\"  valign=\"bottom\">");
            cur.Response.Write("</td><td background=\"resources/CaptionBackground.png\">");
            cur.Response.Write("&nbsp;&nbsp;&nbsp;&nbsp;");
            cur.Response.Write("</td>");

            // The close link is written only when close is true, and location goes into href
            // without encoding.
            if (close)
            {
                cur.Response.Write("<td background=\"resources/CaptionBackground.png\">");
                cur.Response.Write("<a href=\"" + location + "\" ONMOUSEOUT=\"document['CloseImage'].src = 'resources/CaptionClose.png';\" ONMOUSEOVER=\"document['CloseImage'].src = 'resources/CaptionCloseMouseOver.png';\">");
                cur.Response.Write("<img src=\"resources/CaptionClose.png\" name=\"CloseImage\" border=\"0\"></a></td>");
            }

            cur.Response.Write("<td>");
            cur.Response.Write("<img src=\"resources/CaptionRight.png\"></td>");
            cur.Response.Write("</tr>");
            cur.Response.Write("</table>");
        }
    }
}
