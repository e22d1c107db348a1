/*
 * Defines a strongly typed in-memory requirements table and a requirement-types table inside the
 * QM DataSet, plus the typed row and event-argument classes that go with them. Each table creates
 * its columns and primary-key constraint in InitClass. The typed row properties read and write
 * through the column references that InitClass or InitVars store, so those references must be set
 * before any row is used. Rows come from NewRow, which calls back into NewRowFromBuilder to get
 * the typed row class; they are then filled through ItemArray or the properties and inserted with
 * Rows.Add. The row notifications overridden here are raised again to typed subscribers, with the
 * row cast to its typed class.
 */
using System;
using System.Collections;
using System.Data;

namespace qm {
public partial class QM : DataSet
{
    public partial class REQUIREMENTDataTable : DataTable, IEnumerable
    {
        /// <summary>
        /// Column accessors are internal, so the typed row class and other code in the assembly can
        /// reach the DataColumn objects. Each one returns whatever InitClass or InitVars last
        /// stored.
        /// </summary>
        internal DataColumn REQUIREMENTTYPEIDColumn
        {
            get { return columnREQUIREMENTTYPEID; }
        }

        internal DataColumn OWNERIDColumn
        {
            get { return columnOWNERID; }
        }

        internal DataColumn CUSTOMIZEDNAMEColumn
        {
            get { return columnCUSTOMIZEDNAME; }
        }

        internal DataColumn STATUSIDColumn
        {
            get { return columnSTATUSID; }
        }

        internal DataColumn PRIORITYIDColumn
        {
            get { return columnPRIORITYID; }
        }

        internal DataColumn REQUIREMENTDESCColumn
        {
            get { return columnREQUIREMENTDESC; }
        }

        internal DataColumn PARENTIDColumn
        {
            get { return columnPARENTID; }
        }

        internal DataColumn PROJECTIDColumn
        {
            get { return columnPROJECTID; }
        }

        internal DataColumn CREATIONDATEColumn
        {
            get { return columnCREATIONDATE; }
        }

        internal DataColumn ACTIVEColumn
        {
            get { return columnACTIVE; }
        }

        /// <summary>
        /// Casts the untyped row at that position. An index outside 0 to Rows.Count-1 throws from
        /// Rows. The cast holds because NewRowFromBuilder makes every row built through NewRow a
        /// REQUIREMENTRow.
        /// </summary>
        public REQUIREMENTRow this[int index]
        {
            get { return (REQUIREMENTRow)Rows[index]; }
        }

        /// <summary>
        /// Each typed event has its own delegate. Handlers added here are invoked by the matching
        /// On... override further down, after the base DataTable event has fired.
        /// </summary>
        public event REQUIREMENTRowChangeEventHandler REQUIREMENTRowChanged
        {
            add { a += value; }
            remove { a -= value; }
        }

        public event REQUIREMENTRowChangeEventHandler REQUIREMENTRowChanging
        {
            add { b += value; }
            remove { b -= value; }
        }

        public event REQUIREMENTRowChangeEventHandler REQUIREMENTRowDeleted
        {
            add { c += value; }
            remove { c -= value; }
        }

        public event REQUIREMENTRowChangeEventHandler REQUIREMENTRowDeleting
        {
            add { d += value; }
            remove { d -= value; }
        }

        /// <summary>
        /// Inserts a row already made by NewREQUIREMENTRow. The row must not belong to another
        /// table or already be in this one. A REQUIREMENTID equal to an existing row's violates the
        /// primary key, and Rows.Add throws.
        /// </summary>
        public void AddREQUIREMENTRow(REQUIREMENTRow row)
        {
            Rows.Add(row);
        }

