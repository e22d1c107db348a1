/*
 * Builds a toolbar as a one-row HTML table in which every button is a cell holding an image
 * button, a link button or both. A narrow spacing cell goes before and after each button, and a
 * button without a command name becomes a vertical separator. Clicks on either kind of control
 * raise the toolbar's OnClick event. InitTable must run before buttons are added. The button list
 * is stored in view state so that LoadViewState can rebuild the buttons on postback.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace qm.WebPages
{
	/// <summary>
	/// Serializable because button descriptions are kept in view state.
	/// </summary>
	[Serializable()]
	public class VrButtonInfo
	{
		public const int NORMAL		= 0;
		public const int SELECTED	= 1;
		public const int DISABLED	= 2;

		private string text;
		private string imageFile;
		private string commandName;
		private Guid clsid;

		/// <summary>
		/// A width of -1 means no explicit width; AddButton sizes controls only when Width is above
		/// zero.
		/// </summary>
		private int width = -1;
		private int height = 24;
		private int spacing = 2;

		public int state;

		public string Text
		{
			get {
				return text;
			}
			set {
				text = value;
			}
		}

		public string ImageFile
		{
			get {
				return imageFile;
			}
			set {
				imageFile = value;
			}
		}

		public string CommandName
		{
			get {
				return commandName;
			}
			set {
				commandName = value;
			}
		}

		public Guid Clsid
		{
			get {
				return clsid;
			}
			set {
				clsid = value;
			}
		}

		public int Width
		{
			get {
				return width;
			}
			set {
				width = value;
			}
		}

		public int Height
		{
			get {
				return height;
			}
			set {
				height = value;
			}
		}

		public int Spacing
		{
			get {
				return spacing;
			}
			set {
				spacing = value;
			}
		}

		public int State
		{
			get {
				return state;
			}
			set {
				state = value;
			}
		}
	}

	[ToolboxData("<{0}:VrToolbar runat=server></{0}:VrToolbar>")]
	[
		DefaultProperty("Text")
	]
	public class VrToolbar : Table
	{
		// constructor
		public VrToolbar()
		{
		}

		// private data members
		private string imagePath		= "";
		private TableRow tableRow;
		private TableCell bufferCell;
		ArrayList btnInfoList;
		private bool m_bShowSeparator = true;

		private Color m_selectedColor	= Color.FromArgb(208, 231, 255);
		private Color m_separatorColor	= Color.FromArgb(208, 208, 208);

		// event member
		public event System.EventHandler OnClick;

		// public member functions
		public void InitTable()
		{
			// clear all the table cells first
			Controls.Clear();

			// Creates the row, the filler cell and the button list that AddButton and Render rely
			// on; before this runs, those fields are null.
			tableRow = new TableRow();
			bufferCell = new TableCell();
			btnInfoList = new ArrayList();

			Style.Add("border-top-width", "0");
			Style.Add("border-left-width", "0");
			Style.Add("border-right-width", "0");

			CellPadding			= 2;
			CellSpacing			= 0;
			BorderWidth			= 1;
			Width				= Unit.Percentage(100);
			Height				= Unit.Pixel(32);
			BackColor			= Color.FromArgb(240, 240, 240);
			BorderColor			= m_separatorColor;

			bufferCell.Height	= Unit.Percentage(100);
			bufferCell.Width	= Unit.Percentage(100);
			tableRow.Height		= Unit.Percentage(100);

			this.Controls.Add(tableRow);
		}

		protected override void Render(HtmlTextWriter output)
		{
			// The filler cell is appended only while rendering, so it takes the width left after
			// the buttons. It is removed afterwards so repeated renders do not stack copies.
			tableRow.Controls.Add(bufferCell);
			base.Render(output);
			tableRow.Controls.Remove(bufferCell);
		}

		protected override void LoadViewState(object savedState)
		{
			InitTable();

			base.LoadViewState (savedState);

			// The saved list holds the image path first and then one VrButtonInfo per added item.
			// Buttons are re-added through the three-argument AddButton, so they come back in the
			// NORMAL state.
			ArrayList loadList	= (ArrayList)ViewState["VrToolbar"];

			IEnumerator en		= loadList.GetEnumerator();
			en.MoveNext();
			imagePath			= (string)en.Current;

			while (en.MoveNext()) {
				VrButtonInfo btnInfo = (VrButtonInfo)en.Current;
				AddButton(btnInfo.Text, btnInfo.ImageFile, btnInfo.CommandName);
			}
		}

		protected override Object SaveViewState()
		{
			// The list saved is btnInfoList itself, with the image path inserted at position 0 to
			// match the layout LoadViewState reads.
			ArrayList saveList	= btnInfoList;
			saveList.Insert(0, imagePath);

			ViewState["VrToolbar"]	= saveList;
			object obj			= base.SaveViewState ();

			return obj;
		}	

		public string AddButton(string text, string imageFile, string cmdName)
		{
			return AddButton(text, imageFile, cmdName, VrButtonInfo.NORMAL);
		}

		public string AddButton(string text, string imageFile, string cmdName, int state)
		{
			AddSpacing();
			bool bIsSeparator	= false;

			// A null command name marks a separator: it gets the inner border table below instead
			// of a state colour.
			if (cmdName == null) {
				bIsSeparator	= true;
			}

			VrButtonInfo info = new VrButtonInfo();
			info.Text			= text;
			info.ImageFile		= imageFile;
			info.CommandName	= cmdName;
			info.State			= state;
			info.Clsid			= Guid.NewGuid();

			btnInfoList.Add(info);

			TableCell cell = new TableCell();
			cell.HorizontalAlign= HorizontalAlign.Center;

			if (imageFile != null) {

				ImageButton imgBtn	= new ImageButton();
				imgBtn.Attributes.Add("style", "vertical-align: middle");
				imgBtn.ImageUrl		= imagePath + imageFile;

				imgBtn.CommandName	= cmdName;

				if (info.Width > 0) {
					imgBtn.Width	= Unit.Pixel(info.Width);
				}
				// Control ids are built from the command name plus the image file, or the text
				// plus the command name. Each button therefore needs a distinct combination to
				// keep its postback events apart.
				imgBtn.ID			= cmdName + imageFile;
				imgBtn.Click		+= new ImageClickEventHandler(ImageButton_Click);

				cell.Controls.Add(imgBtn);
			}

			if (text != null) {

				LinkButton lnkBtn	= new LinkButton();
				lnkBtn.Attributes.Add("style", "text-decoration: none; vertical-align: middle; color: DarkBlue");
				lnkBtn.Font.Size	= 8;
				lnkBtn.Font.Name	= "Verdana";
				lnkBtn.Text			= text;
				lnkBtn.Style.Add("align", "center");
				lnkBtn.CommandName	= cmdName;

				double ratio = 1.0;
				CultureInfo ci = VrUtils.GetCultureInfo();
				// Japanese and Chinese labels get twice the width.
				if (ci.TwoLetterISOLanguageName.Equals("ja") || ci.TwoLetterISOLanguageName.Equals("zh")) {
					ratio = 2.0;
				}

				if (info.Width > 0) {
					lnkBtn.Width	= Unit.Pixel((int)(ratio * info.Width));
				}
				lnkBtn.ID			= text + cmdName;
				lnkBtn.Click		+= new EventHandler(LinkButton_Click);

				cell.Controls.Add(lnkBtn);
			}

			if (bIsSeparator && m_bShowSeparator) {
				Table innerTable		= new Table();
				innerTable.CellPadding	= 0;
				innerTable.CellSpacing	= 0;
				innerTable.BorderWidth	= 1;
				innerTable.Style.Add("border-right-width", "0");
				innerTable.BorderColor	= m_separatorColor;
				innerTable.Height		= Unit.Percentage(100);

				TableRow	row			= new TableRow();
				row.VerticalAlign		= VerticalAlign.Middle;
				row.HorizontalAlign		= HorizontalAlign.Center;
				row.Height				= Unit.Percentage(100);


				// The inner table's border, with its right side removed, plus a zero-width light
				// gray cell draws the separator.
				TableCell cell2			= new TableCell();

				cell2.Width				= Unit.Pixel(0);
				cell2.Height			= Unit.Percentage(100);
				cell2.BackColor			= Color.LightGray;
				cell2.BorderColor		= Color.LightGray;

				row.Controls.Add(cell2);
				innerTable.Controls.Add(row);

				cell.VerticalAlign		= VerticalAlign.Middle;
				cell.HorizontalAlign	= HorizontalAlign.Center;
				cell.Controls.Add(innerTable);
			}
			else {

				switch (state) {
					case VrButtonInfo.SELECTED: cell.BackColor = m_selectedColor; break;
					case VrButtonInfo.DISABLED: cell.BackColor = Color.LightGray; break;
					default: break;
				}
			}

			tableRow.Controls.Add(cell);
			AddSpacing();

			// The returned string is a new Guid for each call, also stored as Clsid in the button
			// info.
			return info.Clsid.ToString();
		}

		private void ImageButton_Click(Object sender, ImageClickEventArgs e)
		{
			ImageButton imgBtn	= (ImageButton) sender;
			OnClick(sender, e);
		}

		private void LinkButton_Click(Object sender, EventArgs e)
		{
			LinkButton lnkBtn	= (LinkButton) sender;
			OnClick(sender, e);
		}

		public void ClearButtons()
		{
			// Empties the row and keeps it as the only child of the table.
			btnInfoList.Clear();
			tableRow.Controls.Clear();
			Controls.Clear();
			Controls.Add(tableRow);
		}

		/// <summary>
		/// Uses the default Spacing of 2 pixels from a fresh VrButtonInfo.
		/// </summary>
		public void AddSpacing()
		{
			VrButtonInfo btnInfo = new VrButtonInfo();
			AddSpacing(btnInfo.Spacing);
		}

		private void AddSpacing(int width)
		{
			TableCell cell	= new TableCell();
			VrButtonInfo btnInfo = new VrButtonInfo();
			Label	label	= new Label();
			label.Width		= Unit.Pixel(width);
			cell.Controls.Add(label);
			tableRow.Controls.Add(cell);
		}

		public void AddSeparator()
		{
			AddButton(null, null, null);
		}

		public string ImagePath
		{
			get {
				return imagePath;
			}
			set {
				imagePath = value;
			}
		}
	}
}
