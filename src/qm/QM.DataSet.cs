/*
 * Defines QM as a typed DataSet that holds one typed table object for each of its 42 declared
 * tables and exposes each through a read-only property. The constructor runs InitClass, which
 * creates every table and adds it to the Tables collection, so each private field and its
 * collection entry are the same object. Clone copies the data set through the base class and then
 * calls InitVars on the copy, which looks each table up by name, casts it to its typed class and
 * has it rebind its own column fields. The properties return the cached fields without any lookup,
 * so they are right only after InitClass or InitVars has run on that instance.
 */
#pragma warning disable 1591

namespace qm {
    
    
    public partial class QM : global::System.Data.DataSet {
        
        /// <summary>
        /// One field per table. Each is assigned in InitClass and again in InitVars, so a table
        /// added here needs an entry in both, along with a property.
        /// </summary>
        private ATTACHMENTDataTable tableATTACHMENT;
        private BTGROUPDataTable tableBTGROUP;
        private BTGROUPPERMISSIONDataTable tableBTGROUPPERMISSION;
        private BTPERMISSIONDataTable tableBTPERMISSION;
        private BTPRIORITYDataTable tableBTPRIORITY;
        private BTUSERDataTable tableBTUSER;
        private BUILDDataTable tableBUILD;
        private FILTERDataTable tableFILTER;
        /// <summary>
        /// The table behind Frequency objects, which read and edit its rows through the FREQUENCY
        /// property.
        /// </summary>
        private FREQUENCYDataTable tableFREQUENCY;
        private GROUPTYPEDataTable tableGROUPTYPE;
        private ISSUEDataTable tableISSUE;
        private ISSUEATTACHMENTDataTable tableISSUEATTACHMENT;
        /// <summary>
        /// ISSUEHISTORYDataTable declares 26 columns for this table, among them ISSUEID, TIMEST and
        /// MODIFIEDBY.
        /// </summary>
        private ISSUEHISTORYDataTable tableISSUEHISTORY;
        private ISSUELOGDataTable tableISSUELOG;
        private ISSUEREQUIREMENTDataTable tableISSUEREQUIREMENT;
        /// <summary>
        /// Same role for IssueType, through the ISSUETYPE property.
        /// </summary>
        private ISSUETYPEDataTable tableISSUETYPE;
        private ISSUEWORKFLOWDataTable tableISSUEWORKFLOW;
        private MODULESDataTable tableMODULES;
        private OPTIONSDataTable tableOPTIONS;
        private PLATFORMDataTable tablePLATFORM;
        private PROJECTDataTable tablePROJECT;
        private PROJECTUSERDataTable tablePROJECTUSER;
        private RELEASEDataTable tableRELEASE;
        private REQUIREMENTDataTable tableREQUIREMENT;
        private REQUIREMENTATTACHMENTDataTable tableREQUIREMENTATTACHMENT;
        private REQUIREMENTTESTDataTable tableREQUIREMENTTEST;
        private REQUIREMENTTYPEDataTable tableREQUIREMENTTYPE;
        private RESOLUTIONDataTable tableRESOLUTION;
        private SCHEDULEDataTable tableSCHEDULE;
        /// <summary>
        /// SEQUENCEDataTable names most of its columns after the tables declared here.
        /// </summary>
        private SEQUENCEDataTable tableSEQUENCE;
        private SEVERITYDataTable tableSEVERITY;
        private SMTPSETTINGDataTable tableSMTPSETTING;
        private STATUSDataTable tableSTATUS;
        private TESTDataTable tableTEST;
        private TESTATTACHMENTDataTable tableTESTATTACHMENT;
        private TESTGROUPDataTable tableTESTGROUP;
        private TESTISSUEDataTable tableTESTISSUE;
        private TESTRESULTDataTable tableTESTRESULT;
        private TESTRUNDataTable tableTESTRUN;
        private TESTSTEPDataTable tableTESTSTEP;
        private TESTSTEPRUNDataTable tableTESTSTEPRUN;
        private TESTTYPEDataTable tableTESTTYPE;
        
