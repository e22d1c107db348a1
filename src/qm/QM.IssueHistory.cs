/*
 * Holds records keyed by ISSUEHISTORYID in a typed table nested inside the QM data set, along with
 * a row class that exposes each column as a property and an event-args class for row
 * notifications. InitClass builds 26 columns in a fixed order and makes ISSUEHISTORYID the primary
 * key. The positional AddISSUEHISTORYRow and FindByISSUEHISTORYID both depend on that order and
 * that key. Rows this table creates come from NewRow through NewRowFromBuilder, which is why the
 * add, find, enumerate and event code can cast them to ISSUEHISTORYRow. Change and delete notices
 * run through the base handlers first and then through the typed events.
 */
#pragma warning disable 1591

namespace qm {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class QM : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ISSUEHISTORYDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Raised from OnRowChanging after the base handler has run, with the row cast to
            /// ISSUEHISTORYRow and the DataRowAction passed through unchanged; when no handler is
            /// attached, nothing is raised and no event object is built.
            /// </summary>
            public event ISSUEHISTORYRowChangeEventHandler ISSUEHISTORYRowChanging;
            
            /// <summary>
            /// Raised from OnRowDeleted once the base DataTable has finished its own deleted
            /// handling, which includes removals made through RemoveISSUEHISTORYRow.
            /// </summary>
            public event ISSUEHISTORYRowChangeEventHandler ISSUEHISTORYRowDeleted;
            
            /// <summary>
            /// Raised from OnRowDeleting before a deletion completes; like the other typed events,
            /// it carries the row already cast to ISSUEHISTORYRow.
            /// </summary>
            public event ISSUEHISTORYRowChangeEventHandler ISSUEHISTORYRowDeleting;

            /// <summary>
            /// Adds a row that the caller built and filled, normally one obtained from
            /// NewISSUEHISTORYRow. DataRowCollection.Add rejects a row that belongs to another
            /// table or is already in this one. It throws ConstraintException when ISSUEHISTORYID
            /// repeats a key already present, and NoNullAllowedException when a required column
            /// such as TIMEST still holds DBNull.
            /// </summary>
            public void AddISSUEHISTORYRow(ISSUEHISTORYRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds, fills and adds a row in one call, and returns the attached row. Its values
            /// are matched to columns by position, not by name. For example, the 25th argument,
            /// TIMEST, lands at index 24, which is the 25th column added in InitClass. The int
            /// parameters can't carry null, so every int column gets a value this way; to leave one
            /// as DBNull, use NewISSUEHISTORYRow and the SetXNull methods instead.
            /// </summary>
            public ISSUEHISTORYRow AddISSUEHISTORYRow(int ISSUEHISTORYID, int ISSUEID, int ISSUETYPEID, string CUSTOMIZEDNAME, string ISSUETITLE, string ISSUEDESC, string STEPSTOREP, int REPORTERID, int ASSIGNEDTOID, string CONFIGDESC, int STATUSID, int PRIORITYID, int SEVERITYID, int REFERENCEISSUEID, int BUILDID, int RELEASEID, int PROJID, int FREQUENCYID, int ASSIGNEDBYID, string LOCKEDBY, string VERSION, int PLATFORMID, int ACTIVE, int MODULEID, string TIMEST, int MODIFIEDBY) {
                // NewRow routes through NewRowFromBuilder, so this cast holds; the new row is
                // detached and every column starts as DBNull.
                ISSUEHISTORYRow rowISSUEHISTORYRow = ((ISSUEHISTORYRow)(this.NewRow()));
                // The element order here must match the column order in InitClass exactly; if a
                // column is inserted or reordered there, each later value would be written into
                // the wrong column or fail its type conversion.
                object[] columnValuesArray = new object[] {
                        ISSUEHISTORYID,
                        ISSUEID,
                        ISSUETYPEID,
                        CUSTOMIZEDNAME,
                        ISSUETITLE,
                        ISSUEDESC,
                        STEPSTOREP,
                        REPORTERID,
                        ASSIGNEDTOID,
                        CONFIGDESC,
                        STATUSID,
                        PRIORITYID,
                        SEVERITYID,
                        REFERENCEISSUEID,
                        BUILDID,
                        RELEASEID,
                        PROJID,
                        FREQUENCYID,
                        ASSIGNEDBYID,
                        LOCKEDBY,
                        VERSION,
                        PLATFORMID,
                        ACTIVE,
                        MODULEID,
                        TIMEST,
                        MODIFIEDBY};
                // Setting ItemArray writes all 26 values at once, converting each to its column's
                // type. Because the row is still detached, the uniqueness and not-null checks are
                // deferred until the Rows.Add call that follows.
                rowISSUEHISTORYRow.ItemArray = columnValuesArray;
                // If Add throws, for example on a duplicate ISSUEHISTORYID, the exception
                // propagates and the filled row stays detached, so the table is left without it.
                this.Rows.Add(rowISSUEHISTORYRow);
                return rowISSUEHISTORYRow;
            }
            
            /// <summary>
            /// Looks up a row by its primary key value using the key set up in InitClass.
            /// DataRowCollection.Find returns null when no row has that key, so callers must test
            /// the result before using it.
            /// </summary>
            public ISSUEHISTORYRow FindByISSUEHISTORYID(int ISSUEHISTORYID) {
                return ((ISSUEHISTORYRow)(this.Rows.Find(new object[] {
                            ISSUEHISTORYID})));
            }
            
            /// <summary>
            /// Makes the table usable in foreach. It yields the DataRowCollection's rows as plain
            /// objects; each can be cast to ISSUEHISTORYRow because rows are created through
            /// NewRowFromBuilder.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Copies the schema, columns and constraints but no rows.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                // base.Clone builds the new table through CreateInstance, so the result has this
                // derived type and the cast succeeds.
                ISSUEHISTORYDataTable cln = ((ISSUEHISTORYDataTable)(base.Clone()));
                // Rebinds the cloned table's cached column fields to the columns in its own
                // Columns collection, so typed row accessors on the clone resolve to the clone's
                // schema.
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// DataTable calls this when it needs a fresh instance of this table type, for example
            /// from Clone.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new ISSUEHISTORYDataTable();
            }
            
