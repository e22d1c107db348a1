using System.Web.UI.WebControls;
using System.Windows.Forms;

namespace qm
{
	/// <summary>
	/// Fills either a Windows Forms list view or a web data grid with the attachments of one
	/// object, returning the same array that was shown.
	/// </summary>
	public class AttachmentView
	{
		public AttachmentView()
		{
		}
		public Attachment[] FillList(System.Windows.Forms.ListView lv, int objId, int objType)
		{
			lv.Items.Clear();
			Attachment att = new Attachment(objType);
			Attachment[] atts = att.Get(objId);
			for (int i=0; i<atts.Length; i++)
			{
				// The object type doubles as the image index, so each attachment type shows its
				// own icon.
				lv.Items.Add(atts[i].Name, objType);
				// Store both the Location of the attachment and its ID. The ID is used
				// when the user wishes to open and view the attachment otherwise the backup
				// location is used to open this attachment.
				lv.Items[i].Tag = atts[i].AttachmentId + "-" + atts[i].Path;
				// Row i of the list always matches attachment i, since the list was cleared before
				// the loop.
				lv.Items[i].SubItems.Add(atts[i].Path);
			}
			return atts;
		}
		// This overload function is to be used by web applications.
		public Attachment[] FillList(System.Web.UI.WebControls.DataGrid lv, int objId, int objType)
		{
			// Populate the data table with file and details
			System.Data.DataTable dt = new System.Data.DataTable();
			dt.Columns.Add(new System.Data.DataColumn("File", typeof(string)));
			dt.Columns.Add(new System.Data.DataColumn("Location", typeof(string)));

			System.Data.DataRow row;
			Attachment att = new Attachment(objType);
			Attachment[] atts = att.Get(objId);
			for (int i=0; i<atts.Length; i++)
			{
				row = dt.NewRow();
				// Attach an URL so that the user can click on it to open the same fil
				row[0] = "<a href=\"OpenAttachment.aspx?ty=" + objType + "&i=" 
					+ atts[i].AttachmentId + "\">" + 
					System.Web.HttpUtility.HtmlEncode(atts[i].Name) + "</a>";
				row[1] = System.Web.HttpUtility.HtmlEncode(atts[i].Path);
				dt.Rows.Add(row);
			}
			// Populate the grid
			System.Data.DataView dv = new System.Data.DataView(dt);
			lv.DataSource = dv;
			lv.DataBind();
			return atts;
		}
	}
}
