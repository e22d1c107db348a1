/*
 * Base class for the site's web pages. During Init it moves the derived page's parsed controls
 * into a shared frame: an HTML head, a caption row, two toolbars, a left pane the user can resize
 * by dragging, and a right content cell. It then localizes every control's text. On Load it checks
 * that the session still owns its login and loads the toolbar and table on the first request.
 * Selection state (object type, active ids, filter) and the database command live in Session, so
 * every page of one user shares them. GetString reads the static string table, so InitStringTable
 * must run before any page uses it.
 */
using System;
using dormetro.db;
using System.Web;
using System.Xml;
using System.Data;
using System.Reflection;
using System.Resources;
using dormetro.mail;
using qm.mail;
using System.Web.Caching;
using System.Collections;
using qm;
using qm.WebPages;
using System.Web.SessionState;

namespace dormetro.WebPages
{
	public abstract class VrPage : System.Web.UI.Page
	{
		/// <summary>
		/// Colour names and hex strings used for the frame's cell backgrounds. The caption cell
		/// sets its colour from an RGB value instead.
		/// </summary>
		protected const string COLOR_LEFT = "White";
		protected const string COLOR_CAPTION = "#0058ee";
		protected const string COLOR_DIALOG_BACKGROUND = "#f0f0f0";
		protected const string COLOR_SEPARATOR = "Silver";

		/// <summary>
		/// Message kinds for ShowMessage: MSG_ERROR selects the error icon, and any other value
		/// gets the info icon.
		/// </summary>
		public const int MSG_INFO = 0;
		public const int MSG_ERROR = 1;
		/// <summary>
		/// Same value as the -1 that GetActiveId returns when no item is selected.
		/// </summary>
		public const int INVALID_OBJECT_ID = -1;

		// Controls
		protected VrTable mainVrTable = new VrTable();
		/// <summary>
		/// mainLabel and mainVrTable are switched between an item list and a "no items" text by
		/// HandleTableAndLabelVisibility and DisplayNoItemsMessage.
		/// </summary>
		protected System.Web.UI.WebControls.Label mainLabel = new System.Web.UI.WebControls.Label();
		protected System.Web.UI.WebControls.Label spaceLabel = new System.Web.UI.WebControls.Label();
		/// <summary>
		/// Assigned in OnInit from GenerateHtmlForm; SetFormEncoding writes to it, so it is only
		/// usable after Init.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlForm mainForm;
		protected VrToolbar mainToolbar;
		protected VrToolbar secondaryToolbar;
		/// <summary>
		/// Only set in the framed layout; in full-screen mode it stays null, and so does
		/// GetLeftTableCell's result.
		/// </summary>
		private System.Web.UI.HtmlControls.HtmlTableCell tableClientLeftCell;

		// Should we display toolbars
		protected bool bToolbar = true;
		/// <summary>
		/// Raw title as set by the derived page; read through PageTitle, which may add a suffix.
		/// </summary>
		private string pageTitle;

		/// <summary>
		/// When false, PageLoad returns at once and CheckLogin does nothing, so neither the login
		/// check nor the first-load LoadToolbar/LoadTable runs.
		/// </summary>
		protected bool m_bCheckLogin = true;

		/// <summary>
		/// Forces full-screen layout even without the fullscreen=1 query parameter; see
		/// IsFullScreen.
		/// </summary>
		protected bool m_bFullScreen = false;

		/// <summary>
		/// Static, so one table is shared by all pages and requests; it is created only by
		/// InitStringTable.
		/// </summary>
		static private Hashtable m_hash;

		/// <summary>
		/// Called on a first, non-postback load and by every Refresh, which follows each displayed
		/// message.
		/// </summary>
		protected abstract void LoadToolbar();
		protected abstract void LoadTable();
		/// <summary>
		/// GetActiveObject passes the session's active id here only when it is not negative.
		/// </summary>
		public abstract object GetObjectFromId(int id);
		/// <summary>
		/// GetActiveSubObject passes the stored sub id here, including -1 after a reset.
		/// </summary>
		public abstract object GetObjectFromSubId(int id);

		/// <summary>
		/// Fixed ID so the table keeps the same control identity across postbacks.
		/// </summary>
		public VrPage()
		{
			mainVrTable.ID = "MainTable";
		}

		/// <summary>
		/// Read by both the HTML title tag and the caption cell, so both show the Beta suffix when
		/// it applies.
		/// </summary>
		public string PageTitle
		{
			get
			{
				string s = pageTitle;
				// The licensing features come from the application instance, which must be of type
				// Global or the cast throws.
				Global global = (Global) System.Web.HttpContext.Current.ApplicationInstance;
				Licensing.Features features =  global.GetFeatures();
				if (features.IsBeta())
				{
					s += " Beta";
				}
				return s;
			}

			set {pageTitle = value;}
		}
	
		// Mono's writer puts its indent inside a <textarea>, where it becomes part of the text.
		protected override System.Web.UI.HtmlTextWriter CreateHtmlTextWriter(System.IO.TextWriter tw)
		{
			return new System.Web.UI.HtmlTextWriter(tw, String.Empty);
		}

		/// <summary>
		/// Order matters: GenerateHtmlForm first drains the page's parsed controls into the frame,
		/// and BuildPage then wraps the form in head and body markup. After base.OnInit, Localize
		/// walks the finished tree, so frame and derived controls are both localized. PageLoad is
		/// attached last so it runs on the Load event.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			mainForm = GenerateHtmlForm();
			BuildPage( mainForm );
			base.OnInit(e);
			Localize( this );
			this.Load += new System.EventHandler(PageLoad);
		}