            /// <summary>
            /// Refreshes each cached column field by name lookup in Columns. DataColumnCollection
            /// returns null for a name it doesn't hold, so a table whose schema lacks one of these
            /// columns would be left with a null field, and the row properties for that column
            /// would then fail.
            /// </summary>
            internal void InitVars() {
                this.columnISSUEHISTORYID = base.Columns["ISSUEHISTORYID"];
                this.columnISSUEID = base.Columns["ISSUEID"];
                this.columnISSUETYPEID = base.Columns["ISSUETYPEID"];
                this.columnCUSTOMIZEDNAME = base.Columns["CUSTOMIZEDNAME"];
                this.columnISSUETITLE = base.Columns["ISSUETITLE"];
                this.columnISSUEDESC = base.Columns["ISSUEDESC"];
                this.columnSTEPSTOREP = base.Columns["STEPSTOREP"];
                this.columnREPORTERID = base.Columns["REPORTERID"];
                this.columnASSIGNEDTOID = base.Columns["ASSIGNEDTOID"];
                this.columnCONFIGDESC = base.Columns["CONFIGDESC"];
                this.columnSTATUSID = base.Columns["STATUSID"];
                this.columnPRIORITYID = base.Columns["PRIORITYID"];
                this.columnSEVERITYID = base.Columns["SEVERITYID"];
                this.columnREFERENCEISSUEID = base.Columns["REFERENCEISSUEID"];
                this.columnBUILDID = base.Columns["BUILDID"];
                this.columnRELEASEID = base.Columns["RELEASEID"];
                this.columnPROJID = base.Columns["PROJID"];
                this.columnFREQUENCYID = base.Columns["FREQUENCYID"];
                this.columnASSIGNEDBYID = base.Columns["ASSIGNEDBYID"];
                this.columnLOCKEDBY = base.Columns["LOCKEDBY"];
                this.columnVERSION = base.Columns["VERSION"];
                this.columnPLATFORMID = base.Columns["PLATFORMID"];
                this.columnACTIVE = base.Columns["ACTIVE"];
                this.columnMODULEID = base.Columns["MODULEID"];
                this.columnTIMEST = base.Columns["TIMEST"];
                this.columnMODIFIEDBY = base.Columns["MODIFIEDBY"];
            }

