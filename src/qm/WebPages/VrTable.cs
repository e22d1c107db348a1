using System;
using System.Drawing;

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using System.Collections;

namespace qm.WebPages
{
	//The class to compare 2 table rows
	public class RowComparer : IComparer
	{
		/// <summary>
		/// Index counts only TableCell children. When an action cell is present it is cell 0, so
		/// data columns start at 1.
		/// </summary>
		private int column = -1;
		private int nType = 1;
		private bool bAscending = true;

		//Initialize the comparer
		public RowComparer(int col, int type, bool ascending)
		{
			column = col;
			nType = type;
			bAscending = ascending;
		}

		//Method for comparison
		public int Compare(object obj1, object obj2)
		{
			int col = 0;
			string item1 = "";
			string item2 = "";
			TableRow row1 = (TableRow)obj1;
			TableRow row2 = (TableRow)obj2;

			//Get the first item
			foreach(Control cont in row1.Controls)
			{
				if(cont is TableCell)
				{
					// If the row has fewer cells than column, the item stays empty and compares as
					// "".
					if(col == column)
					{
						TableCell cell = (TableCell)cont;
						item1 = cell.Text;
					}
					col++;
				}
			}

			col = 0;
			//Get the second item
			foreach(Control cont in row2.Controls)
			{
				if(cont is TableCell)
				{
					if(col == column)
					{
						TableCell cell = (TableCell)cont;
						item2 = cell.Text;
					}
					col++;
				}
			}

			if(bAscending)
			{
				// Numeric mode uses int.Parse, so a cell that is empty or not an integer throws
				// while sorting.
				if(nType == 1)	//string sorting
					return item1.CompareTo(item2);
				else	//numeric
					return int.Parse(item1) - int.Parse(item2);
			}
			else
				{
				if(nType == 1)	//string sorting
					return item2.CompareTo(item1);
				else	//numeric
					return int.Parse(item2) - int.Parse(item1);
			}
		}
	}

	/// <summary>
	/// Class VrTable
	/// </summary>
	[ToolboxData("<{0}:VrTable runat=server></{0}:VrTable>"),Serializable]
	public class VrTable : Table
	{
		// Sorting string types
		public const int STRING_SORT = 1;
		// Sorting number types
		public const int NUMBER_SORT = 2;

		/// <summary>
		/// One entry per data column, indexed by column minus 1 because column 0 is the action
		/// cell.
		/// </summary>
		private int[] sortType;

		private int lastSortedCol = -1;
		private string actionVerb = "Action";
		private bool actionSelect = true;
		private bool actionEdit = true;
		private bool actionDelete = true;
		private bool bHeader = false;

		/// <summary>
		/// A fresh Guid prefixes every child ID, so two tables on one page never produce the same
		/// control IDs.
		/// </summary>
		private System.Guid clsid;

		private TableRow headerRow = new TableRow();
		private string imagePath = "";

		//Color definitions
		private string selectedRowKey = "";
		private Color headerColor = Color.FromArgb(221,255,238);
		private Color evenColor = Color.FromArgb(247,247,247);
		private Color oddColor = Color.White;
		private Color selectedColor = Color.FromArgb(208,231,255);

		#region Events
		/// <summary>
		/// The event is fired whenn an item is selected by the user
		/// </summary>
		public event EventHandler OnSelectRow;
		/// <summary>
		/// The event is fired when an item is selected for edit mode by the user
		/// </summary>
		public event EventHandler OnEditRow;
		/// <summary>
		/// The event is fired when an item is selected for deletion by the user
		/// </summary>
		public event EventHandler OnDeleteRow;
		#endregion

		public VrTable()
			: base()
		{
			BorderWidth = 1;
			GridLines = GridLines.Both;
			CellSpacing = 0;
			CellPadding = 4;
			BorderColor = Color.FromArgb(221,221,221);
			BackColor = Color.White;
			clsid = System.Guid.NewGuid();
		}

		//Control rendering
		protected override void Render(HtmlTextWriter output)
		{
			int nRow = 0;
			foreach(Control cont in Controls)
			{
				if(cont is TableRow)
				{
					TableRow row = (TableRow)cont;
					string key = GetKey(row);
					// Colour precedence is header first, then the selected row, then alternating
					// stripes counted over all rows including the header.
					if(bHeader && nRow == 0)
					{
						row.BackColor = headerColor;
						row.ForeColor = Color.Black;
					}
					else if(selectedRowKey.Equals(key))
					{
						row.BackColor = selectedColor;
						row.ForeColor = Color.Black;
					}
					else if(nRow % 2 == 1)
					{
						row.BackColor = oddColor;
						row.ForeColor = Color.Black;
					}
					else if(nRow % 2 == 0)
					{
						row.BackColor = evenColor;
						row.ForeColor = Color.Black;
					}
					nRow++;
				}
			}
			base.Render(output);
		}