		protected virtual void BuildPage( System.Web.UI.HtmlControls.HtmlForm form )
		{
			// Inserted at index 0 so the doctype and head open the output ahead of everything
			// else.
			this.Controls.AddAt(0, new System.Web.UI.LiteralControl( 
				"\r\n"+
				"				<!DOCTYPE HTML PUBLIC '-//W3C//DTD HTML 4.0 Transitional//EN'>\r\n"+
				"				<html>\r\n"+
				"					<head>\r\n"+
				"						<title>" + PageTitle + "</title>\r\n"+
				"						<link href=\"vManage.css\" type=\"text/css\" rel=\"stylesheet\">" ) );

			int nRefreshInterval = 0;
			if ( nRefreshInterval > 0 )
			{
				this.Controls.Add( new System.Web.UI.LiteralControl("<meta http-equiv=\"refresh\" content=\"" + System.Convert.ToString( nRefreshInterval ) + "\">") );
			}

			this.Controls.Add( new System.Web.UI.LiteralControl("</head>") );

			// The start() handler needs the resize bar, which exists only in the framed layout, so
			// full-screen pages get a body with no onload handler.
			if ( ! IsFullScreen() )
				this.Controls.Add( new System.Web.UI.LiteralControl("<body onload=\"start()\" runat=\"server\" id=\"vrbody\" bgcolor=\"#ded8d0\">") );
			else
				this.Controls.Add( new System.Web.UI.LiteralControl("<body runat=\"server\" id=\"vrbody\" bgcolor=\"#FFFFFF\">") );

			this.Controls.Add( form );

			// Client script for every page. validateSubmit, wired to the form's onsubmit, blocks
			// submitting when any textarea holds more than 256 characters. The drag functions
			// resize the "leftclient" cell by the mouse's horizontal movement and save the width
			// in the "leftclientwidth" cookie, which start() restores on load. On release, endDrag
			// copies the width into the hidden field so the server can rebuild the same width on
			// postback.
			form.Controls.Add( new System.Web.UI.LiteralControl("<script language=\"JavaScript\">\r\n"+
				"				var isIE = document.all ? 1 : 0;\r\n"+
				"				var curWidth = 300;\r\n"+
								"				function validateSubmit()\r\n"+
								"				{\r\n"+
								"					var arrElems = document.getElementsByTagName(\"textarea\");\r\n"+
								"					for (i = 0; i < arrElems.length; i++)\r\n"+
								"					{\r\n"+
								"						if (arrElems[i].value.length > 256)\r\n"+
								"						{\r\n"+
								"							alert('The text ' + arrElems[i].value + ' exceeds the maximum allowed length of 256 characters.');\r\n"+
								"							return false;\r\n"+
								"						}\r\n"+
								"					}\r\n"+
								"					return true;\r\n"+
								"				}\r\n" +
				"\r\n"+
				"				function openReport(url)\r\n"+
				"				{\r\n"+
				"					window.open(url, 'report', 'resizable=yes,scrollbars=yes');\r\n"+
				"				}\r\n"+
				"\r\n"+
				"				function openVtReport(testRunId)\r\n"+
				"				{\r\n"+
				"					openReport('EditAddRun.aspx?m=e&o=tr&id=' + testRunId + '&fullscreen=1');\r\n"+
				"				}\r\n"+
				"\r\n"+
				"				function setCookie(name, value, expires, path, domain, secure) \r\n"+
				"				{\r\n"+
				"					var curCookie = name + \"=\" + escape(value) +\r\n"+
				"						((expires) ? \"; expires=\" + expires.toGMTString() : \"\") +\r\n"+
				"						((path) ? \"; path=\" + path : \"\") +\r\n"+
				"						((domain) ? \"; domain=\" + domain : \"\") +\r\n"+
				"						((secure) ? \"; secure\" : \"\");\r\n"+
				"					document.cookie = curCookie;\r\n"+
				"				}\r\n"+
				"\r\n"+
				"				function getCookie(name) \r\n"+
				"				{\r\n"+
				"					var dc = document.cookie;\r\n"+
				"					var prefix = name + \"=\";\r\n"+
				"					var begin = dc.indexOf(\"; \" + prefix);\r\n"+
				"					if (begin == -1) \r\n"+
				"					{\r\n"+
				"						begin = dc.indexOf(prefix);\r\n"+
				"						if (begin != 0) return null;\r\n"+
				"					} \r\n"+
				"					else\r\n"+
				"						begin += 2;\r\n"+
				"					var end = document.cookie.indexOf(\";\", begin);\r\n"+
				"					if (end == -1)\r\n"+
				"						end = dc.length;\r\n"+
				"					return unescape(dc.substring(begin + prefix.length, end));\r\n"+
				"				}\r\n"+
				"	\r\n"+
				"				// This function is called when the page is loaded. \r\n"+
				"				// See the onload=\"start()\" attribute in the body tag. \r\n"+
				"				function start() \r\n"+
				"				{\r\n"+
				"					var sSavedWidth = getCookie(\"leftclientwidth\");\r\n"+
				"					if (sSavedWidth)\r\n"+
				"					{\r\n"+
				"						var nSavedWidth = parseInt(sSavedWidth);\r\n"+
				"						document.getElementById(\"leftclient\").width = nSavedWidth;\r\n"+
				"					}\r\n"+
				"\r\n"+
				"					if (isIE)\r\n"+
				"						document.getElementById(\"resizeBar\").attachEvent(\"onmousedown\",beginDrag);\r\n"+
				"					else\r\n"+
				"						document.getElementById(\"resizeBar\").addEventListener(\"mousedown\",beginDrag, false);		\r\n"+
				"				}\r\n"+
				"\r\n"+
				"				// doDrag event - called when dragging\r\n"+
				"				function doDrag(e) \r\n"+
				"				{\r\n"+
				"					var difX = 0;\r\n"+
				"					if (isIE)\r\n"+
				"						difX = event.clientX - window.lastX;\r\n"+
				"					else\r\n"+
				"						difX = e.clientX - window.lastX;\r\n"+
				"						\r\n"+
				"					var width1 = document.getElementById(\"leftclient\").width;\r\n"+
				"\r\n"+
				"					// Sets the new position \r\n"+
				"					curWidth = parseInt(width1) + difX;\r\n"+
				"					document.getElementById(\"leftclient\").width = curWidth;\r\n"+
				"					setCookie(\"leftclientwidth\", curWidth.toString(), null, null, null, null);\r\n"+
				"\r\n"+
				"					// Stores the current mouse position.\r\n"+
				"					if (isIE)\r\n"+
				"						window.lastX = event.clientX;\r\n"+
				"					else\r\n"+
				"						window.lastX = e.clientX;		\r\n"+
				"				}\r\n"+
				"\r\n"+
				"				// When drag begins, this function is called.. see addEventListener calls \r\n"+
				"				// in start function. \r\n"+
				"				function beginDrag(e) \r\n"+
				"				{\r\n"+
				"					if (!isIE)\r\n"+
				"						e.preventDefault();\r\n"+
				"					if (isIE)\r\n"+
				"					{\r\n"+
				"						window.lastX = event.clientX;\r\n"+
				"						document.onmousemove = doDrag;\r\n"+
				"						document.onmouseup = endDrag;\r\n"+
				"					}\r\n"+
				"					else\r\n"+
				"					{\r\n"+
				"						window.lastX = e.clientX;\r\n"+
				"						window.onmousemove = doDrag;\r\n"+
				"						window.onmouseup = endDrag;		\r\n"+
				"					}\r\n"+
				"				}\r\n"+
				"				\r\n"+
				"				// Called when the mouse button is released\r\n"+
				"				function endDrag(e) \r\n"+
				"				{\r\n"+
				"					if (isIE)\r\n"+
				"						document.onmousemove = null;\r\n"+
				"					else\r\n"+
				"						window.onmousemove = null;\r\n"+
				"\r\n"+
				"					var hiddenElement = document.getElementById(\"leftclientwidth\");\r\n"+
				"					if (hiddenElement != null)\r\n"+
				"						hiddenElement.value = curWidth;\r\n"+
				"\r\n"+
				"				}\r\n"+
				"				</script>\r\n"+
				"				"));

			this.Controls.Add( new System.Web.UI.LiteralControl("	\r\n"+
				"					</body>\r\n"+
				"				</html>\r\n"+
				"			") );
		}

