/*
 * Adds to QM the typed tables ISSUEHISTORYDataTable and SEQUENCEDataTable, each a DataTable that
 * keeps one private DataColumn field per column, exposes each field through an internal property,
 * and returns rows as its typed row class through an indexer. SEQUENCEDataTable also provides
 * foreach support over its rows, four row change events, and CreateInstance so that copies keep
 * the typed class. Its InitVars sets every column field again by looking up the column's name in
 * Columns. QM.InitVars calls each table's InitVars after QM.Clone, so the column fields of the
 * copy point at the copy's own columns. SEQUENCERowChangeEvent pairs a SEQUENCERow with a
 * DataRowAction.
 */
#pragma warning disable 1591

namespace qm {
    
    
    public partial class QM : global::System.Data.DataSet {
        
        public partial class ISSUEHISTORYDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// 26 column fields. Each ...Column property below returns one of them as it stands, so
            /// the fields must be set before those properties are used.
            /// </summary>
            private global::System.Data.DataColumn columnISSUEHISTORYID;
            private global::System.Data.DataColumn columnISSUEID;
            private global::System.Data.DataColumn columnISSUETYPEID;
            private global::System.Data.DataColumn columnCUSTOMIZEDNAME;
            private global::System.Data.DataColumn columnISSUETITLE;
            private global::System.Data.DataColumn columnISSUEDESC;
            private global::System.Data.DataColumn columnSTEPSTOREP;
            private global::System.Data.DataColumn columnREPORTERID;
            private global::System.Data.DataColumn columnASSIGNEDTOID;
            private global::System.Data.DataColumn columnCONFIGDESC;
            private global::System.Data.DataColumn columnSTATUSID;
            private global::System.Data.DataColumn columnPRIORITYID;
            private global::System.Data.DataColumn columnSEVERITYID;
            private global::System.Data.DataColumn columnREFERENCEISSUEID;
            private global::System.Data.DataColumn columnBUILDID;
            private global::System.Data.DataColumn columnRELEASEID;
            private global::System.Data.DataColumn columnPROJID;
            private global::System.Data.DataColumn columnFREQUENCYID;
            private global::System.Data.DataColumn columnASSIGNEDBYID;
            private global::System.Data.DataColumn columnLOCKEDBY;
            private global::System.Data.DataColumn columnVERSION;
            private global::System.Data.DataColumn columnPLATFORMID;
            private global::System.Data.DataColumn columnACTIVE;
            private global::System.Data.DataColumn columnMODULEID;
            private global::System.Data.DataColumn columnTIMEST;
            /// <summary>
            /// MODIFIEDBY and TIMEST are the last two of the 26 fields; a new column needs a field
            /// and a property like these.
            /// </summary>
            private global::System.Data.DataColumn columnMODIFIEDBY;
            
            /// <summary>
            /// Internal, so only code in this assembly can create the table. The base constructor
            /// names it ISSUEHISTORY, the name QM.InitVars looks up, and InitClass then runs on the
            /// named table.
            /// </summary>
            internal ISSUEHISTORYDataTable() : 
                    base("ISSUEHISTORY") {
                this.InitClass();
            }
            
            /// <summary>
            /// The column properties are internal and read-only. Code in the assembly gets the
            /// DataColumn object itself, so it can read or filter by ISSUEHISTORYID without
            /// repeating the column name as a string.
            /// </summary>
            internal global::System.Data.DataColumn ISSUEHISTORYIDColumn {
                get {
                    return this.columnISSUEHISTORYID;
                }
            }
            
            internal global::System.Data.DataColumn ISSUEIDColumn {
                get {
                    return this.columnISSUEID;
                }
            }
            
            internal global::System.Data.DataColumn ISSUETYPEIDColumn {
                get {
                    return this.columnISSUETYPEID;
                }
            }
            
            internal global::System.Data.DataColumn CUSTOMIZEDNAMEColumn {
                get {
                    return this.columnCUSTOMIZEDNAME;
                }
            }
            
            internal global::System.Data.DataColumn ISSUETITLEColumn {
                get {
                    return this.columnISSUETITLE;
                }
            }
            
            internal global::System.Data.DataColumn ISSUEDESCColumn {
                get {
                    return this.columnISSUEDESC;
                }
            }
            
            internal global::System.Data.DataColumn STEPSTOREPColumn {
                get {
                    return this.columnSTEPSTOREP;
                }
            }
            
            internal global::System.Data.DataColumn REPORTERIDColumn {
                get {
                    return this.columnREPORTERID;
                }
            }
            