		protected override void LoadViewState(object savedState)
		{
			base.LoadViewState(savedState);

			// Values are read back positionally in exactly the order SaveViewState adds them.
			// Adding, removing or reordering a field in one method without the other breaks every
			// postback.
			ArrayList savedValues = (ArrayList)ViewState["VrTable"];
			IEnumerator etr = savedValues.GetEnumerator();
			etr.MoveNext();
			sortType = (int[])etr.Current;
			etr.MoveNext();
			lastSortedCol = (int) etr.Current;
			etr.MoveNext();
			clsid = (System.Guid) etr.Current;
			etr.MoveNext();
			imagePath = (string) etr.Current;
			etr.MoveNext();
			bHeader = (bool) etr.Current;
			etr.MoveNext();
			headerColor = (Color) etr.Current;
			etr.MoveNext();
			evenColor = (Color) etr.Current;
			etr.MoveNext();
			oddColor = (Color) etr.Current;
			etr.MoveNext();
			selectedRowKey = (string) etr.Current;
			etr.MoveNext();
			actionSelect = (bool) etr.Current;
			etr.MoveNext();
			actionEdit = (bool) etr.Current;
			etr.MoveNext();
			actionDelete = (bool) etr.Current;
			etr.MoveNext();
			int rows = (int) etr.Current;
			// The saved rows replace any built before the load; row 0 is the header row again.
			ClearRows();
			// A table without actions saved no action cell, so its cells are columns from 1.
			int first = (actionSelect || actionEdit || actionDelete) ? 0 : 1;
			for(int i = 0; i < rows; i++)
			{
				TableRow row = (i == 0) ? headerRow : new TableRow();
				etr.MoveNext();
				string key = (string) etr.Current;
				// Rows are rebuilt on each postback with the same key-based IDs, so the button
				// click events can be matched back to their controls.
				SetID(row, key, null);

				etr.MoveNext();
				int colums = (int) etr.Current;
				for(int j = 0; j < colums; j++)
				{
					TableCell cell = new TableCell();
					etr.MoveNext();
					string sText = (string) etr.Current;

					// Row 0 is the header. Its non-action cells become sort links again, with the
					// same column index they had when first set.
					if(i == 0 && j + first != 0)
					{
						//Add the sort button in headers
						AddSortButton(cell, j + first, sText);
					}
					else
					{
						cell.Text = sText;
					}
					row.Controls.Add(cell);

					//Add the action cell to the table
					if(j + first == 0)
					{
						// The action cell gets its buttons recreated.
						AddActionCellContents(row, cell, (i == 0));
					}
				}
				this.Controls.Add(row);
			}
		}

		/// <summary>
		/// Store the view state of the control
		/// </summary>
		/// <returns></returns>
		protected override object SaveViewState()
		{
			//Save all the rows & cells, and the control properties
			ArrayList serverValues = new ArrayList();
			serverValues.Add(sortType);
			serverValues.Add(lastSortedCol);
			serverValues.Add(clsid);
			serverValues.Add(imagePath);
			serverValues.Add(bHeader);
			serverValues.Add(headerColor);
			serverValues.Add(evenColor);
			serverValues.Add(oddColor);
			serverValues.Add(selectedRowKey);
			serverValues.Add(actionSelect);
			serverValues.Add(actionEdit);
			serverValues.Add(actionDelete);
			serverValues.Add(this.Controls.Count);

			foreach(object cont in this.Controls)
			{
				if(cont is TableRow)
				{
					TableRow row = (TableRow) cont;
					string key = GetKey(row);
					serverValues.Add(key);
					int cols = 0;
					foreach(Control cell in row.Controls)
					{
						if(cell is TableCell)
						{
							cols++;
						}
					}
					serverValues.Add(cols);
					foreach(Control cell in row.Controls)
					{
						if(cell is TableCell)
						{
							TableCell ce = (TableCell)cell;
							if(ce.Controls.Count > 0)
							{
								IEnumerator etr = ce.Controls.GetEnumerator();
								etr.MoveNext();
								Control cont1 = (Control)etr.Current;
								// For a cell holding a link, the saved value is the link text, so
								// the header label survives the round trip.
								if(cont1 is LinkButton)
								{
									LinkButton link = (LinkButton)cont1;
									serverValues.Add(link.Text);
								}
								else
								{
									serverValues.Add(ce.Text);
								}
							}
							else
							{
								serverValues.Add(ce.Text);
							}
						}
					}
				}
			}
			ViewState["VrTable"] = serverValues;
			return base.SaveViewState();
		}