		/// <summary>
		/// Server.Transfer ends the current request, so after a failed CheckLogin or a missing User
		/// the toolbar and table are never loaded.
		/// </summary>
		private void PageLoad(object sender, EventArgs e)
		{
			if ( ! m_bCheckLogin )
				return;
			
			CheckLogin();
			
			// Posted x and y fields are saved as the available width and height; a non-numeric
			// value makes Convert.ToInt32 throw.
			if(Request.Form ["x"] != null && Request.Form ["y"] != null)
			{
				Session["AvailableWidth"] = Convert.ToInt32 ( Request.Form ["x"]); 
				Session["AvailableHeight"] = Convert.ToInt32 ( Request.Form ["y"]);
			}

			if ( Session[ "User" ] == null )
			{
				Server.Transfer( "Login.aspx" );
				return;
			}
			
			// On postbacks the derived page keeps its toolbar and table state, and only the first
			// request builds them.
			if (!IsPostBack)
			{
				LoadToolbar();	
				LoadTable();
			}
		}

		/// <summary>
		/// Unlike PageLoad, this reloads the toolbar and table even on a postback. It ignores
		/// m_bCheckLogin for the User check, so a page without login checks still needs a User in
		/// the session.
		/// </summary>
		public void Refresh()
		{
			CheckLogin();
	
			if ( Session[ "User" ] == null )
			{
				Server.Transfer( "Login.aspx" );
				return;
			}
			LoadToolbar();
			LoadTable();
		}
	
		/// <summary>
		/// Frame layout: a bordered outer table holds a caption row and a client row. The client
		/// cell holds a table whose single cell has the toolbars and then an inner table with three
		/// cells: "leftclient", the 2px "centerclient" drag bar, and "rightclient". The derived
		/// page's controls go into "rightclient", which is also where DisplayHtml writes messages.
		/// </summary>
		protected virtual System.Web.UI.HtmlControls.HtmlForm GenerateHtmlForm()
		{
			System.Web.UI.HtmlControls.HtmlForm form = new System.Web.UI.HtmlControls.HtmlForm();		
			mainToolbar = new VrToolbar();
			secondaryToolbar = new VrToolbar();

			form.ID = "VrForm";
			form.Attributes.Add("onsubmit", "return validateSubmit()"); 
			mainToolbar.ID = "MainToolbar";
			secondaryToolbar.ID = "SecondaryToolbar";
			spaceLabel.Text = " ";

			System.Web.UI.WebControls.Table outerControl = new System.Web.UI.WebControls.Table();
			
			// Full-screen pages skip the frame: the derived controls go straight into the form,
			// and no leftclient or rightclient cell exists.
			if ( IsFullScreen() )
			{
				AddControlsFromDerivedPage( form );
				return form;
			}

			outerControl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
			outerControl.Height = System.Web.UI.WebControls.Unit.Percentage(100);		
			outerControl.Style.Add("border-style", "solid");
			outerControl.Style.Add("border-width", "2");
			outerControl.Style.Add("align", "center");
			outerControl.BorderColor = System.Drawing.Color.Black;
			outerControl.CellPadding = 0;
			outerControl.CellSpacing = 0;

			System.Web.UI.WebControls.TableRow tableRowCaption = new System.Web.UI.WebControls.TableRow();
			System.Web.UI.WebControls.TableCell tableCellCaption = new System.Web.UI.WebControls.TableCell();		
			tableCellCaption.Height = System.Web.UI.WebControls.Unit.Pixel(20);
			tableCellCaption.Style.Add("text-align", "center");
			tableCellCaption.Style.Add("vertical-align", "center");
			tableCellCaption.Text = PageTitle;
			tableCellCaption.BackColor = System.Drawing.Color.FromArgb(0, 88, 238);
			tableCellCaption.ID = "caption";

			System.Web.UI.WebControls.TableRow tableRowClient = new System.Web.UI.WebControls.TableRow();		
			System.Web.UI.WebControls.TableCell tableCellClient = new System.Web.UI.WebControls.TableCell();

			tableRowCaption.Controls.Add(tableCellCaption);
			tableRowClient.Controls.Add(tableCellClient);

			outerControl.Controls.Add(tableRowCaption);
			outerControl.Controls.Add(tableRowClient);

			form.Controls.Add(outerControl);

			// Hidden field that endDrag fills with the dragged width; its posted value is read
			// back below when the left cell is rebuilt.
			System.Web.UI.LiteralControl literalHiddenInputWidth = new System.Web.UI.LiteralControl("<input type=hidden name=\"leftclientwidth\" value=\"300\">");
			form.Controls.Add(literalHiddenInputWidth);

			System.Web.UI.HtmlControls.HtmlTable tableOuter = new System.Web.UI.HtmlControls.HtmlTable();
			tableOuter.Width = "100%";
			tableOuter.Height = "100%";
			tableOuter.BgColor = COLOR_LEFT;
			tableOuter.Border = 0;
			tableOuter.BorderColor = "Black";
			tableOuter.CellPadding = 0;
			tableOuter.CellSpacing = 0;
			tableOuter.Align="Center";
			System.Web.UI.HtmlControls.HtmlTableRow tableRowOuter1 = new System.Web.UI.HtmlControls.HtmlTableRow();		
			tableRowOuter1.Align = "Left";
			tableRowOuter1.VAlign= "Top";
			System.Web.UI.HtmlControls.HtmlTableCell tableCellOuter1 = new System.Web.UI.HtmlControls.HtmlTableCell();
			tableCellOuter1.ID = "mainCell";
			tableCellOuter1.Align="Left";
			tableCellOuter1.VAlign="Top";
			// bToolbar is read here during Init, so a derived page must set it before OnInit runs
			// for it to take effect.
			if (bToolbar)
			{
				tableCellOuter1.Controls.Add(mainToolbar);
				tableCellOuter1.Controls.Add(secondaryToolbar);
			}
			tableRowOuter1.Controls.Add(tableCellOuter1);
			tableOuter.Controls.Add(tableRowOuter1);
			tableCellClient.Controls.Add(tableOuter);
	
			System.Web.UI.HtmlControls.HtmlTable tableOuter2 = new System.Web.UI.HtmlControls.HtmlTable();		
			tableOuter2.Width = "100%";
			tableOuter2.Height = "100%";
			tableOuter2.BgColor = COLOR_LEFT;
			tableOuter2.CellPadding = 0;
			tableOuter2.CellSpacing = 0;
			tableOuter2.Border = 0;
			tableOuter2.Align="Center";
			System.Web.UI.HtmlControls.HtmlTableRow tableRowOuter2 = new System.Web.UI.HtmlControls.HtmlTableRow();		
			tableRowOuter2.Align = "Left";
			tableRowOuter2.VAlign= "Top";
			tableClientLeftCell = new System.Web.UI.HtmlControls.HtmlTableCell();		
			tableClientLeftCell.ID = "leftclient";
			int nLeftClientWidth;
			// Uses the posted width when it parses as an integer, e.g. "420" gives "420px"; a
			// missing or non-numeric value falls back to the 300px default.
			if (Request.Form["leftclientwidth"] != null && int.TryParse(Request.Form["leftclientwidth"], out nLeftClientWidth))
			{
				tableClientLeftCell.Width = System.Convert.ToString( nLeftClientWidth ) + "px";
			}
			else
			{
				tableClientLeftCell.Width = "300px";
			}
			tableClientLeftCell.Align="Left";
			tableClientLeftCell.VAlign="Top";
			tableClientLeftCell.BgColor=COLOR_LEFT;

			System.Web.UI.HtmlControls.HtmlTableCell tableCellOuter2 = new System.Web.UI.HtmlControls.HtmlTableCell();
			tableCellOuter2.ID = "centerclient";
			tableCellOuter2.Width="2px";
			tableCellOuter2.BgColor=COLOR_LEFT;

			// The div's id must stay "resizeBar", because start() looks it up by that id to attach
			// the drag handler.
			System.Web.UI.LiteralControl lctableCellOuter2 = new System.Web.UI.LiteralControl ("<div \r\n"+
				"				id=\"resizeBar\" style=\"width:100%;height:100%;background-color:Silver\" \r\n"+
				"				onmouseover=\"this.style.cursor='w-resize'\">" );
			tableCellOuter2.Controls.Add( lctableCellOuter2 );
		
			System.Web.UI.HtmlControls.HtmlTableCell tableCellOuter3 = new System.Web.UI.HtmlControls.HtmlTableCell();
			tableCellOuter3.Align="Center";
			tableCellOuter3.VAlign="Top";
			tableCellOuter3.ID = "rightclient";
			tableCellOuter3.BgColor=COLOR_DIALOG_BACKGROUND;
		
			tableRowOuter2.Controls.Add(tableClientLeftCell);
			tableRowOuter2.Controls.Add(tableCellOuter2);
			tableRowOuter2.Controls.Add(tableCellOuter3);

			tableOuter2.Controls.Add(tableRowOuter2);
			tableCellOuter1.Controls.Add(tableOuter2);

			AddControlsFromDerivedPage( tableCellOuter3 );

			return form;
		}

