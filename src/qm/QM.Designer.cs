#pragma warning disable 1591

namespace qm {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QM : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class SEQUENCEDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private void InitClass() {
                this.columnPROJECT = new global::System.Data.DataColumn("PROJECT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJECT);
                this.columnBTPERMISSION = new global::System.Data.DataColumn("BTPERMISSION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBTPERMISSION);
                this.columnBTUSER = new global::System.Data.DataColumn("BTUSER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBTUSER);
                this.columnBTGROUP = new global::System.Data.DataColumn("BTGROUP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBTGROUP);
                this.columnGROUPTYPE = new global::System.Data.DataColumn("GROUPTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROUPTYPE);
                this.columnREQUIREMENTTYPE = new global::System.Data.DataColumn("REQUIREMENTTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQUIREMENTTYPE);
                this.columnTESTTYPE = new global::System.Data.DataColumn("TESTTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTTYPE);
                this.columnISSUETYPE = new global::System.Data.DataColumn("ISSUETYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUETYPE);
                this.columnRELEASE = new global::System.Data.DataColumn("RELEASE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRELEASE);
                this.columnBUILD = new global::System.Data.DataColumn("BUILD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBUILD);
                this.columnBTPRIORITY = new global::System.Data.DataColumn("BTPRIORITY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBTPRIORITY);
                this.columnSEVERITY = new global::System.Data.DataColumn("SEVERITY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEVERITY);
                this.columnFREQUENCY = new global::System.Data.DataColumn("FREQUENCY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFREQUENCY);
                this.columnSTATUS = new global::System.Data.DataColumn("STATUS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUS);
                this.columnREQUIREMENT = new global::System.Data.DataColumn("REQUIREMENT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQUIREMENT);
                this.columnISSUE = new global::System.Data.DataColumn("ISSUE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUE);
                this.columnTEST = new global::System.Data.DataColumn("TEST", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTEST);
                this.columnTESTSTEP = new global::System.Data.DataColumn("TESTSTEP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTSTEP);
                this.columnSCHEDULE = new global::System.Data.DataColumn("SCHEDULE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCHEDULE);
                this.columnMODULES = new global::System.Data.DataColumn("MODULES", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODULES);
                this.columnPLATFORM = new global::System.Data.DataColumn("PLATFORM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLATFORM);
                this.columnTESTRUN = new global::System.Data.DataColumn("TESTRUN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTRUN);
                this.columnTESTRESULT = new global::System.Data.DataColumn("TESTRESULT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTRESULT);
                this.columnTESTGROUP = new global::System.Data.DataColumn("TESTGROUP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTGROUP);
                this.columnBTGROUPPERMISSION = new global::System.Data.DataColumn("BTGROUPPERMISSION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBTGROUPPERMISSION);
                this.columnATTACHMENT = new global::System.Data.DataColumn("ATTACHMENT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnATTACHMENT);
                this.columnREQUIREMENTATTACHMENT = new global::System.Data.DataColumn("REQUIREMENTATTACHMENT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQUIREMENTATTACHMENT);
                this.columnTESTATTACHMENT = new global::System.Data.DataColumn("TESTATTACHMENT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTATTACHMENT);
                this.columnISSUEATTACHMENT = new global::System.Data.DataColumn("ISSUEATTACHMENT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUEATTACHMENT);
                this.columnPROJECTUSER = new global::System.Data.DataColumn("PROJECTUSER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJECTUSER);
                this.columnPROJECTGROUPUSER = new global::System.Data.DataColumn("PROJECTGROUPUSER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJECTGROUPUSER);
                this.columnREQUIREMENTTEST = new global::System.Data.DataColumn("REQUIREMENTTEST", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQUIREMENTTEST);
                this.columnTESTISSUE = new global::System.Data.DataColumn("TESTISSUE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTISSUE);
                this.columnISSUEREQUIREMENT = new global::System.Data.DataColumn("ISSUEREQUIREMENT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUEREQUIREMENT);
                this.columnISSUEHISTORY = new global::System.Data.DataColumn("ISSUEHISTORY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUEHISTORY);
                this.columnISSUELOG = new global::System.Data.DataColumn("ISSUELOG", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUELOG);
                this.columnISSUEWORKFLOW = new global::System.Data.DataColumn("ISSUEWORKFLOW", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUEWORKFLOW);
                this.columnTESTSTEPRUN = new global::System.Data.DataColumn("TESTSTEPRUN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTSTEPRUN);
                this.columnTESTRUNRESULTFILE = new global::System.Data.DataColumn("TESTRUNRESULTFILE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTRUNRESULTFILE);
            }
            
            public SEQUENCERow NewSEQUENCERow() {
                return ((SEQUENCERow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SEQUENCERow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(SEQUENCERow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SEQUENCERowChanged != null)) {
                    this.SEQUENCERowChanged(this, new SEQUENCERowChangeEvent(((SEQUENCERow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SEQUENCERowChanging != null)) {
                    this.SEQUENCERowChanging(this, new SEQUENCERowChangeEvent(((SEQUENCERow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SEQUENCERowDeleted != null)) {
                    this.SEQUENCERowDeleted(this, new SEQUENCERowChangeEvent(((SEQUENCERow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SEQUENCERowDeleting != null)) {
                    this.SEQUENCERowDeleting(this, new SEQUENCERowChangeEvent(((SEQUENCERow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveSEQUENCERow(SEQUENCERow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class SEQUENCERow : global::System.Data.DataRow {
            
            private SEQUENCEDataTable tableSEQUENCE;
            
            internal SEQUENCERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSEQUENCE = ((SEQUENCEDataTable)(this.Table));
            }
            
            public int PROJECT {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.PROJECTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.PROJECTColumn] = value;
                }
            }
            
            public int BTPERMISSION {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.BTPERMISSIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.BTPERMISSIONColumn] = value;
                }
            }
            
            public int BTUSER {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.BTUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.BTUSERColumn] = value;
                }
            }
            
            public int BTGROUP {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.BTGROUPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.BTGROUPColumn] = value;
                }
            }
            
            public int GROUPTYPE {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.GROUPTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.GROUPTYPEColumn] = value;
                }
            }
            
            public int REQUIREMENTTYPE {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.REQUIREMENTTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.REQUIREMENTTYPEColumn] = value;
                }
            }
            
            public int TESTTYPE {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.TESTTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.TESTTYPEColumn] = value;
                }
            }
            
            public int ISSUETYPE {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.ISSUETYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.ISSUETYPEColumn] = value;
                }
            }
            
            public int RELEASE {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.RELEASEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.RELEASEColumn] = value;
                }
            }
            
            public int BUILD {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.BUILDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.BUILDColumn] = value;
                }
            }
            
            public int BTPRIORITY {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.BTPRIORITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.BTPRIORITYColumn] = value;
                }
            }
            
            public int SEVERITY {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.SEVERITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.SEVERITYColumn] = value;
                }
            }
            
            public int FREQUENCY {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.FREQUENCYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.FREQUENCYColumn] = value;
                }
            }
            
            public int STATUS {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.STATUSColumn] = value;
                }
            }
            
            public int REQUIREMENT {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.REQUIREMENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.REQUIREMENTColumn] = value;
                }
            }
            
            public int ISSUE {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.ISSUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.ISSUEColumn] = value;
                }
            }
            
            public int TEST {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.TESTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.TESTColumn] = value;
                }
            }
            
            public int TESTSTEP {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.TESTSTEPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.TESTSTEPColumn] = value;
                }
            }
            
            public int SCHEDULE {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.SCHEDULEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.SCHEDULEColumn] = value;
                }
            }
            
            public int MODULES {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.MODULESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.MODULESColumn] = value;
                }
            }
            
            public int PLATFORM {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.PLATFORMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.PLATFORMColumn] = value;
                }
            }
            
            public int TESTRUN {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.TESTRUNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.TESTRUNColumn] = value;
                }
            }
            
            public int TESTRESULT {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.TESTRESULTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.TESTRESULTColumn] = value;
                }
            }
            
            public int TESTGROUP {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.TESTGROUPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.TESTGROUPColumn] = value;
                }
            }
            
            public int BTGROUPPERMISSION {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.BTGROUPPERMISSIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.BTGROUPPERMISSIONColumn] = value;
                }
            }
            