		/// <summary>
		/// Add a new row to the table
		/// </summary>
		/// <param name="key">the unique id to be used for the row</param>
		/// <param name="row">the row</param>
		public void AddRow(string key, TableRow row)
		{
			// The key must be unique among rows, because GetRow and the button handlers locate the
			// row by it.
			SetID(row, key, null);
			AddActionCell(row, false);
			this.Controls.Add(row);
		}

		/// <summary>
		/// Add a new row to the table
		/// </summary>
		/// <param name="key">the unique id to be used for the row</param>
		/// <param name="sCols">Array of column values</param>
		public void AddRow(string key, params string[] sCols)
		{
			TableRow row = new TableRow();
			for(int i=0; i < sCols.Length; i++)
			{
				TableCell cell = new TableCell();
				// Text is HTML-encoded here, except the report links the test run lists make and the
				// line breaks of the issue workflow. LoadViewState restores it as already encoded text.
				cell.Text = System.Text.RegularExpressions.Regex.IsMatch("" + sCols[i], "^<a href=\"javascript:openVtReport\\(\\d+\\)\">[^<]*</a>$") ? sCols[i] : HttpUtility.HtmlEncode(sCols[i]).Replace("&lt;br&gt;", "<br>");
				row.Controls.Add(cell);
			}
			AddRow(key, row);
		}

		/// <summary>
		/// Edit values in the given row
		/// </summary>
		/// <param name="key">The Unique id given when added</param>
		/// <param name="sCols">Array of column values</param>
		public void EditRow(string key, string[] sCols)
		{
			TableRow row = GetRow(key);
			// The row keeps its ID and its position and only its cells are replaced. An unknown
			// key leaves row null and fails here.
			row.Controls.Clear();
			for(int i = 0; i < sCols.Length; i++)
			{
				TableCell cell = new TableCell();
				cell.Text = HttpUtility.HtmlEncode(sCols[i]);
				row.Controls.Add(cell);
			}
			AddActionCell(row, false);
		}

		/// <summary>
		/// Delete a row from the table
		/// </summary>
		/// <param name="key">The unique key of the row</param>
		public void DeleteRow(string key)
		{
			TableRow row = GetRow(key);
			if(row != null)
			{
				this.Controls.Remove(row);
			}
		}

		/// <summary>
		/// Clear all the rows and controls from the table
		/// </summary>
		public void ClearRows()
		{
			this.Controls.Clear();
			// The header row is reused, so its cells must be emptied too, or the next SetHeader
			// appends a second set.
			headerRow.Controls.Clear();
		}

		/// <summary>
		/// Sets the selected row using the key
		/// </summary>
		/// <param name="key"></param>
		public void SelectRow(string key)
		{
			// A null key clears the selection, so no row is highlighted.
			if(key == null)
			{
				selectedRowKey = string.Empty;
				return;
			}
			selectedRowKey = key;
		}