		protected System.Web.UI.HtmlControls.HtmlTableCell GetLeftTableCell()
		{
			return tableClientLeftCell;
		}
    
		/// <summary>
		/// Each pass takes index 0 and then removes that control from the page, so looping Count
		/// times empties the page's collection. Parsed HtmlForm controls are dropped, not moved, so
		/// the generated form is the only form.
		/// </summary>
		protected virtual void AddControlsFromDerivedPage( System.Web.UI.Control parentControl )
		{
			int nControls = this.Controls.Count;
			for ( int i = 0; i < nControls; i++ )
			{
				System.Web.UI.Control control = this.Controls[0];
				if ( ! (control is System.Web.UI.HtmlControls.HtmlForm ) )
					parentControl.Controls.Add( control );
				this.Controls.Remove( control );
			}
		}

		/// <summary>
		/// Looks up the "rightclient" cell anywhere in the page tree and clears it, so the next
		/// content added replaces the previous dialog or message. Nothing happens when the cell is
		/// absent.
		/// </summary>
		static protected void RemoveDialogControls( System.Web.UI.Page page )
		{
			VrPage p = (dormetro.WebPages.VrPage) page;
			if ( p == null )
				return;
			
			System.Web.UI.Control rightClientTableCell = null;
			foreach ( System.Web.UI.Control control in p.Controls )
			{
				rightClientTableCell = p.FindControlRecursive( control, "rightclient" );
				if ( rightClientTableCell != null ) break;
			}
			
			if ( rightClientTableCell != null )
			{
				rightClientTableCell.Controls.Clear();
			}
		}

		/// <summary>
		/// Depth-first search starting from each top-level page control; returns the first control
		/// whose ID matches, or null.
		/// </summary>
		public System.Web.UI.Control FindControlInPage( string id )
		{
			System.Web.UI.Control c = null;

			foreach ( System.Web.UI.Control control in this.Controls )
			{
				c = FindControlRecursive( control, id );
				if ( c != null ) break;
			}

			return c;
		}
		 
		/// <summary>
		/// Pre-order: root is tested before its children, and the first match found in child order
		/// wins. id must not be null, since Equals is called on it.
		/// </summary>
		public System.Web.UI.Control FindControlRecursive( System.Web.UI.Control root, string id )
		{
			if ( id.Equals( root.ID ))
			{
				return root;
			}
			
			System.Web.UI.Control c;
			foreach ( System.Web.UI.Control control in root.Controls )
			{
				c = FindControlRecursive( control, id );
				if ( c != null ) return c;
			}

			return null;
		}

		/// <summary>
		/// Works only if a control with ID "dialogcaption" exists; when it does, it must be an
		/// HtmlTableCell or the cast throws.
		/// </summary>
		public void SetDialogCaption( string sCaption )
		{
			System.Web.UI.HtmlControls.HtmlTableCell c = (System.Web.UI.HtmlControls.HtmlTableCell) FindControlInPage( "dialogcaption" );
			if ( c != null )
				c.InnerText = sCaption;
		}

		public void SetEditAddDialogCaption( bool bEdit )
		{
			// GetObjectType returns 0 when nothing is stored, so the sub-object type is used only
			// when a negative type was stored.
			int iObjectType = GetObjectType();
			if ( iObjectType < 0 ) 
				iObjectType = GetSubObjectType();
			// The type index is turned into a resource key and localized, then prefixed with the
			// localized "Edit" or "Add", e.g. "Edit" + " " + the item name.
			string s = GetString( VrUtils.DecodeObject( iObjectType ) );
			string caption;
			if ( bEdit )
			{
				caption = GetString( "Edit" ) + " " + s;
			}
			else
				caption = GetString( "Add" ) + " " + s;
			
			SetDialogCaption( caption );
		}

		public void SetFormEncoding( string enc )
		{
			mainForm.Enctype = enc;
		}

		/// <summary>
		/// Keeps everything up to and including the last '/', e.g. "a/b/Page.aspx" gives "a/b/". A
		/// string with no '/' is returned unchanged.
		/// </summary>
		public string GetBasePath()
		{
			string fullPath = this.Page.Request.Url.ToString();
			int len = fullPath.LastIndexOf( "/" );
			if ( len >= 0 )
				fullPath = fullPath.Substring(0, len+1 );	

			return fullPath;
		}

		static public string GetString( string id )
		{
			// Entries from the custom XML table take priority over the compiled resources.
			if ( m_hash.Count > 0 )
			{
				string s = (string) m_hash[ id ];
				if ( s != null )
					return s;
			}
			
			// Fallback: the App resource set in this assembly, using the culture VrUtils supplies.
			// ResourceManager returns null for a missing key.
			System.Resources.ResourceManager resMan = new System.Resources.ResourceManager(
				"dormetro.Common.App",
				System.Reflection.Assembly.GetExecutingAssembly() );

			return resMan.GetString( id, VrUtils.GetCultureInfo() );
		}