            internal global::System.Data.DataColumn ASSIGNEDTOIDColumn {
                get {
                    return this.columnASSIGNEDTOID;
                }
            }
            
            internal global::System.Data.DataColumn CONFIGDESCColumn {
                get {
                    return this.columnCONFIGDESC;
                }
            }
            
            internal global::System.Data.DataColumn STATUSIDColumn {
                get {
                    return this.columnSTATUSID;
                }
            }
            
            internal global::System.Data.DataColumn PRIORITYIDColumn {
                get {
                    return this.columnPRIORITYID;
                }
            }
            
            internal global::System.Data.DataColumn SEVERITYIDColumn {
                get {
                    return this.columnSEVERITYID;
                }
            }
            
            internal global::System.Data.DataColumn REFERENCEISSUEIDColumn {
                get {
                    return this.columnREFERENCEISSUEID;
                }
            }
            
            internal global::System.Data.DataColumn BUILDIDColumn {
                get {
                    return this.columnBUILDID;
                }
            }
            
            internal global::System.Data.DataColumn RELEASEIDColumn {
                get {
                    return this.columnRELEASEID;
                }
            }
            
            internal global::System.Data.DataColumn PROJIDColumn {
                get {
                    return this.columnPROJID;
                }
            }
            
            /// <summary>
            /// Has the same name as the FREQUENCYID key that Frequency selects from FREQUENCY, but
            /// nothing in this table links the two.
            /// </summary>
            internal global::System.Data.DataColumn FREQUENCYIDColumn {
                get {
                    return this.columnFREQUENCYID;
                }
            }
            
            internal global::System.Data.DataColumn ASSIGNEDBYIDColumn {
                get {
                    return this.columnASSIGNEDBYID;
                }
            }
            
            internal global::System.Data.DataColumn LOCKEDBYColumn {
                get {
                    return this.columnLOCKEDBY;
                }
            }
            
            internal global::System.Data.DataColumn VERSIONColumn {
                get {
                    return this.columnVERSION;
                }
            }
            
            internal global::System.Data.DataColumn PLATFORMIDColumn {
                get {
                    return this.columnPLATFORMID;
                }
            }
            
            /// <summary>
            /// A column of the history table itself; Frequency and IssueType filter their own
            /// tables by a column with the same name.
            /// </summary>
            internal global::System.Data.DataColumn ACTIVEColumn {
                get {
                    return this.columnACTIVE;
                }
            }
            
            internal global::System.Data.DataColumn MODULEIDColumn {
                get {
                    return this.columnMODULEID;
                }
            }
            
            internal global::System.Data.DataColumn TIMESTColumn {
                get {
                    return this.columnTIMEST;
                }
            }
            
            internal global::System.Data.DataColumn MODIFIEDBYColumn {
                get {
                    return this.columnMODIFIEDBY;
                }
            }
            