            public int ATTACHMENT {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.ATTACHMENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.ATTACHMENTColumn] = value;
                }
            }
            
            public int REQUIREMENTATTACHMENT {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.REQUIREMENTATTACHMENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.REQUIREMENTATTACHMENTColumn] = value;
                }
            }
            
            public int TESTATTACHMENT {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.TESTATTACHMENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.TESTATTACHMENTColumn] = value;
                }
            }
            
            public int ISSUEATTACHMENT {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.ISSUEATTACHMENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.ISSUEATTACHMENTColumn] = value;
                }
            }
            
            public int PROJECTUSER {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.PROJECTUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.PROJECTUSERColumn] = value;
                }
            }
            
            public int PROJECTGROUPUSER {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.PROJECTGROUPUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.PROJECTGROUPUSERColumn] = value;
                }
            }
            
            public int REQUIREMENTTEST {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.REQUIREMENTTESTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.REQUIREMENTTESTColumn] = value;
                }
            }
            
            public int TESTISSUE {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.TESTISSUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.TESTISSUEColumn] = value;
                }
            }
            
            public int ISSUEREQUIREMENT {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.ISSUEREQUIREMENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.ISSUEREQUIREMENTColumn] = value;
                }
            }
            
            public int ISSUEHISTORY {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.ISSUEHISTORYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.ISSUEHISTORYColumn] = value;
                }
            }
            
            public int ISSUELOG {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.ISSUELOGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.ISSUELOGColumn] = value;
                }
            }
            
            public int ISSUEWORKFLOW {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.ISSUEWORKFLOWColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.ISSUEWORKFLOWColumn] = value;
                }
            }
            
            public int TESTSTEPRUN {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.TESTSTEPRUNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.TESTSTEPRUNColumn] = value;
                }
            }
            
            public int TESTRUNRESULTFILE {
                get {
                    try {
                        return ((int)(this[this.tableSEQUENCE.TESTRUNRESULTFILEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEQUENCE.TESTRUNRESULTFILEColumn] = value;
                }
            }
            
            public bool IsPROJECTNull() {
                return this.IsNull(this.tableSEQUENCE.PROJECTColumn);
            }
            
            public void SetPROJECTNull() {
                this[this.tableSEQUENCE.PROJECTColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsBTPERMISSIONNull() {
                return this.IsNull(this.tableSEQUENCE.BTPERMISSIONColumn);
            }
            
            public void SetBTPERMISSIONNull() {
                this[this.tableSEQUENCE.BTPERMISSIONColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsBTUSERNull() {
                return this.IsNull(this.tableSEQUENCE.BTUSERColumn);
            }
            
            public void SetBTUSERNull() {
                this[this.tableSEQUENCE.BTUSERColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsBTGROUPNull() {
                return this.IsNull(this.tableSEQUENCE.BTGROUPColumn);
            }
            
            public void SetBTGROUPNull() {
                this[this.tableSEQUENCE.BTGROUPColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsGROUPTYPENull() {
                return this.IsNull(this.tableSEQUENCE.GROUPTYPEColumn);
            }
            
            public void SetGROUPTYPENull() {
                this[this.tableSEQUENCE.GROUPTYPEColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsREQUIREMENTTYPENull() {
                return this.IsNull(this.tableSEQUENCE.REQUIREMENTTYPEColumn);
            }
            
            public void SetREQUIREMENTTYPENull() {
                this[this.tableSEQUENCE.REQUIREMENTTYPEColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTESTTYPENull() {
                return this.IsNull(this.tableSEQUENCE.TESTTYPEColumn);
            }
            
            public void SetTESTTYPENull() {
                this[this.tableSEQUENCE.TESTTYPEColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsISSUETYPENull() {
                return this.IsNull(this.tableSEQUENCE.ISSUETYPEColumn);
            }
            
            public void SetISSUETYPENull() {
                this[this.tableSEQUENCE.ISSUETYPEColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsRELEASENull() {
                return this.IsNull(this.tableSEQUENCE.RELEASEColumn);
            }
            
            public void SetRELEASENull() {
                this[this.tableSEQUENCE.RELEASEColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsBUILDNull() {
                return this.IsNull(this.tableSEQUENCE.BUILDColumn);
            }
            
            public void SetBUILDNull() {
                this[this.tableSEQUENCE.BUILDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsBTPRIORITYNull() {
                return this.IsNull(this.tableSEQUENCE.BTPRIORITYColumn);
            }
            
            public void SetBTPRIORITYNull() {
                this[this.tableSEQUENCE.BTPRIORITYColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSEVERITYNull() {
                return this.IsNull(this.tableSEQUENCE.SEVERITYColumn);
            }
            
            public void SetSEVERITYNull() {
                this[this.tableSEQUENCE.SEVERITYColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsFREQUENCYNull() {
                return this.IsNull(this.tableSEQUENCE.FREQUENCYColumn);
            }
            
            public void SetFREQUENCYNull() {
                this[this.tableSEQUENCE.FREQUENCYColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSTATUSNull() {
                return this.IsNull(this.tableSEQUENCE.STATUSColumn);
            }
            
            public void SetSTATUSNull() {
                this[this.tableSEQUENCE.STATUSColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsREQUIREMENTNull() {
                return this.IsNull(this.tableSEQUENCE.REQUIREMENTColumn);
            }
            
            public void SetREQUIREMENTNull() {
                this[this.tableSEQUENCE.REQUIREMENTColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsISSUENull() {
                return this.IsNull(this.tableSEQUENCE.ISSUEColumn);
            }
            
            public void SetISSUENull() {
                this[this.tableSEQUENCE.ISSUEColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTESTNull() {
                return this.IsNull(this.tableSEQUENCE.TESTColumn);
            }
            
            public void SetTESTNull() {
                this[this.tableSEQUENCE.TESTColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTESTSTEPNull() {
                return this.IsNull(this.tableSEQUENCE.TESTSTEPColumn);
            }
            
            public void SetTESTSTEPNull() {
                this[this.tableSEQUENCE.TESTSTEPColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSCHEDULENull() {
                return this.IsNull(this.tableSEQUENCE.SCHEDULEColumn);
            }
            
            public void SetSCHEDULENull() {
                this[this.tableSEQUENCE.SCHEDULEColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsMODULESNull() {
                return this.IsNull(this.tableSEQUENCE.MODULESColumn);
            }
            
            public void SetMODULESNull() {
                this[this.tableSEQUENCE.MODULESColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsPLATFORMNull() {
                return this.IsNull(this.tableSEQUENCE.PLATFORMColumn);
            }
            
            public void SetPLATFORMNull() {
                this[this.tableSEQUENCE.PLATFORMColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTESTRUNNull() {
                return this.IsNull(this.tableSEQUENCE.TESTRUNColumn);
            }
            
            public void SetTESTRUNNull() {
                this[this.tableSEQUENCE.TESTRUNColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTESTRESULTNull() {
                return this.IsNull(this.tableSEQUENCE.TESTRESULTColumn);
            }
            
            public void SetTESTRESULTNull() {
                this[this.tableSEQUENCE.TESTRESULTColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTESTGROUPNull() {
                return this.IsNull(this.tableSEQUENCE.TESTGROUPColumn);
            }
            
            public void SetTESTGROUPNull() {
                this[this.tableSEQUENCE.TESTGROUPColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsBTGROUPPERMISSIONNull() {
                return this.IsNull(this.tableSEQUENCE.BTGROUPPERMISSIONColumn);
            }
            
            public void SetBTGROUPPERMISSIONNull() {
                this[this.tableSEQUENCE.BTGROUPPERMISSIONColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsATTACHMENTNull() {
                return this.IsNull(this.tableSEQUENCE.ATTACHMENTColumn);
            }
            
            public void SetATTACHMENTNull() {
                this[this.tableSEQUENCE.ATTACHMENTColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsREQUIREMENTATTACHMENTNull() {
                return this.IsNull(this.tableSEQUENCE.REQUIREMENTATTACHMENTColumn);
            }
            
            public void SetREQUIREMENTATTACHMENTNull() {
                this[this.tableSEQUENCE.REQUIREMENTATTACHMENTColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTESTATTACHMENTNull() {
                return this.IsNull(this.tableSEQUENCE.TESTATTACHMENTColumn);
            }
        }
    }
}

#pragma warning restore 1591