		/// <summary>
		/// Replaces the shared table each time it is called. sBasePath is joined to the file name
		/// as-is, so it must end with a path separator.
		/// </summary>
		static public void InitStringTable( string sBasePath )
		{
			m_hash = new Hashtable();
	
			XmlDocument xmlDoc = new XmlDocument();
			// No resolver is set, so external DTDs and entities in the file are not fetched.
			xmlDoc.XmlResolver = null;

			xmlDoc.Load( sBasePath + "CustomUI.xml" );

			XmlNodeList nodeList = xmlDoc.SelectNodes("/root/data");
			string val;
			string name;
			// Each /root/data node needs a "name" attribute and a "value" child element. A
			// repeated name overwrites the earlier entry.
			foreach ( XmlNode node in nodeList )
			{
				val = node["value"].InnerText;
				name = node.Attributes.GetNamedItem("name").InnerText;
				m_hash[ name ] = val;
			}
		}
 
		static public void ShowMessage( System.Web.UI.Page page, string message, int type )
		{
			ShowMessage( page, message, type, "center" );
		}

		/// <summary>
		/// The message goes into the HTML without encoding, so callers pass ready-made HTML; the
		/// raw-exception path of DisplayMessage encodes it first.
		/// </summary>
		static public void ShowMessage( System.Web.UI.Page page, string message, int type, string align )
		{
			string imageFile = "info.gif";
			if ( type == MSG_ERROR )
			{
				imageFile = "error.gif";
			}
			else
			{
				imageFile = "info.gif";
			}

			string html = "<br>";

			html += string.Format( "<table border=\"0\" cellpadding=\"5\" cellspacing=\"0\"><tr><td align=\"center\" valign=\"middle\"><img src=\"resources/{0}\"></td><td align=\"{1}\" valign=\"middle\">{2}</td></tr></table>", 
				imageFile, align, message );
			
			DisplayHtml( page, html );
		}

		/// <summary>
		/// id is a resource key. The message shows in the current culture from VrUtils, while the
		/// log gets the lookup without an explicit culture. Refresh then reloads the toolbar and
		/// table so they appear with the message.
		/// </summary>
		public void DisplayMessage( string id, int type )
		{
			System.Resources.ResourceManager resMan = new System.Resources.ResourceManager(
				"dormetro.Common.App",
				System.Reflection.Assembly.GetExecutingAssembly() );

			ShowMessage( this, resMan.GetString( id, VrUtils.GetCultureInfo() ), type );

			if ( type == MSG_ERROR )
			{
				VrUtils.LogMessage( resMan.GetString( id ) );
			}

			Refresh();
		}

		/// <summary>
		/// bRawError shows the exception's own text, HTML-encoded. Otherwise the overload below
		/// picks a message based on the exception type.
		/// </summary>
		public void DisplayMessage( System.Exception ex, bool bRawError )
		{
			if ( bRawError )
			{
				string sMessage = ex.Message;

				ShowMessage( this, HttpUtility.HtmlEncode( sMessage ), MSG_ERROR );

				VrUtils.LogMessage( sMessage );

				Refresh();
			}
			else
				DisplayMessage( ex );
		}
		
		/// <summary>
		/// A VrException supplies its own message. Any other exception shows the generic
		/// Operation_Fail text, and its own message is neither shown nor logged.
		/// </summary>
		public void DisplayMessage( Exception ex ) 
		{ 
			string message = "";
			if ( ex is VrException )
			{
				VrException exVr = (VrException) ex;

				message = exVr.GetMessage();
			}
			else
			{
				System.Resources.ResourceManager resMan = new System.Resources.ResourceManager(
					"dormetro.Common.App",
					System.Reflection.Assembly.GetExecutingAssembly() );

				message = resMan.GetString( "Operation_Fail", VrUtils.GetCultureInfo() );
			}

			ShowMessage( this, message, MSG_ERROR );

			VrUtils.LogMessage( message );

			Refresh();
		} 

