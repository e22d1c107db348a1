/*
 * Lists, uploads and removes file attachments for the active object. Page_Load fills the list box
 * on first load only. btnAdd_Click reads the posted file's bytes, strips the client path from its
 * name, stores it with the "Database" tag and refreshes the list. btnRemove_Click deletes the
 * selected entry by the id held in its item value. Both handlers open a transaction, call Rollback
 * in their catch block, and always end with Commit and LoadTable in their finally block.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using qm;
using qm.WebPages;
using dormetro.db;

namespace dormetro.WebPages
{
	public class AddRemoveAttachment : ClientPage
	{
		protected System.Web.UI.HtmlControls.HtmlTableCell dialogcaption;
		protected System.Web.UI.HtmlControls.HtmlInputFile myfile;
		protected System.Web.UI.WebControls.ListBox lstAttachments;
		protected System.Web.UI.WebControls.Button btnAdd;
		protected System.Web.UI.WebControls.Button btnRemove;

		/// <summary>
		/// Maps each listed attachment name to a placeholder "1". Only LoadAttachments fills it,
		/// and each request creates a new page instance, so it holds names only from loads made
		/// during the current request.
		/// </summary>
		protected Hashtable m_attachmentMap = new Hashtable ();

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Stops the browser from storing the response, so a revisited page does not show
				// an old attachment list.
				Response.Cache.SetNoStore ();
				GetProjectId (true);
				if (!IsPostBack)
				{
					SetDialogCaption (GetString ("Add_Remove_Attachments"));
					LoadAttachments ();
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
			// File content only reaches HtmlInputFile.PostedFile when the form posts as
			// multipart/form-data; without this encoding the Add handler gets no file bytes.
			SetFormEncoding("multipart/form-data");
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
		private void LoadAttachments ()
		{
			// Queries attachments for the current object type and active id, then rebuilds the
			// list box from scratch so entries are not duplicated on repeated loads.
			Attachment attachment = new Attachment (GetObjectType ());
			attachment.SetDataCmd (GetDataCmd());
			Attachment [] list = attachment.Get (GetActiveId(true));
			lstAttachments.Items.Clear();
			int ndx;
			for (ndx = 0; ndx < list.Length; ndx++)
			{
				// Text is the attachment name and Value is its id as a string; btnRemove_Click
				// converts that value back to an int.
				ListItem item = new ListItem (list [ndx].Name, Convert.ToString (list [ndx].AttachmentId));
				lstAttachments.Items.Add (item);
				m_attachmentMap [list [ndx].Name] = "1";
			}
		}

		//-------------------------------------------------------------------------
		protected void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				BeginTransaction();
				// Value is the client-side path of the chosen file and is empty when no file was
				// picked, which leads to the upload-failed message.
				if (this.myfile.Value.Length > 0)
				{
					// The map is empty on postback; Add below refuses a name already attached.
					if (m_attachmentMap.Contains (myfile.Value))
					{
						DisplayMessage ("Attachment_Name_Exists", VrPage.MSG_ERROR);
						return;
					}
					System.IO.BinaryReader br =
						new System.IO.BinaryReader (myfile.PostedFile.InputStream);
					// The whole upload is read into memory in one call, ContentLength bytes long.
					byte [] att =
						br.ReadBytes (myfile.PostedFile.ContentLength);

					// The name keeps only the text after the last backslash. Example:
					// "C:\docs\plan.txt" has its last backslash at index 7, so Substring(8, 16 - 7
					// - 1) gives "plan.txt". With no backslash, LastIndexOf returns -1 and the
					// whole name is kept.
					Attachment attachment = new Attachment (
						GetObjectType(),
						GetActiveId(true),
						(myfile.PostedFile.FileName.Substring
							(myfile.PostedFile.FileName.LastIndexOf ("\\")+1, myfile.PostedFile.FileName.Length - myfile.PostedFile.FileName.LastIndexOf ("\\")-1)),
						"Database",
						att);
					attachment.SetDataCmd (GetDataCmd());
					// A negative result from Add is reported as a duplicate name. It is shown as a
					// message rather than thrown, so the catch block and its Rollback are skipped.
					if (attachment.Add (Response) < 0)
					{
						DisplayMessage ("Attachment_Name_Exists", VrPage.MSG_ERROR);
					}
					LoadAttachments ();
				}
				else
				{
					DisplayMessage ("File_Upload_Failed", VrPage.MSG_ERROR);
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
		protected void btnRemove_Click(object sender, EventArgs e)
		{
			try
			{
				BeginTransaction();
				ListItem li = lstAttachments.SelectedItem;
				if (li == null)
				{
					// With nothing selected, the exception is caught below and shown as a removal
					// failure.
					throw new VrException (GetString ("Remove_Attachment_Failure"));
				}
				int attId = Convert.ToInt32 (li.Value);
				Attachment attachment = new Attachment (GetObjectType());
				attachment.SetDataCmd (GetDataCmd());
				if (attachment.Delete (attId, GetActiveId (true), GetObjectType()))
				{
					DisplayMessage ("Remove_Attachment_Success", VrPage.MSG_INFO);
				}
				else
				{
					throw new VrException (GetString ("Remove_Attachment_Failure"));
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
	}
}