            /// <summary>
            /// Creates the schema. The order of the Columns.Add calls fixes each column's ordinal,
            /// and the positional AddISSUEHISTORYRow relies on those ordinals. MappingType.Element
            /// makes each column serialize as an XML element when the data set is written as XML.
            /// </summary>
            private void InitClass() {
                this.columnISSUEHISTORYID = new global::System.Data.DataColumn("ISSUEHISTORYID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUEHISTORYID);
                this.columnISSUEID = new global::System.Data.DataColumn("ISSUEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUEID);
                this.columnISSUETYPEID = new global::System.Data.DataColumn("ISSUETYPEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUETYPEID);
                this.columnCUSTOMIZEDNAME = new global::System.Data.DataColumn("CUSTOMIZEDNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCUSTOMIZEDNAME);
                this.columnISSUETITLE = new global::System.Data.DataColumn("ISSUETITLE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUETITLE);
                this.columnISSUEDESC = new global::System.Data.DataColumn("ISSUEDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUEDESC);
                this.columnSTEPSTOREP = new global::System.Data.DataColumn("STEPSTOREP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTEPSTOREP);
                this.columnREPORTERID = new global::System.Data.DataColumn("REPORTERID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREPORTERID);
                this.columnASSIGNEDTOID = new global::System.Data.DataColumn("ASSIGNEDTOID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSIGNEDTOID);
                this.columnCONFIGDESC = new global::System.Data.DataColumn("CONFIGDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCONFIGDESC);
                this.columnSTATUSID = new global::System.Data.DataColumn("STATUSID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUSID);
                this.columnPRIORITYID = new global::System.Data.DataColumn("PRIORITYID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRIORITYID);
                this.columnSEVERITYID = new global::System.Data.DataColumn("SEVERITYID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEVERITYID);
                this.columnREFERENCEISSUEID = new global::System.Data.DataColumn("REFERENCEISSUEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREFERENCEISSUEID);
                this.columnBUILDID = new global::System.Data.DataColumn("BUILDID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBUILDID);
                this.columnRELEASEID = new global::System.Data.DataColumn("RELEASEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRELEASEID);
                this.columnPROJID = new global::System.Data.DataColumn("PROJID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJID);
                this.columnFREQUENCYID = new global::System.Data.DataColumn("FREQUENCYID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFREQUENCYID);
                this.columnASSIGNEDBYID = new global::System.Data.DataColumn("ASSIGNEDBYID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSIGNEDBYID);
                this.columnLOCKEDBY = new global::System.Data.DataColumn("LOCKEDBY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLOCKEDBY);
                this.columnVERSION = new global::System.Data.DataColumn("VERSION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVERSION);
                this.columnPLATFORMID = new global::System.Data.DataColumn("PLATFORMID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLATFORMID);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.columnMODULEID = new global::System.Data.DataColumn("MODULEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODULEID);
                this.columnTIMEST = new global::System.Data.DataColumn("TIMEST", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTIMEST);
                this.columnMODIFIEDBY = new global::System.Data.DataColumn("MODIFIEDBY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODIFIEDBY);
                // The third argument, true, makes this unique constraint the table's primary key;
                // FindByISSUEHISTORYID needs that key, because DataRowCollection.Find can't search
                // without one.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey33", new global::System.Data.DataColumn[] {
                                this.columnISSUEHISTORYID}, true));
                // Five columns are made required: ISSUEHISTORYID, ISSUEID, ISSUETYPEID, TIMEST and
                // MODIFIEDBY. Adding a row with DBNull in any of them fails, and their row
                // properties have no DBNull wrapping or IsXNull and SetXNull pair. The other 21
                // columns accept DBNull.
                this.columnISSUEHISTORYID.AllowDBNull = false;
                this.columnISSUEHISTORYID.Unique = true;
                this.columnISSUEID.AllowDBNull = false;
                this.columnISSUETYPEID.AllowDBNull = false;
                this.columnTIMEST.AllowDBNull = false;
                this.columnMODIFIEDBY.AllowDBNull = false;
            }
            
            /// <summary>
            /// Returns a detached row that has this table's schema, with every column set to
            /// DBNull. It is not in Rows until it is passed to AddISSUEHISTORYRow, so the required
            /// columns must be set before that call.
            /// </summary>
            public ISSUEHISTORYRow NewISSUEHISTORYRow() {
                return ((ISSUEHISTORYRow)(this.NewRow()));
            }

            /// <summary>
            /// Called by DataTable whenever it creates a row, including through NewRow and the
            /// row-creating paths that use it; returning ISSUEHISTORYRow here is what makes the
            /// typed casts elsewhere in this file valid.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ISSUEHISTORYRow(builder);
            }

            /// <summary>
            /// Reports the row type to DataTable, which uses it when it builds arrays of rows.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(ISSUEHISTORYRow);
            }

            /// <summary>
            /// Lets the base DataTable raise its untyped RowChanged event first, then raises the
            /// typed event with the row cast to ISSUEHISTORYRow and the same action.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ISSUEHISTORYRowChanged != null)) {
                    this.ISSUEHISTORYRowChanged(this, new ISSUEHISTORYRowChangeEvent(((ISSUEHISTORYRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Same order as OnRowChanged: base RowChanging handlers run before the typed
            /// ISSUEHISTORYRowChanging handlers.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ISSUEHISTORYRowChanging != null)) {
                    this.ISSUEHISTORYRowChanging(this, new ISSUEHISTORYRowChangeEvent(((ISSUEHISTORYRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs after a row is deleted; base RowDeleted handlers are notified before
            /// ISSUEHISTORYRowDeleted.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ISSUEHISTORYRowDeleted != null)) {
                    this.ISSUEHISTORYRowDeleted(this, new ISSUEHISTORYRowChangeEvent(((ISSUEHISTORYRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before a deletion takes effect; base RowDeleting handlers are notified before
            /// ISSUEHISTORYRowDeleting.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ISSUEHISTORYRowDeleting != null)) {
                    this.ISSUEHISTORYRowDeleting(this, new ISSUEHISTORYRowChangeEvent(((ISSUEHISTORYRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// DataRowCollection.Remove acts like Delete followed by AcceptChanges. It raises the
            /// deleting and deleted events above and takes the row out at once, so no row in the
            /// Deleted state remains for a later save to act on.
            /// </summary>
            public void RemoveISSUEHISTORYRow(ISSUEHISTORYRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ISSUEHISTORYRow : global::System.Data.DataRow {
            /// <summary>
            /// The owning table, cast once and cached so that every property below can reach its
            /// typed column accessors without casting Table on each access.
            /// </summary>
            private ISSUEHISTORYDataTable tableISSUEHISTORY;

            /// <summary>
            /// Only DataTable creates rows, through NewRowFromBuilder; the builder ties the row to
            /// that table, which is why Table is already set when the cast runs.
            /// </summary>
            internal ISSUEHISTORYRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableISSUEHISTORY = ((ISSUEHISTORYDataTable)(this.Table));
            }
            
            /// <summary>
            /// A required key column, so the getter has no DBNull wrapping. On a row fresh from
            /// NewISSUEHISTORYRow, which has not been set yet, the unboxing cast throws
            /// InvalidCastException directly.
            /// </summary>
            public int ISSUEHISTORYID {
                get {
                    return ((int)(this[this.tableISSUEHISTORY.ISSUEHISTORYIDColumn]));
                }
                set {
                    // On a row already in the table, assigning an ISSUEHISTORYID that another row
                    // holds throws ConstraintException, and the old key stays in place.
                    this[this.tableISSUEHISTORY.ISSUEHISTORYIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Required column; reading it before it is set fails the same way as ISSUEHISTORYID,
            /// but writing it faces no uniqueness check.
            /// </summary>
            public int ISSUEID {
                get {
                    return ((int)(this[this.tableISSUEHISTORY.ISSUEIDColumn]));
                }
                set {
                    this[this.tableISSUEHISTORY.ISSUEIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Required int column with the same unwrapped getter as ISSUEID.
            /// </summary>
            public int ISSUETYPEID {
                get {
                    return ((int)(this[this.tableISSUEHISTORY.ISSUETYPEIDColumn]));
                }
                set {
                    this[this.tableISSUEHISTORY.ISSUETYPEIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable string column. Reading DBNull makes the string cast throw
            /// InvalidCastException, which the getter rethrows as StrongTypingException with the
            /// original as its inner exception. Check IsCUSTOMIZEDNAMENull first to avoid that.
            /// </summary>
            public string CUSTOMIZEDNAME {
                get {
                    try {
                        return ((string)(this[this.tableISSUEHISTORY.CUSTOMIZEDNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    // Assigning a string stores it; to clear the value, call
                    // SetCUSTOMIZEDNAMENull, which stores DBNull.
                    this[this.tableISSUEHISTORY.CUSTOMIZEDNAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// Same DBNull-to-StrongTypingException handling as CUSTOMIZEDNAME; pair reads with
            /// IsISSUETITLENull.
            /// </summary>
            public string ISSUETITLE {
                get {
                    try {
                        return ((string)(this[this.tableISSUEHISTORY.ISSUETITLEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.ISSUETITLEColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable string column; a DBNull value throws StrongTypingException on read.
            /// </summary>
            public string ISSUEDESC {
                get {
                    try {
                        return ((string)(this[this.tableISSUEHISTORY.ISSUEDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.ISSUEDESCColumn] = value;
                }
            }

            /// <summary>
            /// Nullable string column, guarded by IsSTEPSTOREPNull before reads.
            /// </summary>
            public string STEPSTOREP {
                get {
                    try {
                        return ((string)(this[this.tableISSUEHISTORY.STEPSTOREPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.STEPSTOREPColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column. Unboxing DBNull to int throws InvalidCastException, which
            /// becomes StrongTypingException, so no default such as 0 is ever returned for an empty
            /// value.
            /// </summary>
            public int REPORTERID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEHISTORY.REPORTERIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.REPORTERIDColumn] = value;
                }
            }

            /// <summary>
            /// Nullable int column; same rule as REPORTERID, and IsASSIGNEDTOIDNull tells the two
            /// cases apart.
            /// </summary>
            public int ASSIGNEDTOID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEHISTORY.ASSIGNEDTOIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.ASSIGNEDTOIDColumn] = value;
                }
            }

            /// <summary>
            /// Nullable string column; reads throw StrongTypingException while the value is DBNull.
            /// </summary>
            public string CONFIGDESC {
                get {
                    try {
                        return ((string)(this[this.tableISSUEHISTORY.CONFIGDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.CONFIGDESCColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column; an empty STATUSID throws rather than reading as zero.
            /// </summary>
            public int STATUSID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEHISTORY.STATUSIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.STATUSIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column with the same StrongTypingException behavior on DBNull.
            /// </summary>
            public int PRIORITYID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEHISTORY.PRIORITYIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.PRIORITYIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column; test IsSEVERITYIDNull before reading.
            /// </summary>
            public int SEVERITYID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEHISTORY.SEVERITYIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.SEVERITYIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column; a row with no REFERENCEISSUEID holds DBNull, and reading it
            /// throws StrongTypingException.
            /// </summary>
            public int REFERENCEISSUEID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEHISTORY.REFERENCEISSUEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.REFERENCEISSUEIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column with the same guarded read.
            /// </summary>
            public int BUILDID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEHISTORY.BUILDIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.BUILDIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column with the same guarded read.
            /// </summary>
            public int RELEASEID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEHISTORY.RELEASEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.RELEASEIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column with the same guarded read.
            /// </summary>
            public int PROJID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEHISTORY.PROJIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.PROJIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column with the same guarded read.
            /// </summary>
            public int FREQUENCYID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEHISTORY.FREQUENCYIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.FREQUENCYIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column with the same guarded read.
            /// </summary>
            public int ASSIGNEDBYID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEHISTORY.ASSIGNEDBYIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.ASSIGNEDBYIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable string column; reads throw StrongTypingException on DBNull.
            /// </summary>
            public string LOCKEDBY {
                get {
                    try {
                        return ((string)(this[this.tableISSUEHISTORY.LOCKEDBYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.LOCKEDBYColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable string column; reads throw StrongTypingException on DBNull.
            /// </summary>
            public string VERSION {
                get {
                    try {
                        return ((string)(this[this.tableISSUEHISTORY.VERSIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.VERSIONColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column; reads throw StrongTypingException on DBNull.
            /// </summary>
            public int PLATFORMID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEHISTORY.PLATFORMIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.PLATFORMIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column. Whatever int it holds is returned as is, and only DBNull
            /// throws.
            /// </summary>
            public int ACTIVE {
                get {
                    try {
                        return ((int)(this[this.tableISSUEHISTORY.ACTIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.ACTIVEColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column, the last one with DBNull wrapping.
            /// </summary>
            public int MODULEID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEHISTORY.MODULEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEHISTORY.MODULEIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Required string column; like the other required columns, it has no wrapping, so a
            /// fresh row read before TIMEST is set throws InvalidCastException.
            /// </summary>
            public string TIMEST {
                get {
                    return ((string)(this[this.tableISSUEHISTORY.TIMESTColumn]));
                }
                set {
                    this[this.tableISSUEHISTORY.TIMESTColumn] = value;
                }
            }
            
            /// <summary>
            /// Required int column, and the last in column order.
            /// </summary>
            public int MODIFIEDBY {
                get {
                    return ((int)(this[this.tableISSUEHISTORY.MODIFIEDBYColumn]));
                }
                set {
                    this[this.tableISSUEHISTORY.MODIFIEDBYColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns true when the column holds DBNull; use it before the CUSTOMIZEDNAME getter,
            /// which throws in that case.
            /// </summary>
            public bool IsCUSTOMIZEDNAMENull() {
                return this.IsNull(this.tableISSUEHISTORY.CUSTOMIZEDNAMEColumn);
            }
            
            public void SetCUSTOMIZEDNAMENull() {
                // Convert.DBNull is DBNull.Value, the marker DataRow uses for an empty column;
                // afterwards IsCUSTOMIZEDNAMENull returns true.
                this[this.tableISSUEHISTORY.CUSTOMIZEDNAMEColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsISSUETITLENull() {
                return this.IsNull(this.tableISSUEHISTORY.ISSUETITLEColumn);
            }
            
            public void SetISSUETITLENull() {
                this[this.tableISSUEHISTORY.ISSUETITLEColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsISSUEDESCNull() {
                return this.IsNull(this.tableISSUEHISTORY.ISSUEDESCColumn);
            }
            
            public void SetISSUEDESCNull() {
                this[this.tableISSUEHISTORY.ISSUEDESCColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSTEPSTOREPNull() {
                return this.IsNull(this.tableISSUEHISTORY.STEPSTOREPColumn);
            }
            
            public void SetSTEPSTOREPNull() {
                this[this.tableISSUEHISTORY.STEPSTOREPColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// For int columns this check is the only way to tell an empty value apart, since the
            /// getter throws rather than returning a default.
            /// </summary>
            public bool IsREPORTERIDNull() {
                return this.IsNull(this.tableISSUEHISTORY.REPORTERIDColumn);
            }
            
            /// <summary>
            /// Stores DBNull, allowed because REPORTERID doesn't forbid it; on an attached row this
            /// goes through the same change events as any other assignment.
            /// </summary>
            public void SetREPORTERIDNull() {
                this[this.tableISSUEHISTORY.REPORTERIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsASSIGNEDTOIDNull() {
                return this.IsNull(this.tableISSUEHISTORY.ASSIGNEDTOIDColumn);
            }
            
            public void SetASSIGNEDTOIDNull() {
                this[this.tableISSUEHISTORY.ASSIGNEDTOIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCONFIGDESCNull() {
                return this.IsNull(this.tableISSUEHISTORY.CONFIGDESCColumn);
            }
            
            public void SetCONFIGDESCNull() {
                this[this.tableISSUEHISTORY.CONFIGDESCColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSTATUSIDNull() {
                return this.IsNull(this.tableISSUEHISTORY.STATUSIDColumn);
            }
            
            public void SetSTATUSIDNull() {
                this[this.tableISSUEHISTORY.STATUSIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsPRIORITYIDNull() {
                return this.IsNull(this.tableISSUEHISTORY.PRIORITYIDColumn);
            }
            
            public void SetPRIORITYIDNull() {
                this[this.tableISSUEHISTORY.PRIORITYIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSEVERITYIDNull() {
                return this.IsNull(this.tableISSUEHISTORY.SEVERITYIDColumn);
            }
            
            public void SetSEVERITYIDNull() {
                this[this.tableISSUEHISTORY.SEVERITYIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when REFERENCEISSUEID is empty, which is the normal state for a row
            /// that has no such reference set.
            /// </summary>
            public bool IsREFERENCEISSUEIDNull() {
                return this.IsNull(this.tableISSUEHISTORY.REFERENCEISSUEIDColumn);
            }
            
            public void SetREFERENCEISSUEIDNull() {
                this[this.tableISSUEHISTORY.REFERENCEISSUEIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsBUILDIDNull() {
                return this.IsNull(this.tableISSUEHISTORY.BUILDIDColumn);
            }
            
            public void SetBUILDIDNull() {
                this[this.tableISSUEHISTORY.BUILDIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsRELEASEIDNull() {
                return this.IsNull(this.tableISSUEHISTORY.RELEASEIDColumn);
            }
            
            public void SetRELEASEIDNull() {
                this[this.tableISSUEHISTORY.RELEASEIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsPROJIDNull() {
                return this.IsNull(this.tableISSUEHISTORY.PROJIDColumn);
            }
            
            public void SetPROJIDNull() {
                this[this.tableISSUEHISTORY.PROJIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsFREQUENCYIDNull() {
                return this.IsNull(this.tableISSUEHISTORY.FREQUENCYIDColumn);
            }
            
            public void SetFREQUENCYIDNull() {
                this[this.tableISSUEHISTORY.FREQUENCYIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsASSIGNEDBYIDNull() {
                return this.IsNull(this.tableISSUEHISTORY.ASSIGNEDBYIDColumn);
            }
            
            public void SetASSIGNEDBYIDNull() {
                this[this.tableISSUEHISTORY.ASSIGNEDBYIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when LOCKEDBY holds DBNull.
            /// </summary>
            public bool IsLOCKEDBYNull() {
                return this.IsNull(this.tableISSUEHISTORY.LOCKEDBYColumn);
            }
            
            /// <summary>
            /// Clears LOCKEDBY back to DBNull.
            /// </summary>
            public void SetLOCKEDBYNull() {
                this[this.tableISSUEHISTORY.LOCKEDBYColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsVERSIONNull() {
                return this.IsNull(this.tableISSUEHISTORY.VERSIONColumn);
            }
            
            public void SetVERSIONNull() {
                this[this.tableISSUEHISTORY.VERSIONColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsPLATFORMIDNull() {
                return this.IsNull(this.tableISSUEHISTORY.PLATFORMIDColumn);
            }
            
            public void SetPLATFORMIDNull() {
                this[this.tableISSUEHISTORY.PLATFORMIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ACTIVE for DBNull; a stored 0 is a value, not an empty column, so this
            /// returns false for it.
            /// </summary>
            public bool IsACTIVENull() {
                return this.IsNull(this.tableISSUEHISTORY.ACTIVEColumn);
            }
            
            public void SetACTIVENull() {
                this[this.tableISSUEHISTORY.ACTIVEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The pair for MODULEID completes the set: each of the 21 nullable columns has one
            /// IsXNull and SetXNull pair, and the five required columns have none.
            /// </summary>
            public bool IsMODULEIDNull() {
                return this.IsNull(this.tableISSUEHISTORY.MODULEIDColumn);
            }
            
            public void SetMODULEIDNull() {
                this[this.tableISSUEHISTORY.MODULEIDColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class ISSUEHISTORYRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// The row the notice is about, already cast by the table's OnRow handlers and returned
            /// by the Row property.
            /// </summary>
            private ISSUEHISTORYRow eventRow;
            /// <summary>
            /// The DataRowAction taken from the base event arguments and stored with the row.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Built only by the table's OnRow overrides, and only when a typed handler is
            /// attached.
            /// </summary>
            public ISSUEHISTORYRowChangeEvent(ISSUEHISTORYRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the affected row as an ISSUEHISTORYRow, so typed handlers need no cast.
            /// </summary>
            public ISSUEHISTORYRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
    }
}
#pragma warning restore 1591