        /// <summary>
        /// BeginInit and EndInit bracket InitClass so the data set's setup runs as one
        /// initialization; with no try/finally, EndInit is reached only when InitClass doesn't
        /// throw.
        /// </summary>
        public QM() {
            this.BeginInit();
            // A fresh QM never calls InitVars; its fields come straight from InitClass, which must
            // run before any property is read.
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Each property returns the field as last set by InitClass or InitVars. If a table is
        /// later removed from Tables or replaced, the property keeps returning the old object until
        /// InitVars runs.
        /// </summary>
        public ATTACHMENTDataTable ATTACHMENT {
            get {
                return this.tableATTACHMENT;
            }
        }
        
        public BTGROUPDataTable BTGROUP {
            get {
                return this.tableBTGROUP;
            }
        }
        
        public BTGROUPPERMISSIONDataTable BTGROUPPERMISSION {
            get {
                return this.tableBTGROUPPERMISSION;
            }
        }
        
        public BTPERMISSIONDataTable BTPERMISSION {
            get {
                return this.tableBTPERMISSION;
            }
        }
        
        public BTPRIORITYDataTable BTPRIORITY {
            get {
                return this.tableBTPRIORITY;
            }
        }
        
        public BTUSERDataTable BTUSER {
            get {
                return this.tableBTUSER;
            }
        }
        
        public BUILDDataTable BUILD {
            get {
                return this.tableBUILD;
            }
        }
        
        public FILTERDataTable FILTER {
            get {
                return this.tableFILTER;
            }
        }
        
        /// <summary>
        /// Frequency reads rows by position and by FindByFREQUENCYID through this property.
        /// </summary>
        public FREQUENCYDataTable FREQUENCY {
            get {
                return this.tableFREQUENCY;
            }
        }
        
        public GROUPTYPEDataTable GROUPTYPE {
            get {
                return this.tableGROUPTYPE;
            }
        }
        
        public ISSUEDataTable ISSUE {
            get {
                return this.tableISSUE;
            }
        }
        
        public ISSUEATTACHMENTDataTable ISSUEATTACHMENT {
            get {
                return this.tableISSUEATTACHMENT;
            }
        }
        
        /// <summary>
        /// Returns the ISSUEHISTORYDataTable, whose indexer gives ISSUEHISTORYRow objects by
        /// position in Rows.
        /// </summary>
        public ISSUEHISTORYDataTable ISSUEHISTORY {
            get {
                return this.tableISSUEHISTORY;
            }
        }
        
        public ISSUELOGDataTable ISSUELOG {
            get {
                return this.tableISSUELOG;
            }
        }
        
        public ISSUEREQUIREMENTDataTable ISSUEREQUIREMENT {
            get {
                return this.tableISSUEREQUIREMENT;
            }
        }
        
        /// <summary>
        /// IssueType uses this property for its row reads and for FindByISSUETYPEID.
        /// </summary>
        public ISSUETYPEDataTable ISSUETYPE {
            get {
                return this.tableISSUETYPE;
            }
        }
        
        public ISSUEWORKFLOWDataTable ISSUEWORKFLOW {
            get {
                return this.tableISSUEWORKFLOW;
            }
        }
        
        public MODULESDataTable MODULES {
            get {
                return this.tableMODULES;
            }
        }
        
        public OPTIONSDataTable OPTIONS {
            get {
                return this.tableOPTIONS;
            }
        }
        
        public PLATFORMDataTable PLATFORM {
            get {
                return this.tablePLATFORM;
            }
        }
        
        public PROJECTDataTable PROJECT {
            get {
                return this.tablePROJECT;
            }
        }
        
        public PROJECTUSERDataTable PROJECTUSER {
            get {
                return this.tablePROJECTUSER;
            }
        }
        
        public RELEASEDataTable RELEASE {
            get {
                return this.tableRELEASE;
            }
        }
        
        public REQUIREMENTDataTable REQUIREMENT {
            get {
                return this.tableREQUIREMENT;
            }
        }
        
        public REQUIREMENTATTACHMENTDataTable REQUIREMENTATTACHMENT {
            get {
                return this.tableREQUIREMENTATTACHMENT;
            }
        }
        
        public REQUIREMENTTESTDataTable REQUIREMENTTEST {
            get {
                return this.tableREQUIREMENTTEST;
            }
        }
        
        public REQUIREMENTTYPEDataTable REQUIREMENTTYPE {
            get {
                return this.tableREQUIREMENTTYPE;
            }
        }
        
        public RESOLUTIONDataTable RESOLUTION {
            get {
                return this.tableRESOLUTION;
            }
        }
        
        public SCHEDULEDataTable SCHEDULE {
            get {
                return this.tableSCHEDULE;
            }
        }
        
        /// <summary>
        /// Returns the SEQUENCEDataTable, which can be walked with foreach through its
        /// GetEnumerator.
        /// </summary>
        public SEQUENCEDataTable SEQUENCE {
            get {
                return this.tableSEQUENCE;
            }
        }
        
        public SEVERITYDataTable SEVERITY {
            get {
                return this.tableSEVERITY;
            }
        }
        
        public SMTPSETTINGDataTable SMTPSETTING {
            get {
                return this.tableSMTPSETTING;
            }
        }
        
        public STATUSDataTable STATUS {
            get {
                return this.tableSTATUS;
            }
        }
        
        public TESTDataTable TEST {
            get {
                return this.tableTEST;
            }
        }
        
        public TESTATTACHMENTDataTable TESTATTACHMENT {
            get {
                return this.tableTESTATTACHMENT;
            }
        }
        
        public TESTGROUPDataTable TESTGROUP {
            get {
                return this.tableTESTGROUP;
            }
        }
        
        public TESTISSUEDataTable TESTISSUE {
            get {
                return this.tableTESTISSUE;
            }
        }
        
        public TESTRESULTDataTable TESTRESULT {
            get {
                return this.tableTESTRESULT;
            }
        }
        
        public TESTRUNDataTable TESTRUN {
            get {
                return this.tableTESTRUN;
            }
        }
        
        public TESTSTEPDataTable TESTSTEP {
            get {
                return this.tableTESTSTEP;
            }
        }
        
        public TESTSTEPRUNDataTable TESTSTEPRUN {
            get {
                return this.tableTESTSTEPRUN;
            }
        }
        
        /// <summary>
        /// Like every property here it has only a getter; the tables change only through InitClass
        /// and InitVars, never by assignment.
        /// </summary>
        public TESTTYPEDataTable TESTTYPE {
            get {
                return this.tableTESTTYPE;
            }
        }
        
        /// <summary>
        /// GetChanges copies the data set through Clone; the copy's table properties are set again
        /// from its own tables.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            // base.Clone copies the schema, not the rows. The cast holds because the copy has the
            // same runtime type as this data set.
            QM cln = ((QM)(base.Clone()));
            // InitVars runs on the copy, not on this instance, so this data set's fields stay as
            // they are.
            cln.InitVars();
            // Returned as DataSet; callers cast it back to QM to reach the typed properties.
            return cln;
        }
        