        /// <summary>
        /// Values are assigned by position, so the array order must match the column order built in
        /// InitClass: REQUIREMENTID at index 0 through ACTIVE at index 10. For example,
        /// AddREQUIREMENTRow(5, 2, 9, ...) sets REQUIREMENTID 5, REQUIREMENTTYPEID 2 and OWNERID 9.
        /// CREATIONDATE is passed and stored as a string.
        /// </summary>
        public REQUIREMENTRow AddREQUIREMENTRow(int REQUIREMENTID, int REQUIREMENTTYPEID, int OWNERID, string CUSTOMIZEDNAME, int STATUSID, int PRIORITYID, string REQUIREMENTDESC, int PARENTID, int PROJECTID, string CREATIONDATE, int ACTIVE)
        {
            // The row starts detached, so filling ItemArray does not yet touch the table's key
            // constraint.
            REQUIREMENTRow row = (REQUIREMENTRow)NewRow();
            row.ItemArray = new object[]
            {
                REQUIREMENTID,
                REQUIREMENTTYPEID,
                OWNERID,
                CUSTOMIZEDNAME,
                STATUSID,
                PRIORITYID,
                REQUIREMENTDESC,
                PARENTID,
                PROJECTID,
                CREATIONDATE,
                ACTIVE
            };
            // The key constraint is checked here against the final REQUIREMENTID. A duplicate
            // throws, and the row is not added.
            Rows.Add(row);
            return row;
        }

        public REQUIREMENTRow FindByREQUIREMENTID(int REQUIREMENTID)
        {
            // Rows.Find searches on the primary key that the QMKey2 constraint places on
            // REQUIREMENTID. It returns null when no row has that value.
            return (REQUIREMENTRow)Rows.Find(new object[] { REQUIREMENTID });
        }

        public IEnumerator GetEnumerator()
        {
            // Yields rows typed as object, in Rows order, so callers cast each one to
            // REQUIREMENTRow.
            return Rows.GetEnumerator();
        }

        public override DataTable Clone()
        {
            // base.Clone gets the new table through CreateInstance and copies the schema but not
            // the rows. InitVars then looks the columns up by name in the copy, so the column
            // fields and typed properties refer to the copy's own columns.
            REQUIREMENTDataTable table = (REQUIREMENTDataTable)base.Clone();
            table.InitVars();
            return table;
        }

        /// <summary>
        /// Lets base DataTable operations that create a fresh table, such as Clone, produce this
        /// typed class instead of a plain DataTable.
        /// </summary>
        protected override DataTable CreateInstance()
        {
            return new REQUIREMENTDataTable();
        }

        internal void InitVars()
        {
            // Lookups are by column name, and a name missing from Columns leaves its field null.
            // REQUIREMENTTYPEDataTable's InitVars follows the same pattern.
            columnREQUIREMENTID = Columns["REQUIREMENTID"];
            columnREQUIREMENTTYPEID = Columns["REQUIREMENTTYPEID"];
            columnOWNERID = Columns["OWNERID"];
            columnCUSTOMIZEDNAME = Columns["CUSTOMIZEDNAME"];
            columnSTATUSID = Columns["STATUSID"];
            columnPRIORITYID = Columns["PRIORITYID"];
            columnREQUIREMENTDESC = Columns["REQUIREMENTDESC"];
            columnPARENTID = Columns["PARENTID"];
            columnPROJECTID = Columns["PROJECTID"];
            columnCREATIONDATE = Columns["CREATIONDATE"];
            columnACTIVE = Columns["ACTIVE"];
        }