		/// <summary>
		/// Gets the row that matches the key
		/// </summary>
		/// <param name="key">the unique key for the row</param>
		/// <returns>TableRow</returns>
		private TableRow GetRow(string key)
		{
			IEnumerator ie = this.Controls.GetEnumerator();
			while(ie.MoveNext())
			{
				object cont = ie.Current;
				if(cont is TableRow)
				{
					TableRow row = (TableRow) cont;
					if(key.Equals(GetKey(row)))
					{
						return row;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Get the number of rows currently in the Table
		/// </summary>
		/// <returns></returns>
		public int GetRowCount()
		{
			int nRows = 0;
			//Count rows
			IEnumerator ie = this.Controls.GetEnumerator();
			while(ie.MoveNext())
			{
				object cont = ie.Current;
				if(cont is TableRow)
				{
					// The header row is excluded, so the count covers data rows only.
					if(cont != headerRow)
						nRows++;
				}
			}
			return nRows;
		}

		#region Headers
		// Setting up the table header with types
		public void SetHeader(string[] sHeaders, int[] aSortType)
		{
			SetHeader(sHeaders);
			sortType = aSortType;
		}

		// To set up the table header
		public void SetHeader(string[] sHeaders)
		{
			// Runs one extra pass, because index 0 is the action column. Header i maps to
			// sHeaders[i - 1], so the sort link for column i matches cell i of the data rows.
			for(int i = 0; i <= sHeaders.Length; i++)
			{
				//Skip the action column if all the actions are false
				if(i == 0 && !actionSelect && !actionEdit && !actionDelete)
				{
					continue;
				}
				TableCell cell = new TableCell();
				if(i != 0)
				{
					AddSortButton(cell, i, sHeaders[i - 1]);
				}
				else
				{
					cell.Text = actionVerb;
				}
				headerRow.Controls.Add(cell);
			}
			// The header uses key "0", so data rows must not use "0" as their key.
			SetID(headerRow, "0", null);
			// Inserted at position 0 because Render, Sort and LoadViewState all treat the first
			// row as the header.
			this.Controls.AddAt(0, headerRow);
			bHeader = true;
		}
		#endregion

		/// <summary>
		/// Action cell contents are added to the given cell
		/// </summary>
		/// <param name="row"></param>
		/// <param name="cell"></param>
		/// <param name="bHeader"></param>
		private void AddActionCellContents(TableRow row, TableCell cell, bool bHeader)
		{
			// Clearing first lets this run again on rebuilt rows without duplicating buttons.
			cell.Controls.Clear();
			//Adding images to normal rows
			if(!bHeader)
			{
				//Add the respective buttons
				if(actionSelect)
				{
					ImageButton select = new ImageButton();
					select.AlternateText = "Select";
					select.ImageUrl = imagePath + "select.gif";
					cell.Controls.Add(select);
					SetID(select, GetKey(row), "S");
					select.Click += new ImageClickEventHandler(ImageButton_Click);
				}
				if(actionEdit)
				{
					ImageButton edit = new ImageButton();
					edit.AlternateText = "Edit";
					edit.ImageUrl = imagePath + "edit.gif";
					cell.Controls.Add(edit);
					SetID(edit, GetKey(row), "E");
					edit.Click += new ImageClickEventHandler(ImageButton_Click);
				}
				if(actionDelete)
				{
					ImageButton delete = new ImageButton();
					delete.AlternateText = "Delete";
					delete.ImageUrl = imagePath + "delete.gif";
					cell.Controls.Add(delete);
					SetID(delete, GetKey(row), "D");
					delete.Click += new ImageClickEventHandler(ImageButton_Click);
				}
			}
			//Action columns for the header
			else
			{
				//Add the verb text
				cell.Text = actionVerb;
			}
		}

		//Add the action cell to the row
		private void AddActionCell(TableRow row, bool bHeader)
		{
			//Return if all action are false
			if(!actionSelect && !actionEdit && !actionDelete)
			{
				return;
			}
			
			//Create the cell
			TableCell cell = new TableCell();

			//populate with contents
			AddActionCellContents(row, cell, bHeader);
		
			//Add the action cell to the row
			row.Controls.AddAt(0, cell);
		}

		//Adds a sort button to the cell
		private void AddSortButton(TableCell cell, int col, string sText)
		{
			LinkButton button = new LinkButton();
			button.Text = sText;
			button.Attributes.Add("style","font-weight: normal; color: #000000; text-decoration: none;");
			cell.Controls.Add(button);
			// The column number is stored as the key of the link ID, and LinkButton_Click parses
			// it back.
			SetID(button, Convert.ToString(col), "L");
			button.Click += new EventHandler(LinkButton_Click);
		}

		#region Utilities
		/// <summary>
		/// Get the key from the given control. The unique key and its type
		/// </summary>
		/// <param name="ctrl">the control containing the key</param>
		/// <returns>string</returns>
		public string GetKey(Control ctrl)
		{
			string sep = ".";
			// IDs are "guid.key" for rows and "guid.type.key" for buttons. Guid text uses hyphens,
			// not dots, so a key containing a dot would be cut off here.
			string[] s = ctrl.ID.Split(sep.ToCharArray());
			if(ctrl is ImageButton)
			{
				return(s[2]);
			}
			else if(ctrl is LinkButton)
			{
				return(s[2]);
			}
			else			//rows hold only the key in the second part
			{
				return(s[1]);
			}
		}

		/// <summary>
		/// Get the type from the given control
		/// </summary>
		/// <param name="ctrl">the control containing the type</param>
		/// <returns>string</returns>
		public string GetType(Control ctrl)
		{
			string sep = ".";
			string[] s = ctrl.ID.Split(sep.ToCharArray());
			if(ctrl is ImageButton)
			{
				return(s[1]);
			}
			else if(ctrl is LinkButton)
			{
				return(s[1]);
			}
			else
			{
				return(null);
			}
		}

		/// <summary>
		/// Set the id to the control
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="key"></param>
		/// <param name="type"></param>
		private void SetID(Control ctrl, string key, string type)
		{
			//Save type and key for the control
			if(type != null)
			{
				// The type letter is S, E, D or L and tells the click handlers which action was
				// pressed.
				ctrl.ID = clsid + "." + type + "." + key;
			}
			else
			{
				//Save only key for the control
				ctrl.ID = clsid + "." + key;
			}
		}

		#endregion Utilities

		#region Event_Handling
		/// <summary>
		/// Delegate to handle image button clicks. Raises events to the other objects if needed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImageButton_Click(Object sender, ImageClickEventArgs e)
		{
			ImageButton image= (ImageButton) sender;
			string sKey = GetKey(image);

			//Do none if key is empty
			if(sKey.Length == 0)
				return;

			string sType = GetType(image);

			//Check what the user selected: selected
			if(sType.Equals("S"))
			{
				if(sKey != null) SelectRow(sKey);
				if(OnSelectRow != null)
					OnSelectRow(sender, e);
			}
			//edit
			else if(sType.Equals("E"))
			{
				if(sKey != null) SelectRow(sKey);
				if(OnEditRow != null)
					OnEditRow(sender, e);
			}
			//delete
			else if(sType.Equals("D"))
			{
				// Delete does not change the selection. Listeners read the key from the sender.
				if(OnDeleteRow != null)
					OnDeleteRow(sender, e);
			}
		}

		//Event delegate for link buttons
		private void LinkButton_Click(Object sender, EventArgs e)
		{
			LinkButton link = (LinkButton) sender;
			string sKey = GetKey(link);

			//Do none if key is empty
			if(sKey.Length == 0)
				return;

			//Sort here
			int column = int.Parse(sKey);
			Sort(column);
		}
		#endregion Event_Handling

		/// <summary>
		/// Sort the table based on the column given
		/// </summary>
		/// <param name="column"></param>
		public void Sort(int column)
		{
			int nRow = 0;
			TableRow hRow = null;
			//Rows to be sorted need to be put into an arraylist
			ArrayList ar = new ArrayList();
			//Fill the rows into the ArrayList
			IEnumerator ie = this.Controls.GetEnumerator();
			while(ie.MoveNext())
			{
				if(ie.Current is TableRow)
				{
					TableRow cont = (TableRow) ie.Current;
					if(bHeader && nRow == 0)	//Avoid header here
						hRow = cont;
					else
						ar.Add(cont);
					nRow++;
				}
			}

			//Determine if accending or decending
			//Avoid decending if no sorting has taken place before
			bool bAscending = true;
			// A second click on the same column sorts descending and resets, so a third click
			// sorts ascending again.
			if(lastSortedCol == column)	//Sorted on the same column
			{
				bAscending = false;
				lastSortedCol = -1;
			}
			else
			{
				lastSortedCol = column;
			}

			//Set up string sorting
			int colType = VrTable.STRING_SORT;
			// A column beyond the configured types falls back to string sorting.
			if(sortType != null && sortType.Length >= column)
			{
				colType = sortType[column - 1];
			}
			
			//Now sort the rows
			// Header links count from 1; without an action cell the data cells count from 0.
			int cellIndex = (actionSelect || actionEdit || actionDelete) ? column : column - 1;
			IComparer sorter = new RowComparer(cellIndex, colType, bAscending);
			// ArrayList.Sort is not stable, so rows with equal values may swap order.
			ar.Sort(sorter);

			//Fill the rows back into the table sorted
			this.Controls.Clear();
			//Add header first
			if(hRow != null)
			{
				this.Controls.Add(hRow);
			}
			//Fill data rows next
			ie = ar.GetEnumerator();
			while(ie.MoveNext())
			{
				TableRow cont = (TableRow) ie.Current;
				this.Controls.Add(cont);
			}
		}

		public void SetActions(bool bSelect, bool bEdit, bool bDelete)
		{
			actionSelect = bSelect;
			actionEdit = bEdit;
			actionDelete = bDelete;
		}
		#region Properties
		public string ActionVerb
		{
			get { return actionVerb; }
			set { actionVerb = value; }
		}

		public bool ActionSelect
		{
			get { return actionSelect; }
			set { actionSelect = value; }
		}

		public bool ActionEdit
		{
			get { return actionEdit; }
			set { actionEdit = value; }
		}

		public bool ActionDelete
		{
			get { return actionDelete; }
			set { actionDelete = value; }
		}
		
		public string ImagePath
		{
			get { return imagePath; }
			set { imagePath = value; }
		}

		public bool Header
		{
			get { return bHeader; }
			set { bHeader = value; }
		}

		public Color HeaderColor
		{
			get { return headerColor; }
			set { headerColor = value; }
		}
		#endregion Properties
	}

}