        /// <summary>
        /// Each lookup uses the same name that the table's constructor gives it, for example
        /// "ISSUEHISTORY" for ISSUEHISTORYDataTable. Renaming a table on only one side leaves its
        /// field null after a clone.
        /// </summary>
        internal void InitVars() {
            // The Tables indexer returns null for a name it doesn't hold, and the cast passes null
            // through. A table of that name that isn't an ATTACHMENTDataTable throws
            // InvalidCastException here.
            this.tableATTACHMENT = ((ATTACHMENTDataTable)(base.Tables["ATTACHMENT"]));
            // The null check skips the column rebinding when the table is absent, leaving both the
            // field and the property null.
            if ((this.tableATTACHMENT != null)) {
                this.tableATTACHMENT.InitVars();
            }
            // Each block repeats the same three steps for one table: look it up by name, cast it,
            // and rebind its columns if it was found.
            this.tableBTGROUP = ((BTGROUPDataTable)(base.Tables["BTGROUP"]));
            if ((this.tableBTGROUP != null)) {
                this.tableBTGROUP.InitVars();
            }
            this.tableBTGROUPPERMISSION = ((BTGROUPPERMISSIONDataTable)(base.Tables["BTGROUPPERMISSION"]));
            if ((this.tableBTGROUPPERMISSION != null)) {
                this.tableBTGROUPPERMISSION.InitVars();
            }
            this.tableBTPERMISSION = ((BTPERMISSIONDataTable)(base.Tables["BTPERMISSION"]));
            if ((this.tableBTPERMISSION != null)) {
                this.tableBTPERMISSION.InitVars();
            }
            this.tableBTPRIORITY = ((BTPRIORITYDataTable)(base.Tables["BTPRIORITY"]));
            if ((this.tableBTPRIORITY != null)) {
                this.tableBTPRIORITY.InitVars();
            }
            this.tableBTUSER = ((BTUSERDataTable)(base.Tables["BTUSER"]));
            if ((this.tableBTUSER != null)) {
                this.tableBTUSER.InitVars();
            }
            this.tableBUILD = ((BUILDDataTable)(base.Tables["BUILD"]));
            if ((this.tableBUILD != null)) {
                this.tableBUILD.InitVars();
            }
            this.tableFILTER = ((FILTERDataTable)(base.Tables["FILTER"]));
            if ((this.tableFILTER != null)) {
                this.tableFILTER.InitVars();
            }
            // FREQUENCY's own InitVars points its column fields at the columns of this copy.
            this.tableFREQUENCY = ((FREQUENCYDataTable)(base.Tables["FREQUENCY"]));
            if ((this.tableFREQUENCY != null)) {
                this.tableFREQUENCY.InitVars();
            }
            this.tableGROUPTYPE = ((GROUPTYPEDataTable)(base.Tables["GROUPTYPE"]));
            if ((this.tableGROUPTYPE != null)) {
                this.tableGROUPTYPE.InitVars();
            }
            this.tableISSUE = ((ISSUEDataTable)(base.Tables["ISSUE"]));
            if ((this.tableISSUE != null)) {
                this.tableISSUE.InitVars();
            }
            this.tableISSUEATTACHMENT = ((ISSUEATTACHMENTDataTable)(base.Tables["ISSUEATTACHMENT"]));
            if ((this.tableISSUEATTACHMENT != null)) {
                this.tableISSUEATTACHMENT.InitVars();
            }
            this.tableISSUEHISTORY = ((ISSUEHISTORYDataTable)(base.Tables["ISSUEHISTORY"]));
            if ((this.tableISSUEHISTORY != null)) {
                this.tableISSUEHISTORY.InitVars();
            }
            this.tableISSUELOG = ((ISSUELOGDataTable)(base.Tables["ISSUELOG"]));
            if ((this.tableISSUELOG != null)) {
                this.tableISSUELOG.InitVars();
            }
            this.tableISSUEREQUIREMENT = ((ISSUEREQUIREMENTDataTable)(base.Tables["ISSUEREQUIREMENT"]));
            if ((this.tableISSUEREQUIREMENT != null)) {
                this.tableISSUEREQUIREMENT.InitVars();
            }
            // Same lookup and rebinding for the table that IssueType reads and writes.
            this.tableISSUETYPE = ((ISSUETYPEDataTable)(base.Tables["ISSUETYPE"]));
            if ((this.tableISSUETYPE != null)) {
                this.tableISSUETYPE.InitVars();
            }
            this.tableISSUEWORKFLOW = ((ISSUEWORKFLOWDataTable)(base.Tables["ISSUEWORKFLOW"]));
            if ((this.tableISSUEWORKFLOW != null)) {
                this.tableISSUEWORKFLOW.InitVars();
            }
            this.tableMODULES = ((MODULESDataTable)(base.Tables["MODULES"]));
            if ((this.tableMODULES != null)) {
                this.tableMODULES.InitVars();
            }
            this.tableOPTIONS = ((OPTIONSDataTable)(base.Tables["OPTIONS"]));
            if ((this.tableOPTIONS != null)) {
                this.tableOPTIONS.InitVars();
            }
            this.tablePLATFORM = ((PLATFORMDataTable)(base.Tables["PLATFORM"]));
            if ((this.tablePLATFORM != null)) {
                this.tablePLATFORM.InitVars();
            }
            this.tablePROJECT = ((PROJECTDataTable)(base.Tables["PROJECT"]));
            if ((this.tablePROJECT != null)) {
                this.tablePROJECT.InitVars();
            }
            this.tablePROJECTUSER = ((PROJECTUSERDataTable)(base.Tables["PROJECTUSER"]));
            if ((this.tablePROJECTUSER != null)) {
                this.tablePROJECTUSER.InitVars();
            }
            this.tableRELEASE = ((RELEASEDataTable)(base.Tables["RELEASE"]));
            if ((this.tableRELEASE != null)) {
                this.tableRELEASE.InitVars();
            }
            this.tableREQUIREMENT = ((REQUIREMENTDataTable)(base.Tables["REQUIREMENT"]));
            if ((this.tableREQUIREMENT != null)) {
                this.tableREQUIREMENT.InitVars();
            }
            this.tableREQUIREMENTATTACHMENT = ((REQUIREMENTATTACHMENTDataTable)(base.Tables["REQUIREMENTATTACHMENT"]));
            if ((this.tableREQUIREMENTATTACHMENT != null)) {
                this.tableREQUIREMENTATTACHMENT.InitVars();
            }
            this.tableREQUIREMENTTEST = ((REQUIREMENTTESTDataTable)(base.Tables["REQUIREMENTTEST"]));
            if ((this.tableREQUIREMENTTEST != null)) {
                this.tableREQUIREMENTTEST.InitVars();
            }
            this.tableREQUIREMENTTYPE = ((REQUIREMENTTYPEDataTable)(base.Tables["REQUIREMENTTYPE"]));
            if ((this.tableREQUIREMENTTYPE != null)) {
                this.tableREQUIREMENTTYPE.InitVars();
            }
            this.tableRESOLUTION = ((RESOLUTIONDataTable)(base.Tables["RESOLUTION"]));
            if ((this.tableRESOLUTION != null)) {
                this.tableRESOLUTION.InitVars();
            }
            this.tableSCHEDULE = ((SCHEDULEDataTable)(base.Tables["SCHEDULE"]));
            if ((this.tableSCHEDULE != null)) {
                this.tableSCHEDULE.InitVars();
            }
            // For SEQUENCE, this rebinding resets its 39 column fields by looking up each column
            // name.
            this.tableSEQUENCE = ((SEQUENCEDataTable)(base.Tables["SEQUENCE"]));
            if ((this.tableSEQUENCE != null)) {
                this.tableSEQUENCE.InitVars();
            }
            this.tableSEVERITY = ((SEVERITYDataTable)(base.Tables["SEVERITY"]));
            if ((this.tableSEVERITY != null)) {
                this.tableSEVERITY.InitVars();
            }
            // SMTPSETTING, like FILTER, OPTIONS, RESOLUTION and SEQUENCE, has no column of its own
            // in SEQUENCEDataTable.
            this.tableSMTPSETTING = ((SMTPSETTINGDataTable)(base.Tables["SMTPSETTING"]));
            if ((this.tableSMTPSETTING != null)) {
                this.tableSMTPSETTING.InitVars();
            }
            this.tableSTATUS = ((STATUSDataTable)(base.Tables["STATUS"]));
            if ((this.tableSTATUS != null)) {
                this.tableSTATUS.InitVars();
            }
            this.tableTEST = ((TESTDataTable)(base.Tables["TEST"]));
            if ((this.tableTEST != null)) {
                this.tableTEST.InitVars();
            }
            this.tableTESTATTACHMENT = ((TESTATTACHMENTDataTable)(base.Tables["TESTATTACHMENT"]));
            if ((this.tableTESTATTACHMENT != null)) {
                this.tableTESTATTACHMENT.InitVars();
            }
            this.tableTESTGROUP = ((TESTGROUPDataTable)(base.Tables["TESTGROUP"]));
            if ((this.tableTESTGROUP != null)) {
                this.tableTESTGROUP.InitVars();
            }
            this.tableTESTISSUE = ((TESTISSUEDataTable)(base.Tables["TESTISSUE"]));
            if ((this.tableTESTISSUE != null)) {
                this.tableTESTISSUE.InitVars();
            }
            this.tableTESTRESULT = ((TESTRESULTDataTable)(base.Tables["TESTRESULT"]));
            if ((this.tableTESTRESULT != null)) {
                this.tableTESTRESULT.InitVars();
            }
            this.tableTESTRUN = ((TESTRUNDataTable)(base.Tables["TESTRUN"]));
            if ((this.tableTESTRUN != null)) {
                this.tableTESTRUN.InitVars();
            }
            this.tableTESTSTEP = ((TESTSTEPDataTable)(base.Tables["TESTSTEP"]));
            if ((this.tableTESTSTEP != null)) {
                this.tableTESTSTEP.InitVars();
            }
            this.tableTESTSTEPRUN = ((TESTSTEPRUNDataTable)(base.Tables["TESTSTEPRUN"]));
            if ((this.tableTESTSTEPRUN != null)) {
                this.tableTESTSTEPRUN.InitVars();
            }
            // Last of the 42 lookups, done in the same order as InitClass. The order has no effect
            // on the result, since each lookup is by name.
            this.tableTESTTYPE = ((TESTTYPEDataTable)(base.Tables["TESTTYPE"]));
            if ((this.tableTESTTYPE != null)) {
                this.tableTESTTYPE.InitVars();
            }
        }
        