        private void InitClass()
        {
            // Columns are added in the order AddREQUIREMENTRow's ItemArray uses. Inserting,
            // removing or reordering a column here shifts every positional value there.
            columnREQUIREMENTID = new DataColumn("REQUIREMENTID", typeof(int), null, MappingType.Element);
            Columns.Add(columnREQUIREMENTID);
            columnREQUIREMENTTYPEID = new DataColumn("REQUIREMENTTYPEID", typeof(int), null, MappingType.Element);
            Columns.Add(columnREQUIREMENTTYPEID);
            columnOWNERID = new DataColumn("OWNERID", typeof(int), null, MappingType.Element);
            Columns.Add(columnOWNERID);
            columnCUSTOMIZEDNAME = new DataColumn("CUSTOMIZEDNAME", typeof(string), null, MappingType.Element);
            Columns.Add(columnCUSTOMIZEDNAME);
            columnSTATUSID = new DataColumn("STATUSID", typeof(int), null, MappingType.Element);
            Columns.Add(columnSTATUSID);
            columnPRIORITYID = new DataColumn("PRIORITYID", typeof(int), null, MappingType.Element);
            Columns.Add(columnPRIORITYID);
            columnREQUIREMENTDESC = new DataColumn("REQUIREMENTDESC", typeof(string), null, MappingType.Element);
            Columns.Add(columnREQUIREMENTDESC);
            columnPARENTID = new DataColumn("PARENTID", typeof(int), null, MappingType.Element);
            Columns.Add(columnPARENTID);
            columnPROJECTID = new DataColumn("PROJECTID", typeof(int), null, MappingType.Element);
            Columns.Add(columnPROJECTID);
            columnCREATIONDATE = new DataColumn("CREATIONDATE", typeof(string), null, MappingType.Element);
            Columns.Add(columnCREATIONDATE);
            columnACTIVE = new DataColumn("ACTIVE", typeof(int), null, MappingType.Element);
            Columns.Add(columnACTIVE);
            // Passing true makes this constraint the table's primary key. FindByREQUIREMENTID
            // depends on it, and it rejects a second row with the same REQUIREMENTID.
            Constraints.Add(new UniqueConstraint("QMKey2", new DataColumn[] { columnREQUIREMENTID }, true));
            // Only REQUIREMENTID, REQUIREMENTTYPEID and OWNERID refuse DBNull. That is why the row
            // class has no Is...Null or Set...Null helpers for them and reads them with a plain
            // cast.
            columnREQUIREMENTID.AllowDBNull = false;
            columnREQUIREMENTID.Unique = true;
            columnREQUIREMENTTYPEID.AllowDBNull = false;
            columnOWNERID.AllowDBNull = false;
        }