		/// <summary>
		/// input must be well-formed XML with one root, because it is parsed before the transform.
		/// </summary>
		static protected void DisplayHtml( System.Web.UI.Page page, string input, string styleSheet )
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.InnerXml = input;
			DisplayHtml( page, doc, styleSheet );
		}

		/// <summary>
		/// Clears the right cell, runs the XSLT file at styleSheet over input, and appends the
		/// output to "rightclient" as a literal.
		/// </summary>
		static protected void DisplayHtml( System.Web.UI.Page page, XmlNode input, string styleSheet )
		{
			RemoveDialogControls( page );
			System.IO.StringWriter sw = new System.IO.StringWriter();
			System.Xml.Xsl.XslTransform xt = new System.Xml.Xsl.XslTransform();
	
			xt.Load( styleSheet );
			xt.Transform( input,null, sw, null);
			System.Web.UI.LiteralControl container = new System.Web.UI.LiteralControl(sw.ToString());
			System.Web.UI.HtmlControls.HtmlTableCell tableCellOuter3 = (System.Web.UI.HtmlControls.HtmlTableCell) page.FindControl( "rightclient" );
			tableCellOuter3.VAlign="top";
			tableCellOuter3.Controls.Add(container);
		}

		static protected void DisplayHtml( System.Web.UI.Page page, string html )
		{
			RemoveDialogControls( page );

			System.Web.UI.LiteralControl container = new System.Web.UI.LiteralControl( html );

			// Uses page.FindControl, which only searches the page's own naming scope, and the cast
			// assumes the control found is a table cell.
			System.Web.UI.HtmlControls.HtmlTableCell tableCellOuter3 = (System.Web.UI.HtmlControls.HtmlTableCell) page.FindControl( "rightclient" );
			tableCellOuter3.VAlign="top";
			tableCellOuter3.Controls.Add(container);
		}

		/// <summary>
		/// ObjectType is stored as a boxed int; 0 is returned when nothing is stored.
		/// </summary>
		public int GetObjectType()
		{
			if (Session[ "ObjectType" ] == null)
				return 0;
			return (int) Session[ "ObjectType" ];
		}

		public int GetSubObjectType()
		{
			if (Session[ "SubObjectType" ] == null)
				return 0;
			return (int) Session[ "SubObjectType" ];
		}

		/// <summary>
		/// Active ids belong to one object type, so switching to a different type resets both the
		/// active id and the sub id to -1 before the new type is stored.
		/// </summary>
		public virtual void SetObjectType( int objectType )
		{
			if ( objectType != GetObjectType() )
			{
				SetActiveId( -1 );
				SetActiveSubId( -1 );
			}
			Session[ "ObjectType" ] = objectType;
		}

		/// <summary>
		/// Only the sub id depends on the sub-object type, so only it is reset.
		/// </summary>
		public virtual void SetSubObjectType( int subObjectType )
		{
			if ( subObjectType != GetSubObjectType() )
				SetActiveSubId( -1 );
			Session[ "SubObjectType" ] = subObjectType;
		}

		public int GetFilterType()
		{
			object objFilterType = Session[ "FilterType" ];
			if (objFilterType == null)
				return 0;
			return (int) objFilterType;
		}

		public void SetFilterType( int filterType )
		{
			Session[ "FilterType" ] = filterType;
		}

		/// <summary>
		/// Ids are stored as strings; a missing entry and a stored "-1" both give -1.
		/// </summary>
		public int GetActiveId()
		{
			string val = (string) Session[ "ActiveId" ];
			if ( val == null )
				return -1;
			int id = System.Convert.ToInt32( val );
			return id;
		}

		/// <summary>
		/// With bDisplayError, a negative id throws a VrException carrying the No_Item_Selected
		/// text. Without it, the negative id is returned as-is.
		/// </summary>
		public int GetActiveId( bool bDisplayError )
		{
			int id = GetActiveId();
			if ( id < 0 )
			{
				if ( bDisplayError ) 
					throw new VrException( GetString( "No_Item_Selected" ) );
			}
			return id;
		}

		public int GetActiveSubId()
		{
			string val = (string) Session[ "ActiveSubId" ];
			if ( val == null )
				return -1;
			int id = System.Convert.ToInt32( val );
			return id;
		}
		
		public void SetActiveId( int id )
		{
			string val = System.Convert.ToString(id);
			Session[ "ActiveId" ] = val; 
		}

		public void SetActiveSubId( int id )
		{
			string val = System.Convert.ToString(id);
			Session[ "ActiveSubId" ] = val; 
		}
		
		/// <summary>
		/// Takes the part after the last '-', e.g. "3-17" gives 17, which is the id part
		/// of a MakeKey key; a key with no '-' is converted as a whole.
		/// </summary>
		public int GetIdFromKey( string key )
		{
			int nPos = key.LastIndexOf( "-" );
			// nPos > 0 rather than >= 0, so a leading '-' is read as a minus sign: "-5" converts
			// whole to -5.
			if ( nPos > 0 )
				key = key.Substring( nPos+1 );

			int id = System.Convert.ToInt32( key );
			return id;
		}

		public object GetActiveObject() 
		{ 
			object obj = null;
			int id = GetActiveId(); 
			if ( id >= 0 )
				obj = GetObjectFromId( id );
			return obj;
		}

		public object GetActiveObject( bool bDisplayError ) 
		{ 
			object obj = null;
			int id = GetActiveId( bDisplayError ); 
			if ( id >= 0 )
				obj = GetObjectFromId( id );
			return obj;
		}

		/// <summary>
		/// Reads the session value directly and does not check for negative values, so after a
		/// reset GetObjectFromSubId receives -1.
		/// </summary>
		public object GetActiveSubObject() 
		{ 
			object obj = null;
			string val = (string) Session[ "ActiveSubId" ];
			if ( val != null )
			{
				int id = System.Convert.ToInt32( val ); 
				obj = GetObjectFromSubId( id );
			}

			return obj;
		}

		public User GetActiveUser() 
		{ 
			return (User) Session[ "User" ];
		}
	
		/// <summary>
		/// Builds the "type-id" keys that ParseKey and GetIdFromKey split, e.g. MakeKey(3, 17)
		/// gives "3-17".
		/// </summary>
		protected string MakeKey( int objectType, int id )
		{
			string sCombo = System.Convert.ToString( objectType ) + "-" + System.Convert.ToString( id );
			return sCombo;
		}

		/// <summary>
		/// Splits at the last '-': "3-17" gives objectType 3 and id 17. A key with no '-', or with
		/// '-' only at index 0, returns false with both set to -1.
		/// </summary>
		protected bool ParseKey( string key, out int objectType, out int id )
		{
			int nPos = key.LastIndexOf( "-" );
			if ( nPos > 0 )
			{
				objectType = System.Convert.ToInt32(key.Substring( 0, nPos ));
				id = System.Convert.ToInt32(key.Substring( nPos+1 ));
				return true;
			}
			else
			{	
				objectType = -1;
				id = -1;
				return false;
			}
		}

		/// <summary>
		/// Returns true only when the caller should go on to run the command itself. Edit and
		/// delete of system objects are refused before any permission check. Logout, help and demo
		/// are handled here and return false, as do refused commands, which also display a message.
		/// </summary>
		protected virtual bool ExecuteCommand( string cmdName, int objectType )
		{
			PermissionManager pm = new PermissionManager();
			pm.SetDataCmd( GetDataCmd() );			

			if ( cmdName.Equals( "actionsedit" ) || cmdName.Equals( "actionsdelete" ) )
			{
				int id = GetActiveId();
				if ( pm.IsSystemObject( objectType, id ) )
				{
					DisplayMessage("Cannot_Update_System_Object", MSG_ERROR);
					return false;
				}
			}

			if ( pm.IsAuthorized( GetActiveUser(), cmdName, objectType ) )
			{
				if ( cmdName.Equals( "logout" ) )
				{
					Logout();
					return false;
				}
				else if ( cmdName.Equals( "help" ) )
				{
					Help();
					return false;
				}
				else if (cmdName.Equals("demo"))
				{
					Demo();
					return false;
				}
				
				return true;
			}
			else
			{
				DisplayMessage("Not_Authorized_Operation", MSG_ERROR);
			}

			return false;
		}

		/// <summary>
		/// Removing the cache entry keyed by user name drops the session id that CheckLogin
		/// compares against. The session is then cleared and abandoned before the transfer to the
		/// login page.
		/// </summary>
		protected void Logout()
		{
			string username = (string) Session[ "Username" ];
			if ( username != null ) Cache.Remove( username );
			Session[ "Username" ] = null;
			Session[ "User" ] = null;
			Session[ "DataCmd" ] = null;
			Session.Abandon();
			Server.Transfer( "Login.aspx" );
		}

		/// <summary>
		/// The cache maps each user name to the one session id allowed to use it. When this session
		/// has no user name, or its cached id is missing or differs, the session is cleared and the
		/// request moves to Login.aspx. The stored message tells which case applied.
		/// </summary>
		protected void CheckLogin()
		{
			if ( ! m_bCheckLogin)
				return;
	
			string id = null;
			string username = (string) Session[ "Username" ];
			if ( username != null )
			{
				id = (string) Cache[ username ];
			}
			if ( id == null || ! id.Equals( Session.SessionID ) )
			{
				Session[ "Username" ] = null;
				Session[ "User" ] = null;
				Session.Abandon();
				
				if ( username == null )
					Session[ "Message" ] = GetString( "Session_Expired" );
				else
					Session[ "Message" ] = GetString( "Forced_Logout" );

				Server.Transfer( "Login.aspx" );
			}
		}
		
		protected void NewWindow(string url)
		{
			Response.Write("<script language=javascript> window.open('" + url + "','new_win');</script>");
		}

		protected void Help()
		{
			NewWindow("/vManageDocs/UserGuide.pdf");
		}

		protected void Demo()
		{
			NewWindow("Intro.aspx?show=1");
		}

		/// <summary>
		/// Appends "field IN (...)" for the selected items, with each value quoted and its single
		/// quotes doubled. For example, selecting O'Neil and Ann gives field IN ('O''Neil','Ann').
		/// An existing clause is extended with AND, and no selection leaves the clause unchanged.
		/// field is inserted as given.
		/// </summary>
		public void BuildWhereClause( System.Web.UI.WebControls.ListBox listBox, string field, ref string sWhereClause )
		{
			System.Collections.IEnumerator items = listBox.Items.GetEnumerator();
			string selection = "";
			while ( items.MoveNext() )
			{
				System.Web.UI.WebControls.ListItem item = (System.Web.UI.WebControls.ListItem) items.Current;
				if ( item.Selected ) 
				{
					string value = "'" + item.Value.Replace( "'", "''" ) + "'";
					if ( selection.Length == 0 )
						selection = value;
					else
						selection = selection + "," + value;
				}
			}
			
			if ( selection.Length == 0 )
				return;

			if ( sWhereClause.Length == 0 )
				sWhereClause += " " + field + " IN (" + selection + ") ";
			else
				sWhereClause += " AND " + field + " IN (" + selection + ") ";		
		}
 
		public void DisplayNoItemsMessage()
		{
			int objectType = GetObjectType();

			// The No_Items_Found text is a format string whose {0} receives the localized name of
			// the current object type.
			mainLabel.Text = string.Format( GetString( "No_Items_Found" ), 
				GetString( VrUtils.DecodeObject(objectType) ) );
			mainVrTable.Visible = false;
		}
		
		/// <summary>
		/// UNKNOWN_INDEX leaves the label and table as they are. An empty table shows the no-items
		/// text and hides the table; otherwise the label shows the plural object name.
		/// </summary>
		public void HandleTableAndLabelVisibility( int objectType )
		{
			if ( objectType == VrUtils.UNKNOWN_INDEX )
				return;

			if ( mainVrTable.GetRowCount() == 0)
			{
				DisplayNoItemsMessage();
				return;
			}
			
			mainLabel.Text = GetString( VrUtils.DecodeObjects(objectType) );
			mainVrTable.Visible = true;
		}

		/// <summary>
		/// 1 when objectType is the session's current type, else 0.
		/// </summary>
		public int GetButtonState( int objectType )
		{
			if ( objectType != GetObjectType() )
				return 0;

			return 1;
		}

		/// <summary>
		/// The cookie expires one year from the server's local time.
		/// </summary>
		public void SetCookie( string sName, string sValue )
		{
			Response.Cookies[ sName ].Value = sValue;
			Response.Cookies[ sName ].Expires = DateTime.Now.AddYears(1);
		}

		public string GetCookie( string sName )
		{
			HttpCookie cookie = Request.Cookies[ sName ];
			if ( cookie != null )
				return cookie.Value;
			else
				return string.Empty;
		}

		/// <summary>
		/// Result codes: 2 is Pass, 0 is Fail, 1 is Warning; any other value gives an empty string.
		/// </summary>
		public string GetResult(int result)
		{
			if (result == 2)
				return GetString("Pass");
			if (result == 0)
				return GetString("Fail");
			if (result == 1)
				return GetString("Warning");
			return "";
		}

		/// <summary>
		/// Maps UserId to UserName for every user the session's command returns; a repeated id
		/// keeps the last name.
		/// </summary>
		public Hashtable GetUsers()
		{
			Hashtable users = new Hashtable();
			
			User tmpUser = new User();
			tmpUser.SetDataCmd( GetDataCmd() );
			User[] usersArr = tmpUser.Get();

			for (int i = 0; i < usersArr.Length; ++i)
			{
				users[usersArr[i].UserId] = usersArr[i].UserName;
			}
			return users;
			
		}

		/// <summary>
		/// Keys are the project ids cast to int, so lookups must use int keys.
		/// </summary>
		public Hashtable GetProjects()
		{
			Hashtable projects = new Hashtable();
			
			Project tmpProject = new Project();
			tmpProject.SetDataCmd( GetDataCmd() );
			Project[] projectsArr = tmpProject.Get();

			for (int i = 0; i < projectsArr.Length; ++i)
			{
				projects[(int) projectsArr[i].ProjecId] = projectsArr[i].Name;
			}
			return projects;
			
		}		

		/// <summary>
		/// Every data helper here goes through this method, so a missing session command logs the
		/// user out; Logout's Server.Transfer ends the request.
		/// </summary>
		public DataCmd GetDataCmd()
		{
			DataCmd cmd = (DataCmd) Session[ "DataCmd" ];
			if ( cmd != null )
				return cmd;

			Logout();
			return null;
		}

		/// <summary>
		/// Maps a VrUtils index to a new data object bound to the session's command. An objectType
		/// matching none of the indexes leaves item null, so the SetDataCmd call below throws.
		/// </summary>
		public DataItem CreateDataItem( int objectType )
		{
			DataItem item = null;

			if ( objectType == VrUtils.ISSUES_INDEX )
				item = new Issue();
			else if ( objectType == VrUtils.REQUIREMENTS_INDEX )
				item = new Requirement();
			else if ( objectType == VrUtils.TESTS_INDEX )
				item = new Test();
			else if ( objectType == VrUtils.SCHEDULES_INDEX )
				item = new Schedule();
			else if ( objectType == VrUtils.PROJECTS_INDEX )
				item = new Project();
			else if ( objectType == VrUtils.MODULES_INDEX )
				item = new qm.Module();
			else if ( objectType == VrUtils.BUILDS_INDEX )
				item = new Build();
			else if ( objectType == VrUtils.RELEASES_INDEX )
				item = new Release();
			else if ( objectType == VrUtils.USERS_INDEX )
				item = new User();
			else if ( objectType == VrUtils.GROUPS_INDEX )
				item = new Group();
			else if ( objectType == VrUtils.GROUPTYPES_INDEX )
				item = new GroupType();
			else if ( objectType == VrUtils.PERMISSIONS_INDEX )
				item = new Permission();
			else if ( objectType == VrUtils.REQUIREMENTTYPE_INDEX )
				item = new RequirementType();
			else if ( objectType == VrUtils.TESTTYPE_INDEX )
				item = new TestType();
			else if ( objectType == VrUtils.ISSUETYPE_INDEX )
				item = new IssueType();
			else if ( objectType == VrUtils.PRIORITY_INDEX )
				item = new Priority();
			else if ( objectType == VrUtils.FREQUENCY_INDEX )
				item = new Frequency();
			else if ( objectType == VrUtils.SEVERITY_INDEX )
				item = new Severity();
			else if ( objectType == VrUtils.STATUS_INDEX )
				item = new Status();
			else if ( objectType == VrUtils.PLATFORM_INDEX )
				item = new Platform();
			else if ( objectType == VrUtils.TESTRESULT_INDEX )
				item = new TestResult();
			else if ( objectType == VrUtils.RESOLUTIONS_INDEX )
				item = new Resolution();
			else if ( objectType == VrUtils.TESTRUN_INDEX )
				item = new TestRun();
			else if ( objectType == VrUtils.TESTSTEP_INDEX )
				item = new TestStep();
			else if ( objectType == VrUtils.TESTSTEPRUN_INDEX )
				item = new TestStepRun();
			else if ( objectType == VrUtils.ISSUEWORKFLOW_INDEX )
				item = new IssueWorkflow();
			else if ( objectType == VrUtils.FILTERS_INDEX )
				item = new Filter();
			
			item.SetDataCmd( GetDataCmd() );
			return item;
		}

		/// <summary>
		/// Begin, Commit and Rollback all use the same session command, so a transaction spans
		/// every call made on that session between them.
		/// </summary>
		public bool BeginTransaction()
		{
			DataCmd cmd = GetDataCmd();
			cmd.BeginTransaction();

			return true;
		}

		public void Commit()
		{
			DataCmd cmd = GetDataCmd();
			cmd.Commit();
		}

		public void Rollback()
		{
			DataCmd cmd = GetDataCmd();
			cmd.Rollback();
		}

		/// <summary>
		/// Only TextBox, HtmlInputText and HtmlTextArea are read. Any other control counts as empty
		/// and so always throws. The Empty_Field text receives sFieldName as {0}.
		/// </summary>
		public void NonZeroLengthValidate( System.Web.UI.Control ctrl, string sFieldName )
		{
			string s = string.Empty;
			if ( ctrl is System.Web.UI.WebControls.TextBox )
			{
				s = ((System.Web.UI.WebControls.TextBox) ctrl).Text;
			}
			else if ( ctrl is System.Web.UI.HtmlControls.HtmlInputText )
			{
				s = ((System.Web.UI.HtmlControls.HtmlInputText) ctrl).Value;
			}
			else if ( ctrl is System.Web.UI.HtmlControls.HtmlTextArea )
			{
				s = ((System.Web.UI.HtmlControls.HtmlTextArea) ctrl).Value;
			}
	
			if ( s.Equals( string.Empty ) )
			{
				string message = string.Format( GetString( "Empty_Field" ), sFieldName ); 
				throw new VrException( message );
			}
		}

		/// <summary>
		/// Checks the whole page tree and stops at the first text control failing the length rule.
		/// </summary>
		public bool TextLengthValidate()
		{
			foreach ( System.Web.UI.Control control in this.Controls )
			{
				if ( ! TextLengthValidateRecursive( control )) return false;
			}
			
			return true;
		}

		public bool TextLengthValidateRecursive( System.Web.UI.Control root )
		{
			string s = string.Empty;
			if ( root is System.Web.UI.WebControls.TextBox )
			{
				s = ((System.Web.UI.WebControls.TextBox) root).Text;
			}
			else if ( root is System.Web.UI.HtmlControls.HtmlInputText )
			{
				s = ((System.Web.UI.HtmlControls.HtmlInputText) root).Value;
			}
			else if ( root is System.Web.UI.HtmlControls.HtmlTextArea )
			{
				s = ((System.Web.UI.HtmlControls.HtmlTextArea) root).Value;
			}
	
			// Fails at 256 characters or more, and passes the offending text into the
			// Length_Validation_Failed format.
			if ( s.Length >= 256 )
			{
				string message = string.Format( GetString( "Length_Validation_Failed" ), s ); 
				MessageBox.Show( message );
				return false;
			}
			
			foreach ( System.Web.UI.Control control in root.Controls )
			{
				if ( ! TextLengthValidateRecursive( control )) return false;
			}
			
			return true;
		}

		/// <summary>
		/// The query value must be exactly "1"; openVtReport in the page script opens reports that
		/// way.
		/// </summary>
		public bool IsFullScreen()
		{
			if ( m_bFullScreen )
				return true;

			string s = Request.QueryString ["fullscreen"];
			if ( s != null && s.Equals("1") )
				return true;
				
			return false;
		}

		protected string GetImagePath()
		{
			return "resources/";
		}

		/// <summary>
		/// Emits a script that focuses the control on window.onload, addressing it as
		/// document.&lt;form client id&gt;['&lt;unique id&gt;']. The control must sit inside an
		/// HtmlForm for the parent walk to end. The fixed "SetFocus" key means only the first
		/// registered block per page is kept.
		/// </summary>
		static public void SetFocus( System.Web.UI.Control control )
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			sb.Append( "\r\n<script language='JavaScript'>\r\n");
			sb.Append( "<!--\r\n" );
			sb.Append( "function SetFocus()\r\n" );
			sb.Append( "{\r\n" );
			sb.Append( "\tdocument." );

			System.Web.UI.Control c = control.Parent;
			for ( ; ; )
			{
				if ( c is System.Web.UI.HtmlControls.HtmlForm )
					break;
				c = c.Parent;
			}
			sb.Append( c.ClientID );

			sb.Append( "['" );
			sb.Append( control.UniqueID  );
			sb.Append( "'].focus();\r\n" );
			sb.Append( "}\r\n" );
			sb.Append( "window.onload = SetFocus;\r\n" );
			sb.Append( "// -->\r\n" );
			sb.Append( "</script>");
	
			control.Page.RegisterClientScriptBlock ("SetFocus", sb.ToString() );
		}

		/// <summary>
		/// SMTP server, credentials and sender address are read from the database on each call
		/// through the session's command.
		/// </summary>
		protected void Notify( string to, string subject, string message )
		{
			SmtpSetting setting = new SmtpSetting();
			setting.SetDataCmd( GetDataCmd() );
			setting = setting.Get();
			
			Message m = new Message( to, setting.FromAddress, subject, message );
			MailServer.Send( m, setting.SmtpServer, setting.SmtpUser, setting.SmtpPassword );
		}

		/// <summary>
		/// A control's ID minus its first three characters is the string key, e.g. "lblName" looks
		/// up "Name". Only Labels whose ID starts with "lbl" change, except lblMessage. Buttons and
		/// CheckBoxes change whatever the prefix. An empty or missing string leaves the text alone.
		/// Types are matched by exact class name, so subclasses are skipped. Children are always
		/// visited.
		/// </summary>
		public static void Localize( System.Web.UI.Control parent )
		{
			string name = parent.ID;
			if ( name != null && name.Length >= 4 )
			{
				name = name.Substring( 3 );
				string s = GetString( name );
				if ( s != null && s.Length > 0 )
				{
					if (parent.GetType().Name.Equals("Label") && parent.ID.Substring(0, 3).Equals("lbl"))
					{
						if (!parent.ID.Equals("lblMessage"))//doesn't change the lblMessage
						{
							((System.Web.UI.WebControls.Label) parent).Text = s;
						}
					}
					else if ( parent.GetType().Name.Equals( "Button" ) )
						((System.Web.UI.WebControls.Button) parent).Text = s;
					else if ( parent.GetType().Name.Equals( "CheckBox" ) )
						((System.Web.UI.WebControls.CheckBox) parent).Text = s;					
					else if ( parent.GetType().Name.Equals( "RadioButtonList" ) )
					{
						System.Web.UI.WebControls.RadioButtonList list = (System.Web.UI.WebControls.RadioButtonList) parent;

						// Each item's "id" attribute, minus three characters, is the key. Item
						// text is set without the empty check used above, so a missing key gives
						// the item null text.
						for ( int i = 0; i < list.Items.Count; i++ )
						{
							string n = list.Items[i].Attributes ["id"];
							if ( n != null && n.Length >= 4 )
							{
								n = n.Substring( 3 );
								list.Items[i].Text = GetString( n );
							}
						}
					}
				}
			}
		
			if ( parent.HasControls() )
			{
				foreach ( System.Web.UI.Control control in parent.Controls )
				{
					VrPage.Localize( control );
				}
			}
		}
	}
}