        /// <summary>
        /// Sets the data set's identity and constraint mode first, then creates each table and adds
        /// it to Tables in a fixed order, which is also the index order of the Tables collection.
        /// </summary>
        private void InitClass() {
            // DataSetName, Prefix and Namespace set the root element name and XML namespace used
            // when the data set is written to or read from XML.
            this.DataSetName = "QM";
            // With an empty Prefix, XML is written without a namespace prefix.
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/QM.xsd";
            // With constraints enforced, a row change that breaks a table constraint throws, such
            // as ConstraintException when an added row repeats a unique key value.
            this.EnforceConstraints = true;
            // Each table object is created before it is added, so the field and the Tables entry
            // share one instance. Adding a table whose name is already in Tables throws
            // DuplicateNameException.
            this.tableATTACHMENT = new ATTACHMENTDataTable();
            // Tables.Add makes this data set the table's owner; a table that already belongs to
            // another data set can't be added and throws ArgumentException.
            base.Tables.Add(this.tableATTACHMENT);
            this.tableBTGROUP = new BTGROUPDataTable();
            base.Tables.Add(this.tableBTGROUP);
            this.tableBTGROUPPERMISSION = new BTGROUPPERMISSIONDataTable();
            base.Tables.Add(this.tableBTGROUPPERMISSION);
            this.tableBTPERMISSION = new BTPERMISSIONDataTable();
            base.Tables.Add(this.tableBTPERMISSION);
            this.tableBTPRIORITY = new BTPRIORITYDataTable();
            base.Tables.Add(this.tableBTPRIORITY);
            this.tableBTUSER = new BTUSERDataTable();
            base.Tables.Add(this.tableBTUSER);
            this.tableBUILD = new BUILDDataTable();
            base.Tables.Add(this.tableBUILD);
            this.tableFILTER = new FILTERDataTable();
            base.Tables.Add(this.tableFILTER);
            // Every table, including the FREQUENCY table used by Frequency, is created here, so
            // each new QM carries all 42 tables even when a caller uses only one.
            this.tableFREQUENCY = new FREQUENCYDataTable();
            base.Tables.Add(this.tableFREQUENCY);
            this.tableGROUPTYPE = new GROUPTYPEDataTable();
            base.Tables.Add(this.tableGROUPTYPE);
            this.tableISSUE = new ISSUEDataTable();
            base.Tables.Add(this.tableISSUE);
            this.tableISSUEATTACHMENT = new ISSUEATTACHMENTDataTable();
            base.Tables.Add(this.tableISSUEATTACHMENT);
            this.tableISSUEHISTORY = new ISSUEHISTORYDataTable();
            base.Tables.Add(this.tableISSUEHISTORY);
            this.tableISSUELOG = new ISSUELOGDataTable();
            base.Tables.Add(this.tableISSUELOG);
            this.tableISSUEREQUIREMENT = new ISSUEREQUIREMENTDataTable();
            base.Tables.Add(this.tableISSUEREQUIREMENT);
            this.tableISSUETYPE = new ISSUETYPEDataTable();
            base.Tables.Add(this.tableISSUETYPE);
            this.tableISSUEWORKFLOW = new ISSUEWORKFLOWDataTable();
            base.Tables.Add(this.tableISSUEWORKFLOW);
            this.tableMODULES = new MODULESDataTable();
            base.Tables.Add(this.tableMODULES);
            this.tableOPTIONS = new OPTIONSDataTable();
            base.Tables.Add(this.tableOPTIONS);
            this.tablePLATFORM = new PLATFORMDataTable();
            base.Tables.Add(this.tablePLATFORM);
            this.tablePROJECT = new PROJECTDataTable();
            base.Tables.Add(this.tablePROJECT);
            this.tablePROJECTUSER = new PROJECTUSERDataTable();
            base.Tables.Add(this.tablePROJECTUSER);
            this.tableRELEASE = new RELEASEDataTable();
            base.Tables.Add(this.tableRELEASE);
            this.tableREQUIREMENT = new REQUIREMENTDataTable();
            base.Tables.Add(this.tableREQUIREMENT);
            this.tableREQUIREMENTATTACHMENT = new REQUIREMENTATTACHMENTDataTable();
            base.Tables.Add(this.tableREQUIREMENTATTACHMENT);
            this.tableREQUIREMENTTEST = new REQUIREMENTTESTDataTable();
            base.Tables.Add(this.tableREQUIREMENTTEST);
            this.tableREQUIREMENTTYPE = new REQUIREMENTTYPEDataTable();
            base.Tables.Add(this.tableREQUIREMENTTYPE);
            this.tableRESOLUTION = new RESOLUTIONDataTable();
            base.Tables.Add(this.tableRESOLUTION);
            this.tableSCHEDULE = new SCHEDULEDataTable();
            base.Tables.Add(this.tableSCHEDULE);
            this.tableSEQUENCE = new SEQUENCEDataTable();
            base.Tables.Add(this.tableSEQUENCE);
            this.tableSEVERITY = new SEVERITYDataTable();
            base.Tables.Add(this.tableSEVERITY);
            this.tableSMTPSETTING = new SMTPSETTINGDataTable();
            base.Tables.Add(this.tableSMTPSETTING);
            this.tableSTATUS = new STATUSDataTable();
            base.Tables.Add(this.tableSTATUS);
            this.tableTEST = new TESTDataTable();
            base.Tables.Add(this.tableTEST);
            this.tableTESTATTACHMENT = new TESTATTACHMENTDataTable();
            base.Tables.Add(this.tableTESTATTACHMENT);
            this.tableTESTGROUP = new TESTGROUPDataTable();
            base.Tables.Add(this.tableTESTGROUP);
            this.tableTESTISSUE = new TESTISSUEDataTable();
            base.Tables.Add(this.tableTESTISSUE);
            this.tableTESTRESULT = new TESTRESULTDataTable();
            base.Tables.Add(this.tableTESTRESULT);
            this.tableTESTRUN = new TESTRUNDataTable();
            base.Tables.Add(this.tableTESTRUN);
            this.tableTESTSTEP = new TESTSTEPDataTable();
            base.Tables.Add(this.tableTESTSTEP);
            this.tableTESTSTEPRUN = new TESTSTEPRUNDataTable();
            base.Tables.Add(this.tableTESTSTEPRUN);
            // TESTTYPE is the last table. InitClass creates no relations between tables, so the
            // data set doesn't tie rows in one table to rows in another.
            this.tableTESTTYPE = new TESTTYPEDataTable();
            base.Tables.Add(this.tableTESTTYPE);
        }
    }
}

#pragma warning restore 1591