        public REQUIREMENTRow NewREQUIREMENTRow()
        {
            // NewRow goes through NewRowFromBuilder, so the cast succeeds. The row stays detached
            // until AddREQUIREMENTRow or Rows.Add inserts it.
            return (REQUIREMENTRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            // DataTable calls this whenever it builds a row, which is what makes rows from NewRow
            // come out as REQUIREMENTRow.
            return new REQUIREMENTRow(builder);
        }

        protected override Type GetRowType()
        {
            // Tells DataTable which row class to use when it creates typed row arrays, such as the
            // result of Select.
            return typeof(REQUIREMENTRow);
        }

        protected override void OnRowChanged(DataRowChangeEventArgs e)
        {
            // The base call comes first, so untyped RowChanged subscribers run before typed ones.
            // The typed handler receives the same row and action wrapped in a
            // REQUIREMENTRowChangeEvent.
            base.OnRowChanged(e);
            if (a != null)
                a(this, new REQUIREMENTRowChangeEvent((REQUIREMENTRow)e.Row, e.Action));
        }

        protected override void OnRowChanging(DataRowChangeEventArgs e)
        {
            base.OnRowChanging(e);
            // The null test skips building the event object when no typed handler is attached. An
            // exception thrown by a handler here propagates out of the operation that changed the
            // row.
            if (b != null)
                b(this, new REQUIREMENTRowChangeEvent((REQUIREMENTRow)e.Row, e.Action));
        }

        protected override void OnRowDeleted(DataRowChangeEventArgs e)
        {
            base.OnRowDeleted(e);
            // By now the row is marked deleted and e.Action is Delete. Reading its current values
            // through the typed properties at this point throws.
            if (c != null)
                c(this, new REQUIREMENTRowChangeEvent((REQUIREMENTRow)e.Row, e.Action));
        }

        protected override void OnRowDeleting(DataRowChangeEventArgs e)
        {
            // Runs before the row is marked deleted, so handlers can still read its current
            // values.
            base.OnRowDeleting(e);
            if (d != null)
                d(this, new REQUIREMENTRowChangeEvent((REQUIREMENTRow)e.Row, e.Action));
        }

        public void RemoveREQUIREMENTRow(REQUIREMENTRow row)
        {
            // Rows.Remove deletes the row and takes it out of the table at once, instead of
            // leaving it marked as deleted until AcceptChanges.
            Rows.Remove(row);
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public class REQUIREMENTRow : DataRow
    {
        /// <summary>
        /// Cached at construction, so every property reaches the owning table's column fields
        /// without casting Table again.
        /// </summary>
        private REQUIREMENTDataTable tableREQUIREMENT;

        internal REQUIREMENTRow(DataRowBuilder rb) : base(rb)
        {
            // The cast succeeds only when the builder came from a REQUIREMENTDataTable, which
            // NewRowFromBuilder provides.
            tableREQUIREMENT = (REQUIREMENTDataTable)Table;
        }

        public int REQUIREMENTID
        {
            // Plain cast with no DBNull guard. On a fresh row whose REQUIREMENTID has not been
            // set, the value is DBNull, and the cast throws InvalidCastException rather than
            // StrongTypingException.
            get { return (int)this[tableREQUIREMENT.REQUIREMENTIDColumn]; }
            set { this[tableREQUIREMENT.REQUIREMENTIDColumn] = value; }
        }

        public int REQUIREMENTTYPEID
        {
            get { return (int)this[tableREQUIREMENT.REQUIREMENTTYPEIDColumn]; }
            set { this[tableREQUIREMENT.REQUIREMENTTYPEIDColumn] = value; }
        }

        public int OWNERID
        {
            get { return (int)this[tableREQUIREMENT.OWNERIDColumn]; }
            set { this[tableREQUIREMENT.OWNERIDColumn] = value; }
        }

        public string CUSTOMIZEDNAME
        {
            get
            {
                try
                {
                    // When the column holds DBNull the cast fails, and the catch wraps that
                    // failure in a StrongTypingException with the cast error as the inner
                    // exception. Check IsCUSTOMIZEDNAMENull first; the same guard repeats for
                    // every nullable property below.
                    return (string)this[tableREQUIREMENT.CUSTOMIZEDNAMEColumn];
                }
                catch (InvalidCastException ex)
                {
                    throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                }
            }
            set { this[tableREQUIREMENT.CUSTOMIZEDNAMEColumn] = value; }
        }

        public int STATUSID
        {
            get
            {
                try
                {
                    // Example: after SetSTATUSIDNull, reading STATUSID throws
                    // StrongTypingException; after STATUSID = 3, it returns 3.
                    return (int)this[tableREQUIREMENT.STATUSIDColumn];
                }
                catch (InvalidCastException ex)
                {
                    throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                }
            }
            set { this[tableREQUIREMENT.STATUSIDColumn] = value; }
        }

        public int PRIORITYID
        {
            get
            {
                try
                {
                    return (int)this[tableREQUIREMENT.PRIORITYIDColumn];
                }
                catch (InvalidCastException ex)
                {
                    throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                }
            }
            set { this[tableREQUIREMENT.PRIORITYIDColumn] = value; }
        }

        public string REQUIREMENTDESC
        {
            get
            {
                try
                {
                    return (string)this[tableREQUIREMENT.REQUIREMENTDESCColumn];
                }
                catch (InvalidCastException ex)
                {
                    throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                }
            }
            set { this[tableREQUIREMENT.REQUIREMENTDESCColumn] = value; }
        }

        public int PARENTID
        {
            get
            {
                try
                {
                    // A DBNull PARENTID throws here like the other nullable columns, so test
                    // IsPARENTIDNull before reading it.
                    return (int)this[tableREQUIREMENT.PARENTIDColumn];
                }
                catch (InvalidCastException ex)
                {
                    throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                }
            }
            set { this[tableREQUIREMENT.PARENTIDColumn] = value; }
        }

        public int PROJECTID
        {
            get
            {
                try
                {
                    return (int)this[tableREQUIREMENT.PROJECTIDColumn];
                }
                catch (InvalidCastException ex)
                {
                    throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                }
            }
            set { this[tableREQUIREMENT.PROJECTIDColumn] = value; }
        }

        public string CREATIONDATE
        {
            get
            {
                try
                {
                    // CREATIONDATE is stored and returned as text; this class does no parsing or
                    // format checking on it.
                    return (string)this[tableREQUIREMENT.CREATIONDATEColumn];
                }
                catch (InvalidCastException ex)
                {
                    throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                }
            }
            set { this[tableREQUIREMENT.CREATIONDATEColumn] = value; }
        }

        public int ACTIVE
        {
            get
            {
                try
                {
                    return (int)this[tableREQUIREMENT.ACTIVEColumn];
                }
                catch (InvalidCastException ex)
                {
                    throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                }
            }
            set { this[tableREQUIREMENT.ACTIVEColumn] = value; }
        }

        public bool IsCUSTOMIZEDNAMENull()
        {
            // IsNull returns true when the current value is DBNull. Pair each Is...Null check with
            // its getter to avoid the StrongTypingException.
            return IsNull(tableREQUIREMENT.CUSTOMIZEDNAMEColumn);
        }

        public void SetCUSTOMIZEDNAMENull()
        {
            // Convert.DBNull is DBNull.Value. It goes through the same row indexer as the setters,
            // so on a row already in the table it raises RowChanging and RowChanged as well.
            this[tableREQUIREMENT.CUSTOMIZEDNAMEColumn] = Convert.DBNull;
        }

        public bool IsSTATUSIDNull()
        {
            return IsNull(tableREQUIREMENT.STATUSIDColumn);
        }

        public void SetSTATUSIDNull()
        {
            this[tableREQUIREMENT.STATUSIDColumn] = Convert.DBNull;
        }

        public bool IsPRIORITYIDNull()
        {
            return IsNull(tableREQUIREMENT.PRIORITYIDColumn);
        }

        public void SetPRIORITYIDNull()
        {
            this[tableREQUIREMENT.PRIORITYIDColumn] = Convert.DBNull;
        }

        public bool IsREQUIREMENTDESCNull()
        {
            return IsNull(tableREQUIREMENT.REQUIREMENTDESCColumn);
        }

        public void SetREQUIREMENTDESCNull()
        {
            this[tableREQUIREMENT.REQUIREMENTDESCColumn] = Convert.DBNull;
        }

        public bool IsPARENTIDNull()
        {
            return IsNull(tableREQUIREMENT.PARENTIDColumn);
        }

        public void SetPARENTIDNull()
        {
            this[tableREQUIREMENT.PARENTIDColumn] = Convert.DBNull;
        }

        public bool IsPROJECTIDNull()
        {
            return IsNull(tableREQUIREMENT.PROJECTIDColumn);
        }

        public void SetPROJECTIDNull()
        {
            this[tableREQUIREMENT.PROJECTIDColumn] = Convert.DBNull;
        }

        public bool IsCREATIONDATENull()
        {
            return IsNull(tableREQUIREMENT.CREATIONDATEColumn);
        }

        public void SetCREATIONDATENull()
        {
            this[tableREQUIREMENT.CREATIONDATEColumn] = Convert.DBNull;
        }

        public bool IsACTIVENull()
        {
            return IsNull(tableREQUIREMENT.ACTIVEColumn);
        }

        public void SetACTIVENull()
        {
            this[tableREQUIREMENT.ACTIVEColumn] = Convert.DBNull;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public class REQUIREMENTRowChangeEvent : EventArgs
    {
        /// <summary>
        /// Set once in the constructor and exposed only through the read-only Row and Action
        /// properties below.
        /// </summary>
        private REQUIREMENTRow eventRow;
        private DataRowAction eventAction;

        public REQUIREMENTRowChangeEvent(REQUIREMENTRow row, DataRowAction action)
        {
            eventRow = row;
            eventAction = action;
        }

        public REQUIREMENTRow Row
        {
            get { return eventRow; }
        }

        public DataRowAction Action
        {
            get { return eventAction; }
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class REQUIREMENTTYPEDataTable : DataTable, IEnumerable
    {
        /// <summary>
        /// Column references for REQUIREMENTTYPE, filled by InitClass in the parameterless
        /// constructor or by InitVars after Clone.
        /// </summary>
        private DataColumn columnREQUIREMENTTYPEID;
        private DataColumn columnREQUIREMENTTYPENAME;
        private DataColumn columnREQUIREMENTTYPEDESC;
        private DataColumn columnACTIVE;
        /// <summary>
        /// Backing delegates for the four typed events declared below, one per event, in the order
        /// Changed, Changing, Deleted, Deleting.
        /// </summary>
        private REQUIREMENTTYPERowChangeEventHandler f;
        private REQUIREMENTTYPERowChangeEventHandler g;
        private REQUIREMENTTYPERowChangeEventHandler h;
        private REQUIREMENTTYPERowChangeEventHandler i;

        /// <summary>
        /// Builds the columns and key immediately, so a table created this way can take rows
        /// straight away.
        /// </summary>
        internal REQUIREMENTTYPEDataTable() : base("REQUIREMENTTYPE")
        {
            InitClass();
        }

        /// <summary>
        /// Copies CaseSensitive, Locale and Namespace only where the source table differs from its
        /// DataSet, and keeps this table's own value otherwise. Locale is compared by its string
        /// name. table.DataSet must be non-null or these comparisons throw. This constructor does
        /// not call InitClass, so it adds no columns itself.
        /// </summary>
        internal REQUIREMENTTYPEDataTable(DataTable table) : base(table.TableName)
        {
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
            DisplayExpression = table.DisplayExpression;
        }

        /// <summary>
        /// Hidden from design-time property browsers; it simply returns Rows.Count.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get { return Rows.Count; }
        }

        internal DataColumn REQUIREMENTTYPEIDColumn
        {
            get { return columnREQUIREMENTTYPEID; }
        }

        internal DataColumn REQUIREMENTTYPENAMEColumn
        {
            get { return columnREQUIREMENTTYPENAME; }
        }

        internal DataColumn REQUIREMENTTYPEDESCColumn
        {
            get { return columnREQUIREMENTTYPEDESC; }
        }

        internal DataColumn ACTIVEColumn
        {
            get { return columnACTIVE; }
        }

        /// <summary>
        /// Same cast as the requirement table's indexer; an index outside the row range throws from
        /// Rows.
        /// </summary>
        public REQUIREMENTTYPERow this[int index]
        {
            get { return (REQUIREMENTTYPERow)Rows[index]; }
        }

        public event REQUIREMENTTYPERowChangeEventHandler REQUIREMENTTYPERowChanged
        {
            add { f += value; }
            remove { f -= value; }
        }

        public event REQUIREMENTTYPERowChangeEventHandler REQUIREMENTTYPERowChanging
        {
            add { g += value; }
            remove { g -= value; }
        }

        public event REQUIREMENTTYPERowChangeEventHandler REQUIREMENTTYPERowDeleted
        {
            add { h += value; }
            remove { h -= value; }
        }

        public event REQUIREMENTTYPERowChangeEventHandler REQUIREMENTTYPERowDeleting
        {
            add { i += value; }
            remove { i -= value; }
        }

        public void AddREQUIREMENTTYPERow(REQUIREMENTTYPERow row)
        {
            Rows.Add(row);
        }

        /// <summary>
        /// The array order REQUIREMENTTYPEID, REQUIREMENTTYPENAME, REQUIREMENTTYPEDESC, ACTIVE must
        /// match the column order InitClass adds. A duplicate REQUIREMENTTYPEID makes Rows.Add
        /// throw.
        /// </summary>
        public REQUIREMENTTYPERow AddREQUIREMENTTYPERow(int REQUIREMENTTYPEID, string REQUIREMENTTYPENAME, string REQUIREMENTTYPEDESC, int ACTIVE)
        {
            REQUIREMENTTYPERow row = (REQUIREMENTTYPERow)NewRow();
            row.ItemArray = new object[]
            {
                REQUIREMENTTYPEID,
                REQUIREMENTTYPENAME,
                REQUIREMENTTYPEDESC,
                ACTIVE
            };
            Rows.Add(row);
            return row;
        }

        public REQUIREMENTTYPERow FindByREQUIREMENTTYPEID(int REQUIREMENTTYPEID)
        {
            // Searches the primary key set by the QMKey3 constraint and returns null when no row
            // has that id.
            return (REQUIREMENTTYPERow)Rows.Find(new object[] { REQUIREMENTTYPEID });
        }

        public IEnumerator GetEnumerator()
        {
            return Rows.GetEnumerator();
        }

        public override DataTable Clone()
        {
            // As with the requirement table, InitVars rebinds the four column fields by name to
            // the clone's own columns.
            REQUIREMENTTYPEDataTable table = (REQUIREMENTTYPEDataTable)base.Clone();
            table.InitVars();
            return table;
        }

        protected override DataTable CreateInstance()
        {
            return new REQUIREMENTTYPEDataTable();
        }

        internal void InitVars()
        {
            columnREQUIREMENTTYPEID = Columns["REQUIREMENTTYPEID"];
            columnREQUIREMENTTYPENAME = Columns["REQUIREMENTTYPENAME"];
            columnREQUIREMENTTYPEDESC = Columns["REQUIREMENTTYPEDESC"];
            columnACTIVE = Columns["ACTIVE"];
        }

        private void InitClass()
        {
            columnREQUIREMENTTYPEID = new DataColumn("REQUIREMENTTYPEID", typeof(int), null, MappingType.Element);
            Columns.Add(columnREQUIREMENTTYPEID);
            columnREQUIREMENTTYPENAME = new DataColumn("REQUIREMENTTYPENAME", typeof(string), null, MappingType.Element);
            Columns.Add(columnREQUIREMENTTYPENAME);
            columnREQUIREMENTTYPEDESC = new DataColumn("REQUIREMENTTYPEDESC", typeof(string), null, MappingType.Element);
            Columns.Add(columnREQUIREMENTTYPEDESC);
            columnACTIVE = new DataColumn("ACTIVE", typeof(int), null, MappingType.Element);
            Columns.Add(columnACTIVE);
            // The true flag makes REQUIREMENTTYPEID the primary key. Every other column in this
            // table accepts DBNull.
            Constraints.Add(new UniqueConstraint("QMKey3", new DataColumn[] { columnREQUIREMENTTYPEID }, true));
            columnREQUIREMENTTYPEID.AllowDBNull = false;
            columnREQUIREMENTTYPEID.Unique = true;
        }

        public REQUIREMENTTYPERow NewREQUIREMENTTYPERow()
        {
            // The cast succeeds because NewRowFromBuilder below supplies the typed row; the row
            // stays detached until added.
            return (REQUIREMENTTYPERow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new REQUIREMENTTYPERow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(REQUIREMENTTYPERow);
        }

        /// <summary>
        /// Same order as the requirement table: the base event fires first, then the typed
        /// delegate, which receives the row cast to REQUIREMENTTYPERow.
        /// </summary>
        protected override void OnRowChanged(DataRowChangeEventArgs e)
        {
            base.OnRowChanged(e);
            if (f != null)
                f(this, new REQUIREMENTTYPERowChangeEvent((REQUIREMENTTYPERow)e.Row, e.Action));
        }

        protected override void OnRowChanging(DataRowChangeEventArgs e)
        {
            // Raised before the change is committed. An exception from a typed handler here
            // propagates out of the operation that changed the row.
            base.OnRowChanging(e);
            if (g != null)
                g(this, new REQUIREMENTTYPERowChangeEvent((REQUIREMENTTYPERow)e.Row, e.Action));
        }
    }
}
}