            /// <summary>
            /// index is a position in Rows, not an ISSUEHISTORYID; with 3 rows, this[2] is the last
            /// row and this[3] throws IndexOutOfRangeException. The cast throws
            /// InvalidCastException if the row at that position isn't an ISSUEHISTORYRow.
            /// </summary>
            public ISSUEHISTORYRow this[int index] {
                get {
                    return ((ISSUEHISTORYRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// A field-like event of type ISSUEHISTORYRowChangeEventHandler. It is null until a
            /// handler is attached, so any code that raises it must check for null first.
            /// </summary>
            public event ISSUEHISTORYRowChangeEventHandler ISSUEHISTORYRowChanged;
        }
        
        public partial class SEQUENCEDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// 39 columns. Most are named after a table of QM; FILTER, OPTIONS, RESOLUTION,
            /// SEQUENCE and SMTPSETTING have no column here, and PROJECTGROUPUSER and
            /// TESTRUNRESULTFILE match no table in QM.
            /// </summary>
            private global::System.Data.DataColumn columnPROJECT;
            private global::System.Data.DataColumn columnBTPERMISSION;
            private global::System.Data.DataColumn columnBTUSER;
            private global::System.Data.DataColumn columnBTGROUP;
            private global::System.Data.DataColumn columnGROUPTYPE;
            private global::System.Data.DataColumn columnREQUIREMENTTYPE;
            private global::System.Data.DataColumn columnTESTTYPE;
            private global::System.Data.DataColumn columnISSUETYPE;
            private global::System.Data.DataColumn columnRELEASE;
            private global::System.Data.DataColumn columnBUILD;
            private global::System.Data.DataColumn columnBTPRIORITY;
            private global::System.Data.DataColumn columnSEVERITY;
            private global::System.Data.DataColumn columnFREQUENCY;
            private global::System.Data.DataColumn columnSTATUS;
            private global::System.Data.DataColumn columnREQUIREMENT;
            private global::System.Data.DataColumn columnISSUE;
            private global::System.Data.DataColumn columnTEST;
            private global::System.Data.DataColumn columnTESTSTEP;
            private global::System.Data.DataColumn columnSCHEDULE;
            private global::System.Data.DataColumn columnMODULES;
            private global::System.Data.DataColumn columnPLATFORM;
            private global::System.Data.DataColumn columnTESTRUN;
            private global::System.Data.DataColumn columnTESTRESULT;
            private global::System.Data.DataColumn columnTESTGROUP;
            private global::System.Data.DataColumn columnBTGROUPPERMISSION;
            private global::System.Data.DataColumn columnATTACHMENT;
            private global::System.Data.DataColumn columnREQUIREMENTATTACHMENT;
            private global::System.Data.DataColumn columnTESTATTACHMENT;
            private global::System.Data.DataColumn columnISSUEATTACHMENT;
            private global::System.Data.DataColumn columnPROJECTUSER;
            private global::System.Data.DataColumn columnPROJECTGROUPUSER;
            private global::System.Data.DataColumn columnREQUIREMENTTEST;
            private global::System.Data.DataColumn columnTESTISSUE;
            private global::System.Data.DataColumn columnISSUEREQUIREMENT;
            private global::System.Data.DataColumn columnISSUEHISTORY;
            private global::System.Data.DataColumn columnISSUELOG;
            private global::System.Data.DataColumn columnISSUEWORKFLOW;
            private global::System.Data.DataColumn columnTESTSTEPRUN;
            /// <summary>
            /// A column added to SEQUENCE needs a field here, a property below and a line in
            /// InitVars; without the InitVars line, its field is not refreshed after a clone.
            /// </summary>
            private global::System.Data.DataColumn columnTESTRUNRESULTFILE;
            
            /// <summary>
            /// Named SEQUENCE through the base constructor, which matches the name QM.InitVars
            /// looks up; InitClass then runs on the named table.
            /// </summary>
            internal SEQUENCEDataTable() : 
                    base("SEQUENCE") {
                this.InitClass();
            }
            
            /// <summary>
            /// Like the ISSUEHISTORY properties, each returns its field as last assigned. After
            /// InitVars, a column missing from Columns makes its property return null.
            /// </summary>
            internal global::System.Data.DataColumn PROJECTColumn {
                get {
                    return this.columnPROJECT;
                }
            }
            
            internal global::System.Data.DataColumn BTPERMISSIONColumn {
                get {
                    return this.columnBTPERMISSION;
                }
            }
            
            internal global::System.Data.DataColumn BTUSERColumn {
                get {
                    return this.columnBTUSER;
                }
            }
            
            internal global::System.Data.DataColumn BTGROUPColumn {
                get {
                    return this.columnBTGROUP;
                }
            }
            
            internal global::System.Data.DataColumn GROUPTYPEColumn {
                get {
                    return this.columnGROUPTYPE;
                }
            }
            
            internal global::System.Data.DataColumn REQUIREMENTTYPEColumn {
                get {
                    return this.columnREQUIREMENTTYPE;
                }
            }
            
            internal global::System.Data.DataColumn TESTTYPEColumn {
                get {
                    return this.columnTESTTYPE;
                }
            }
            
            /// <summary>
            /// Named like QM's ISSUETYPE table, which IssueType reads, but nothing here ties the
            /// column to that table; the same holds for FREQUENCY.
            /// </summary>
            internal global::System.Data.DataColumn ISSUETYPEColumn {
                get {
                    return this.columnISSUETYPE;
                }
            }
            
            internal global::System.Data.DataColumn RELEASEColumn {
                get {
                    return this.columnRELEASE;
                }
            }
            
            internal global::System.Data.DataColumn BUILDColumn {
                get {
                    return this.columnBUILD;
                }
            }
            
            internal global::System.Data.DataColumn BTPRIORITYColumn {
                get {
                    return this.columnBTPRIORITY;
                }
            }
            
            internal global::System.Data.DataColumn SEVERITYColumn {
                get {
                    return this.columnSEVERITY;
                }
            }
            
            internal global::System.Data.DataColumn FREQUENCYColumn {
                get {
                    return this.columnFREQUENCY;
                }
            }
            
            internal global::System.Data.DataColumn STATUSColumn {
                get {
                    return this.columnSTATUS;
                }
            }
            
            internal global::System.Data.DataColumn REQUIREMENTColumn {
                get {
                    return this.columnREQUIREMENT;
                }
            }
            
            internal global::System.Data.DataColumn ISSUEColumn {
                get {
                    return this.columnISSUE;
                }
            }
            
            internal global::System.Data.DataColumn TESTColumn {
                get {
                    return this.columnTEST;
                }
            }
            
            internal global::System.Data.DataColumn TESTSTEPColumn {
                get {
                    return this.columnTESTSTEP;
                }
            }
            
            internal global::System.Data.DataColumn SCHEDULEColumn {
                get {
                    return this.columnSCHEDULE;
                }
            }
            
            internal global::System.Data.DataColumn MODULESColumn {
                get {
                    return this.columnMODULES;
                }
            }
            
            internal global::System.Data.DataColumn PLATFORMColumn {
                get {
                    return this.columnPLATFORM;
                }
            }
            
            internal global::System.Data.DataColumn TESTRUNColumn {
                get {
                    return this.columnTESTRUN;
                }
            }
            
            internal global::System.Data.DataColumn TESTRESULTColumn {
                get {
                    return this.columnTESTRESULT;
                }
            }
            
            internal global::System.Data.DataColumn TESTGROUPColumn {
                get {
                    return this.columnTESTGROUP;
                }
            }
            
            internal global::System.Data.DataColumn BTGROUPPERMISSIONColumn {
                get {
                    return this.columnBTGROUPPERMISSION;
                }
            }
            
            internal global::System.Data.DataColumn ATTACHMENTColumn {
                get {
                    return this.columnATTACHMENT;
                }
            }
            
            internal global::System.Data.DataColumn REQUIREMENTATTACHMENTColumn {
                get {
                    return this.columnREQUIREMENTATTACHMENT;
                }
            }
            
            internal global::System.Data.DataColumn TESTATTACHMENTColumn {
                get {
                    return this.columnTESTATTACHMENT;
                }
            }
            
            internal global::System.Data.DataColumn ISSUEATTACHMENTColumn {
                get {
                    return this.columnISSUEATTACHMENT;
                }
            }
            
            internal global::System.Data.DataColumn PROJECTUSERColumn {
                get {
                    return this.columnPROJECTUSER;
                }
            }
            
            internal global::System.Data.DataColumn PROJECTGROUPUSERColumn {
                get {
                    return this.columnPROJECTGROUPUSER;
                }
            }
            
            internal global::System.Data.DataColumn REQUIREMENTTESTColumn {
                get {
                    return this.columnREQUIREMENTTEST;
                }
            }
            
            internal global::System.Data.DataColumn TESTISSUEColumn {
                get {
                    return this.columnTESTISSUE;
                }
            }
            
            internal global::System.Data.DataColumn ISSUEREQUIREMENTColumn {
                get {
                    return this.columnISSUEREQUIREMENT;
                }
            }
            
            internal global::System.Data.DataColumn ISSUEHISTORYColumn {
                get {
                    return this.columnISSUEHISTORY;
                }
            }
            
            internal global::System.Data.DataColumn ISSUELOGColumn {
                get {
                    return this.columnISSUELOG;
                }
            }
            
            internal global::System.Data.DataColumn ISSUEWORKFLOWColumn {
                get {
                    return this.columnISSUEWORKFLOW;
                }
            }
            
            internal global::System.Data.DataColumn TESTSTEPRUNColumn {
                get {
                    return this.columnTESTSTEPRUN;
                }
            }
            
            internal global::System.Data.DataColumn TESTRUNRESULTFILEColumn {
                get {
                    return this.columnTESTRUNRESULTFILE;
                }
            }
            
            /// <summary>
            /// Same position rule as the ISSUEHISTORY indexer. To visit every row, foreach through
            /// GetEnumerator avoids indexing.
            /// </summary>
            public SEQUENCERow this[int index] {
                get {
                    return ((SEQUENCERow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Each of the four events is field-like and null until something subscribes; all four
            /// share the SEQUENCERowChangeEventHandler type.
            /// </summary>
            public event SEQUENCERowChangeEventHandler SEQUENCERowChanging;
            
            public event SEQUENCERowChangeEventHandler SEQUENCERowChanged;
            
            public event SEQUENCERowChangeEventHandler SEQUENCERowDeleting;
            
            public event SEQUENCERowChangeEventHandler SEQUENCERowDeleted;
            
            /// <summary>
            /// Returns the enumerator of Rows, so foreach visits rows in collection order,
            /// including rows whose RowState is Deleted, and reading a field of such a row throws
            /// DeletedRowInaccessibleException. Adding or removing rows during the loop makes the
            /// next MoveNext throw InvalidOperationException. The method is virtual, so a derived
            /// table can replace it.
            /// </summary>
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// DataTable's Clone and Copy create the new table through CreateInstance, so the copy
            /// is again a SEQUENCEDataTable built through the internal constructor. For a cloned
            /// QM, QM.InitVars then calls this table's InitVars on the copy.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new SEQUENCEDataTable();
            }
            
            /// <summary>
            /// Each field is found by name in Columns. The DataColumnCollection indexer returns
            /// null for a missing name rather than throwing, so a renamed column leaves its field
            /// null without any error.
            /// </summary>
            internal void InitVars() {
                // After a clone, columnPROJECT is replaced by the copy's PROJECT column, so
                // PROJECTColumn no longer refers to the column of the original table.
                this.columnPROJECT = base.Columns["PROJECT"];
                this.columnBTPERMISSION = base.Columns["BTPERMISSION"];
                this.columnBTUSER = base.Columns["BTUSER"];
                this.columnBTGROUP = base.Columns["BTGROUP"];
                this.columnGROUPTYPE = base.Columns["GROUPTYPE"];
                this.columnREQUIREMENTTYPE = base.Columns["REQUIREMENTTYPE"];
                this.columnTESTTYPE = base.Columns["TESTTYPE"];
                this.columnISSUETYPE = base.Columns["ISSUETYPE"];
                this.columnRELEASE = base.Columns["RELEASE"];
                this.columnBUILD = base.Columns["BUILD"];
                this.columnBTPRIORITY = base.Columns["BTPRIORITY"];
                this.columnSEVERITY = base.Columns["SEVERITY"];
                this.columnFREQUENCY = base.Columns["FREQUENCY"];
                this.columnSTATUS = base.Columns["STATUS"];
                this.columnREQUIREMENT = base.Columns["REQUIREMENT"];
                this.columnISSUE = base.Columns["ISSUE"];
                this.columnTEST = base.Columns["TEST"];
                this.columnTESTSTEP = base.Columns["TESTSTEP"];
                this.columnSCHEDULE = base.Columns["SCHEDULE"];
                this.columnMODULES = base.Columns["MODULES"];
                this.columnPLATFORM = base.Columns["PLATFORM"];
                this.columnTESTRUN = base.Columns["TESTRUN"];
                this.columnTESTRESULT = base.Columns["TESTRESULT"];
                this.columnTESTGROUP = base.Columns["TESTGROUP"];
                this.columnBTGROUPPERMISSION = base.Columns["BTGROUPPERMISSION"];
                this.columnATTACHMENT = base.Columns["ATTACHMENT"];
                this.columnREQUIREMENTATTACHMENT = base.Columns["REQUIREMENTATTACHMENT"];
                this.columnTESTATTACHMENT = base.Columns["TESTATTACHMENT"];
                this.columnISSUEATTACHMENT = base.Columns["ISSUEATTACHMENT"];
                this.columnPROJECTUSER = base.Columns["PROJECTUSER"];
                this.columnPROJECTGROUPUSER = base.Columns["PROJECTGROUPUSER"];
                this.columnREQUIREMENTTEST = base.Columns["REQUIREMENTTEST"];
                this.columnTESTISSUE = base.Columns["TESTISSUE"];
                this.columnISSUEREQUIREMENT = base.Columns["ISSUEREQUIREMENT"];
                this.columnISSUEHISTORY = base.Columns["ISSUEHISTORY"];
                this.columnISSUELOG = base.Columns["ISSUELOG"];
                this.columnISSUEWORKFLOW = base.Columns["ISSUEWORKFLOW"];
                this.columnTESTSTEPRUN = base.Columns["TESTSTEPRUN"];
                // TESTRUNRESULTFILE is the 39th and last lookup. The order of the lookups has no
                // effect, since each one is independent.
                this.columnTESTRUNRESULTFILE = base.Columns["TESTRUNRESULTFILE"];
            }
        }
        
        /// <summary>
        /// DebuggerStepThrough makes the debugger step over this class's members instead of into
        /// them.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class SEQUENCERowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// The row this event argument is about. Nothing is checked, so a null row passed to
            /// the constructor comes back from Row as null.
            /// </summary>
            private SEQUENCERow eventRow;
            /// <summary>
            /// The action passed with the row, stored as given.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Public, so code outside the table can build an event argument for any row and
            /// action; both values are kept exactly as passed.
            /// </summary>
            public SEQUENCERowChangeEvent(SEQUENCERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the same row object that was passed to the constructor.
            /// </summary>
            public SEQUENCERow Row {
                get {
                    return this.eventRow;
                }
            }
        }
    }
}

#pragma warning restore 1591
