#pragma warning disable 1591

namespace qm {
    
    
    public partial class QM : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class ATTACHMENTDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnATTACHMENTID;
            private global::System.Data.DataColumn columnATTACHMENTNAME;
            private global::System.Data.DataColumn columnATTACHMENTPATH;
            private global::System.Data.DataColumn columnATTACHMENTFILE;
            
            internal ATTACHMENTDataTable() : 
                    base("ATTACHMENT") {
                this.InitClass();
            }
            
            public ATTACHMENTRow AddATTACHMENTRow(int ATTACHMENTID, string ATTACHMENTNAME, string ATTACHMENTPATH, byte[] ATTACHMENTFILE) {
                ATTACHMENTRow rowATTACHMENTRow = ((ATTACHMENTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ATTACHMENTID,
                        ATTACHMENTNAME,
                        ATTACHMENTPATH,
                        ATTACHMENTFILE};
                rowATTACHMENTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowATTACHMENTRow);
                return rowATTACHMENTRow;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ATTACHMENTDataTable();
            }
            
            internal void InitVars() {
                this.columnATTACHMENTID = base.Columns["ATTACHMENTID"];
                this.columnATTACHMENTNAME = base.Columns["ATTACHMENTNAME"];
                this.columnATTACHMENTPATH = base.Columns["ATTACHMENTPATH"];
                this.columnATTACHMENTFILE = base.Columns["ATTACHMENTFILE"];
            }
            
            private void InitClass() {
                this.columnATTACHMENTID = new global::System.Data.DataColumn("ATTACHMENTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnATTACHMENTID);
                this.columnATTACHMENTNAME = new global::System.Data.DataColumn("ATTACHMENTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnATTACHMENTNAME);
                this.columnATTACHMENTPATH = new global::System.Data.DataColumn("ATTACHMENTPATH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnATTACHMENTPATH);
                this.columnATTACHMENTFILE = new global::System.Data.DataColumn("ATTACHMENTFILE", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnATTACHMENTFILE);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ATTACHMENTRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ATTACHMENTRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ATTACHMENTRow : global::System.Data.DataRow {
            
            internal ATTACHMENTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class BTGROUPDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnGID;
            private global::System.Data.DataColumn columnGROUPTYPEID;
            private global::System.Data.DataColumn columnGNAME;
            private global::System.Data.DataColumn columnGDESC;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal BTGROUPDataTable() : 
                    base("BTGROUP") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn GIDColumn {
                get {
                    return this.columnGID;
                }
            }
            
            internal global::System.Data.DataColumn GROUPTYPEIDColumn {
                get {
                    return this.columnGROUPTYPEID;
                }
            }
            
            internal global::System.Data.DataColumn GNAMEColumn {
                get {
                    return this.columnGNAME;
                }
            }
            
            internal global::System.Data.DataColumn GDESCColumn {
                get {
                    return this.columnGDESC;
                }
            }
            
            internal global::System.Data.DataColumn ACTIVEColumn {
                get {
                    return this.columnACTIVE;
                }
            }
            
            public BTGROUPRow this[int index] {
                get {
                    return ((BTGROUPRow)(this.Rows[index]));
                }
            }
            
            public BTGROUPRow AddBTGROUPRow(int GID, int GROUPTYPEID, string GNAME, string GDESC, int ACTIVE) {
                BTGROUPRow rowBTGROUPRow = ((BTGROUPRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        GID,
                        GROUPTYPEID,
                        GNAME,
                        GDESC,
                        ACTIVE};
                rowBTGROUPRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBTGROUPRow);
                return rowBTGROUPRow;
            }
            
            public BTGROUPRow FindByGID(int GID) {
                return ((BTGROUPRow)(this.Rows.Find(new object[] {
                            GID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new BTGROUPDataTable();
            }
            
            internal void InitVars() {
                this.columnGID = base.Columns["GID"];
                this.columnGROUPTYPEID = base.Columns["GROUPTYPEID"];
                this.columnGNAME = base.Columns["GNAME"];
                this.columnGDESC = base.Columns["GDESC"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnGID = new global::System.Data.DataColumn("GID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGID);
                this.columnGROUPTYPEID = new global::System.Data.DataColumn("GROUPTYPEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROUPTYPEID);
                this.columnGNAME = new global::System.Data.DataColumn("GNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGNAME);
                this.columnGDESC = new global::System.Data.DataColumn("GDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGDESC);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey4", new global::System.Data.DataColumn[] {
                                this.columnGID}, true));
                this.columnGID.AllowDBNull = false;
                this.columnGID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BTGROUPRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(BTGROUPRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class BTGROUPRow : global::System.Data.DataRow {
            
            private BTGROUPDataTable tableBTGROUP;
            
            internal BTGROUPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBTGROUP = ((BTGROUPDataTable)(this.Table));
            }
            
            public int GID {
                get {
                    return ((int)(this[this.tableBTGROUP.GIDColumn]));
                }
                set {
                    this[this.tableBTGROUP.GIDColumn] = value;
                }
            }
            
            public int GROUPTYPEID {
                get {
                    try {
                        return ((int)(this[this.tableBTGROUP.GROUPTYPEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBTGROUP.GROUPTYPEIDColumn] = value;
                }
            }
            
            public string GNAME {
                get {
                    try {
                        return ((string)(this[this.tableBTGROUP.GNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBTGROUP.GNAMEColumn] = value;
                }
            }
            
            public string GDESC {
                get {
                    try {
                        return ((string)(this[this.tableBTGROUP.GDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBTGROUP.GDESCColumn] = value;
                }
            }
            
            public int ACTIVE {
                get {
                    try {
                        return ((int)(this[this.tableBTGROUP.ACTIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBTGROUP.ACTIVEColumn] = value;
                }
            }
            
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class BTGROUPPERMISSIONDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnGID;
            private global::System.Data.DataColumn columnPID;
            private global::System.Data.DataColumn columnACCESS;
            
            internal BTGROUPPERMISSIONDataTable() : 
                    base("BTGROUPPERMISSION") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn PIDColumn {
                get {
                    return this.columnPID;
                }
            }
            
            public BTGROUPPERMISSIONRow this[int index] {
                get {
                    return ((BTGROUPPERMISSIONRow)(this.Rows[index]));
                }
            }
            
            public BTGROUPPERMISSIONRow AddBTGROUPPERMISSIONRow(int ID, int GID, int PID, int ACCESS) {
                BTGROUPPERMISSIONRow rowBTGROUPPERMISSIONRow = ((BTGROUPPERMISSIONRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        GID,
                        PID,
                        ACCESS};
                rowBTGROUPPERMISSIONRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBTGROUPPERMISSIONRow);
                return rowBTGROUPPERMISSIONRow;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new BTGROUPPERMISSIONDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnGID = base.Columns["GID"];
                this.columnPID = base.Columns["PID"];
                this.columnACCESS = base.Columns["ACCESS"];
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnGID = new global::System.Data.DataColumn("GID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGID);
                this.columnPID = new global::System.Data.DataColumn("PID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPID);
                this.columnACCESS = new global::System.Data.DataColumn("ACCESS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCESS);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BTGROUPPERMISSIONRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(BTGROUPPERMISSIONRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class BTGROUPPERMISSIONRow : global::System.Data.DataRow {
            
            private BTGROUPPERMISSIONDataTable tableBTGROUPPERMISSION;
            
            internal BTGROUPPERMISSIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBTGROUPPERMISSION = ((BTGROUPPERMISSIONDataTable)(this.Table));
            }
            
            public int PID {
                get {
                    try {
                        return ((int)(this[this.tableBTGROUPPERMISSION.PIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBTGROUPPERMISSION.PIDColumn] = value;
                }
            }
            
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class BTPERMISSIONDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnPID;
            private global::System.Data.DataColumn columnPNAME;
            private global::System.Data.DataColumn columnPDESC;
            private global::System.Data.DataColumn columnPVALUE;
            private global::System.Data.DataColumn columnSYSTEMPERMISSION;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal BTPERMISSIONDataTable() : 
                    base("BTPERMISSION") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn PIDColumn {
                get {
                    return this.columnPID;
                }
            }
            
            internal global::System.Data.DataColumn PNAMEColumn {
                get {
                    return this.columnPNAME;
                }
            }
            
            internal global::System.Data.DataColumn PDESCColumn {
                get {
                    return this.columnPDESC;
                }
            }
            
            internal global::System.Data.DataColumn SYSTEMPERMISSIONColumn {
                get {
                    return this.columnSYSTEMPERMISSION;
                }
            }
            
            public BTPERMISSIONRow this[int index] {
                get {
                    return ((BTPERMISSIONRow)(this.Rows[index]));
                }
            }
            
            public BTPERMISSIONRow AddBTPERMISSIONRow(int PID, string PNAME, string PDESC, int PVALUE, int SYSTEMPERMISSION, int ACTIVE) {
                BTPERMISSIONRow rowBTPERMISSIONRow = ((BTPERMISSIONRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PID,
                        PNAME,
                        PDESC,
                        PVALUE,
                        SYSTEMPERMISSION,
                        ACTIVE};
                rowBTPERMISSIONRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBTPERMISSIONRow);
                return rowBTPERMISSIONRow;
            }
            
            public BTPERMISSIONRow FindByPID(int PID) {
                return ((BTPERMISSIONRow)(this.Rows.Find(new object[] {
                            PID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new BTPERMISSIONDataTable();
            }
            
            internal void InitVars() {
                this.columnPID = base.Columns["PID"];
                this.columnPNAME = base.Columns["PNAME"];
                this.columnPDESC = base.Columns["PDESC"];
                this.columnPVALUE = base.Columns["PVALUE"];
                this.columnSYSTEMPERMISSION = base.Columns["SYSTEMPERMISSION"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnPID = new global::System.Data.DataColumn("PID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPID);
                this.columnPNAME = new global::System.Data.DataColumn("PNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPNAME);
                this.columnPDESC = new global::System.Data.DataColumn("PDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDESC);
                this.columnPVALUE = new global::System.Data.DataColumn("PVALUE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPVALUE);
                this.columnSYSTEMPERMISSION = new global::System.Data.DataColumn("SYSTEMPERMISSION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSYSTEMPERMISSION);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey5", new global::System.Data.DataColumn[] {
                                this.columnPID}, true));
                this.columnPID.AllowDBNull = false;
                this.columnPID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BTPERMISSIONRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(BTPERMISSIONRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class BTPERMISSIONRow : global::System.Data.DataRow {
            
            private BTPERMISSIONDataTable tableBTPERMISSION;
            
            internal BTPERMISSIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBTPERMISSION = ((BTPERMISSIONDataTable)(this.Table));
            }
            
            public int PID {
                get {
                    return ((int)(this[this.tableBTPERMISSION.PIDColumn]));
                }
                set {
                    this[this.tableBTPERMISSION.PIDColumn] = value;
                }
            }
            
            public string PNAME {
                get {
                    try {
                        return ((string)(this[this.tableBTPERMISSION.PNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBTPERMISSION.PNAMEColumn] = value;
                }
            }
            
            public string PDESC {
                get {
                    try {
                        return ((string)(this[this.tableBTPERMISSION.PDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBTPERMISSION.PDESCColumn] = value;
                }
            }
            
            public int SYSTEMPERMISSION {
                get {
                    try {
                        return ((int)(this[this.tableBTPERMISSION.SYSTEMPERMISSIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBTPERMISSION.SYSTEMPERMISSIONColumn] = value;
                }
            }
            
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class BTPRIORITYDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnPRIORITYID;
            private global::System.Data.DataColumn columnPRIORITYNAME;
            private global::System.Data.DataColumn columnPRIORITYDESC;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal BTPRIORITYDataTable() : 
                    base("BTPRIORITY") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn PRIORITYIDColumn {
                get {
                    return this.columnPRIORITYID;
                }
            }
            
            internal global::System.Data.DataColumn PRIORITYNAMEColumn {
                get {
                    return this.columnPRIORITYNAME;
                }
            }
            
            internal global::System.Data.DataColumn PRIORITYDESCColumn {
                get {
                    return this.columnPRIORITYDESC;
                }
            }
            
            public BTPRIORITYRow this[int index] {
                get {
                    return ((BTPRIORITYRow)(this.Rows[index]));
                }
            }
            
            public BTPRIORITYRow AddBTPRIORITYRow(int PRIORITYID, string PRIORITYNAME, string PRIORITYDESC, int ACTIVE) {
                BTPRIORITYRow rowBTPRIORITYRow = ((BTPRIORITYRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PRIORITYID,
                        PRIORITYNAME,
                        PRIORITYDESC,
                        ACTIVE};
                rowBTPRIORITYRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBTPRIORITYRow);
                return rowBTPRIORITYRow;
            }
            
            public BTPRIORITYRow FindByPRIORITYID(int PRIORITYID) {
                return ((BTPRIORITYRow)(this.Rows.Find(new object[] {
                            PRIORITYID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new BTPRIORITYDataTable();
            }
            
            internal void InitVars() {
                this.columnPRIORITYID = base.Columns["PRIORITYID"];
                this.columnPRIORITYNAME = base.Columns["PRIORITYNAME"];
                this.columnPRIORITYDESC = base.Columns["PRIORITYDESC"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnPRIORITYID = new global::System.Data.DataColumn("PRIORITYID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRIORITYID);
                this.columnPRIORITYNAME = new global::System.Data.DataColumn("PRIORITYNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRIORITYNAME);
                this.columnPRIORITYDESC = new global::System.Data.DataColumn("PRIORITYDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRIORITYDESC);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey6", new global::System.Data.DataColumn[] {
                                this.columnPRIORITYID}, true));
                this.columnPRIORITYID.AllowDBNull = false;
                this.columnPRIORITYID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BTPRIORITYRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(BTPRIORITYRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class BTPRIORITYRow : global::System.Data.DataRow {
            
            private BTPRIORITYDataTable tableBTPRIORITY;
            
            internal BTPRIORITYRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBTPRIORITY = ((BTPRIORITYDataTable)(this.Table));
            }
            
            public int PRIORITYID {
                get {
                    return ((int)(this[this.tableBTPRIORITY.PRIORITYIDColumn]));
                }
                set {
                    this[this.tableBTPRIORITY.PRIORITYIDColumn] = value;
                }
            }
            
            public string PRIORITYNAME {
                get {
                    try {
                        return ((string)(this[this.tableBTPRIORITY.PRIORITYNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBTPRIORITY.PRIORITYNAMEColumn] = value;
                }
            }
            
            public string PRIORITYDESC {
                get {
                    try {
                        return ((string)(this[this.tableBTPRIORITY.PRIORITYDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBTPRIORITY.PRIORITYDESCColumn] = value;
                }
            }
            
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class BTUSERDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnUSERID;
            private global::System.Data.DataColumn columnGROUPID;
            private global::System.Data.DataColumn columnUNAME;
            private global::System.Data.DataColumn columnPASS;
            private global::System.Data.DataColumn columnEMAIL;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal BTUSERDataTable() : 
                    base("BTUSER") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn USERIDColumn {
                get {
                    return this.columnUSERID;
                }
            }
            
            internal global::System.Data.DataColumn GROUPIDColumn {
                get {
                    return this.columnGROUPID;
                }
            }
            
            internal global::System.Data.DataColumn UNAMEColumn {
                get {
                    return this.columnUNAME;
                }
            }
            
            internal global::System.Data.DataColumn PASSColumn {
                get {
                    return this.columnPASS;
                }
            }
            
            internal global::System.Data.DataColumn EMAILColumn {
                get {
                    return this.columnEMAIL;
                }
            }
            
            internal global::System.Data.DataColumn ACTIVEColumn {
                get {
                    return this.columnACTIVE;
                }
            }
            
            public BTUSERRow this[int index] {
                get {
                    return ((BTUSERRow)(this.Rows[index]));
                }
            }
            
            public BTUSERRow AddBTUSERRow(int USERID, int GROUPID, string UNAME, string PASS, string EMAIL, int ACTIVE) {
                BTUSERRow rowBTUSERRow = ((BTUSERRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        USERID,
                        GROUPID,
                        UNAME,
                        PASS,
                        EMAIL,
                        ACTIVE};
                rowBTUSERRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBTUSERRow);
                return rowBTUSERRow;
            }
            
            public BTUSERRow FindByUSERID(int USERID) {
                return ((BTUSERRow)(this.Rows.Find(new object[] {
                            USERID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new BTUSERDataTable();
            }
            
            internal void InitVars() {
                this.columnUSERID = base.Columns["USERID"];
                this.columnGROUPID = base.Columns["GROUPID"];
                this.columnUNAME = base.Columns["UNAME"];
                this.columnPASS = base.Columns["PASS"];
                this.columnEMAIL = base.Columns["EMAIL"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnUSERID = new global::System.Data.DataColumn("USERID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSERID);
                this.columnGROUPID = new global::System.Data.DataColumn("GROUPID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROUPID);
                this.columnUNAME = new global::System.Data.DataColumn("UNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUNAME);
                this.columnPASS = new global::System.Data.DataColumn("PASS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPASS);
                this.columnEMAIL = new global::System.Data.DataColumn("EMAIL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAIL);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey7", new global::System.Data.DataColumn[] {
                                this.columnUSERID}, true));
                this.columnUSERID.AllowDBNull = false;
                this.columnUSERID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BTUSERRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(BTUSERRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class BTUSERRow : global::System.Data.DataRow {
            
            private BTUSERDataTable tableBTUSER;
            
            internal BTUSERRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBTUSER = ((BTUSERDataTable)(this.Table));
            }
            
            public int USERID {
                get {
                    return ((int)(this[this.tableBTUSER.USERIDColumn]));
                }
                set {
                    this[this.tableBTUSER.USERIDColumn] = value;
                }
            }
            
            public int GROUPID {
                get {
                    try {
                        return ((int)(this[this.tableBTUSER.GROUPIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBTUSER.GROUPIDColumn] = value;
                }
            }
            
            public string UNAME {
                get {
                    try {
                        return ((string)(this[this.tableBTUSER.UNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBTUSER.UNAMEColumn] = value;
                }
            }
            
            public string PASS {
                get {
                    try {
                        return ((string)(this[this.tableBTUSER.PASSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBTUSER.PASSColumn] = value;
                }
            }
            
            public string EMAIL {
                get {
                    try {
                        return ((string)(this[this.tableBTUSER.EMAILColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBTUSER.EMAILColumn] = value;
                }
            }
            
            public int ACTIVE {
                get {
                    try {
                        return ((int)(this[this.tableBTUSER.ACTIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBTUSER.ACTIVEColumn] = value;
                }
            }
            
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class BUILDDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnBUILDID;
            private global::System.Data.DataColumn columnRELEASEID;
            private global::System.Data.DataColumn columnPROJID;
            private global::System.Data.DataColumn columnBUILDNAME;
            private global::System.Data.DataColumn columnBUILDDESC;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal BUILDDataTable() : 
                    base("BUILD") {
                this.InitClass();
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
            
            internal global::System.Data.DataColumn BUILDNAMEColumn {
                get {
                    return this.columnBUILDNAME;
                }
            }
            
            internal global::System.Data.DataColumn BUILDDESCColumn {
                get {
                    return this.columnBUILDDESC;
                }
            }
            
            internal global::System.Data.DataColumn ACTIVEColumn {
                get {
                    return this.columnACTIVE;
                }
            }
            
            public BUILDRow this[int index] {
                get {
                    return ((BUILDRow)(this.Rows[index]));
                }
            }
            
            public BUILDRow AddBUILDRow(int BUILDID, int RELEASEID, int PROJID, string BUILDNAME, string BUILDDESC, int ACTIVE) {
                BUILDRow rowBUILDRow = ((BUILDRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        BUILDID,
                        RELEASEID,
                        PROJID,
                        BUILDNAME,
                        BUILDDESC,
                        ACTIVE};
                rowBUILDRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBUILDRow);
                return rowBUILDRow;
            }
            
            public BUILDRow FindByBUILDID(int BUILDID) {
                return ((BUILDRow)(this.Rows.Find(new object[] {
                            BUILDID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new BUILDDataTable();
            }
            
            internal void InitVars() {
                this.columnBUILDID = base.Columns["BUILDID"];
                this.columnRELEASEID = base.Columns["RELEASEID"];
                this.columnPROJID = base.Columns["PROJID"];
                this.columnBUILDNAME = base.Columns["BUILDNAME"];
                this.columnBUILDDESC = base.Columns["BUILDDESC"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnBUILDID = new global::System.Data.DataColumn("BUILDID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBUILDID);
                this.columnRELEASEID = new global::System.Data.DataColumn("RELEASEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRELEASEID);
                this.columnPROJID = new global::System.Data.DataColumn("PROJID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJID);
                this.columnBUILDNAME = new global::System.Data.DataColumn("BUILDNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBUILDNAME);
                this.columnBUILDDESC = new global::System.Data.DataColumn("BUILDDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBUILDDESC);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey8", new global::System.Data.DataColumn[] {
                                this.columnBUILDID}, true));
                this.columnBUILDID.AllowDBNull = false;
                this.columnBUILDID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BUILDRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(BUILDRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class BUILDRow : global::System.Data.DataRow {
            
            private BUILDDataTable tableBUILD;
            
            internal BUILDRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBUILD = ((BUILDDataTable)(this.Table));
            }
            
            public int BUILDID {
                get {
                    return ((int)(this[this.tableBUILD.BUILDIDColumn]));
                }
                set {
                    this[this.tableBUILD.BUILDIDColumn] = value;
                }
            }
            
            public int RELEASEID {
                get {
                    try {
                        return ((int)(this[this.tableBUILD.RELEASEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBUILD.RELEASEIDColumn] = value;
                }
            }
            
            public int PROJID {
                get {
                    try {
                        return ((int)(this[this.tableBUILD.PROJIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBUILD.PROJIDColumn] = value;
                }
            }
            
            public string BUILDNAME {
                get {
                    try {
                        return ((string)(this[this.tableBUILD.BUILDNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBUILD.BUILDNAMEColumn] = value;
                }
            }
            
            public string BUILDDESC {
                get {
                    try {
                        return ((string)(this[this.tableBUILD.BUILDDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBUILD.BUILDDESCColumn] = value;
                }
            }
            
            public int ACTIVE {
                get {
                    try {
                        return ((int)(this[this.tableBUILD.ACTIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBUILD.ACTIVEColumn] = value;
                }
            }
            
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class FILTERDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnFID;
            private global::System.Data.DataColumn columnFNAME;
            private global::System.Data.DataColumn columnFDESC;
            private global::System.Data.DataColumn columnFSTRING;
            
            internal FILTERDataTable() : 
                    base("FILTER") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn FIDColumn {
                get {
                    return this.columnFID;
                }
            }
            
            internal global::System.Data.DataColumn FNAMEColumn {
                get {
                    return this.columnFNAME;
                }
            }
            
            internal global::System.Data.DataColumn FDESCColumn {
                get {
                    return this.columnFDESC;
                }
            }
            
            internal global::System.Data.DataColumn FSTRINGColumn {
                get {
                    return this.columnFSTRING;
                }
            }
            
            public FILTERRow this[int index] {
                get {
                    return ((FILTERRow)(this.Rows[index]));
                }
            }
            
            public FILTERRow AddFILTERRow(int FID, string FNAME, string FDESC, string FSTRING) {
                FILTERRow rowFILTERRow = ((FILTERRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        FID,
                        FNAME,
                        FDESC,
                        FSTRING};
                rowFILTERRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFILTERRow);
                return rowFILTERRow;
            }
            
            public FILTERRow FindByFID(int FID) {
                return ((FILTERRow)(this.Rows.Find(new object[] {
                            FID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new FILTERDataTable();
            }
            
            internal void InitVars() {
                this.columnFID = base.Columns["FID"];
                this.columnFNAME = base.Columns["FNAME"];
                this.columnFDESC = base.Columns["FDESC"];
                this.columnFSTRING = base.Columns["FSTRING"];
            }
            
            private void InitClass() {
                this.columnFID = new global::System.Data.DataColumn("FID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFID);
                this.columnFNAME = new global::System.Data.DataColumn("FNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFNAME);
                this.columnFDESC = new global::System.Data.DataColumn("FDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFDESC);
                this.columnFSTRING = new global::System.Data.DataColumn("FSTRING", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFSTRING);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey9", new global::System.Data.DataColumn[] {
                                this.columnFID}, true));
                this.columnFID.AllowDBNull = false;
                this.columnFID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FILTERRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(FILTERRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FILTERRow : global::System.Data.DataRow {
            
            private FILTERDataTable tableFILTER;
            
            internal FILTERRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFILTER = ((FILTERDataTable)(this.Table));
            }
            
            public int FID {
                get {
                    return ((int)(this[this.tableFILTER.FIDColumn]));
                }
                set {
                    this[this.tableFILTER.FIDColumn] = value;
                }
            }
            
            public string FNAME {
                get {
                    try {
                        return ((string)(this[this.tableFILTER.FNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTER.FNAMEColumn] = value;
                }
            }
            
            public string FDESC {
                get {
                    try {
                        return ((string)(this[this.tableFILTER.FDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTER.FDESCColumn] = value;
                }
            }
            
            public string FSTRING {
                get {
                    try {
                        return ((string)(this[this.tableFILTER.FSTRINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTER.FSTRINGColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FILTERRowChangeEvent : global::System.EventArgs {
            private FILTERRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public FILTERRowChangeEvent(FILTERRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public FILTERRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class FREQUENCYDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnFREQUENCYID;
            private global::System.Data.DataColumn columnFREQUENCYNAME;
            private global::System.Data.DataColumn columnFREQUENCYDESC;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal FREQUENCYDataTable() : 
                    base("FREQUENCY") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn FREQUENCYIDColumn {
                get {
                    return this.columnFREQUENCYID;
                }
            }
            
            internal global::System.Data.DataColumn FREQUENCYNAMEColumn {
                get {
                    return this.columnFREQUENCYNAME;
                }
            }
            
            internal global::System.Data.DataColumn FREQUENCYDESCColumn {
                get {
                    return this.columnFREQUENCYDESC;
                }
            }
            
            internal global::System.Data.DataColumn ACTIVEColumn {
                get {
                    return this.columnACTIVE;
                }
            }
            
            public FREQUENCYRow this[int index] {
                get {
                    return ((FREQUENCYRow)(this.Rows[index]));
                }
            }
            
            public FREQUENCYRow AddFREQUENCYRow(int FREQUENCYID, string FREQUENCYNAME, string FREQUENCYDESC, int ACTIVE) {
                FREQUENCYRow rowFREQUENCYRow = ((FREQUENCYRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        FREQUENCYID,
                        FREQUENCYNAME,
                        FREQUENCYDESC,
                        ACTIVE};
                rowFREQUENCYRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFREQUENCYRow);
                return rowFREQUENCYRow;
            }
            
            public FREQUENCYRow FindByFREQUENCYID(int FREQUENCYID) {
                return ((FREQUENCYRow)(this.Rows.Find(new object[] {
                            FREQUENCYID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new FREQUENCYDataTable();
            }
            
            internal void InitVars() {
                this.columnFREQUENCYID = base.Columns["FREQUENCYID"];
                this.columnFREQUENCYNAME = base.Columns["FREQUENCYNAME"];
                this.columnFREQUENCYDESC = base.Columns["FREQUENCYDESC"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnFREQUENCYID = new global::System.Data.DataColumn("FREQUENCYID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFREQUENCYID);
                this.columnFREQUENCYNAME = new global::System.Data.DataColumn("FREQUENCYNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFREQUENCYNAME);
                this.columnFREQUENCYDESC = new global::System.Data.DataColumn("FREQUENCYDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFREQUENCYDESC);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey10", new global::System.Data.DataColumn[] {
                                this.columnFREQUENCYID}, true));
                this.columnFREQUENCYID.AllowDBNull = false;
                this.columnFREQUENCYID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FREQUENCYRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(FREQUENCYRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FREQUENCYRow : global::System.Data.DataRow {
            
            private FREQUENCYDataTable tableFREQUENCY;
            
            internal FREQUENCYRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFREQUENCY = ((FREQUENCYDataTable)(this.Table));
            }
            
            public int FREQUENCYID {
                get {
                    return ((int)(this[this.tableFREQUENCY.FREQUENCYIDColumn]));
                }
                set {
                    this[this.tableFREQUENCY.FREQUENCYIDColumn] = value;
                }
            }
            
            public string FREQUENCYNAME {
                get {
                    try {
                        return ((string)(this[this.tableFREQUENCY.FREQUENCYNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFREQUENCY.FREQUENCYNAMEColumn] = value;
                }
            }
            
            public string FREQUENCYDESC {
                get {
                    try {
                        return ((string)(this[this.tableFREQUENCY.FREQUENCYDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFREQUENCY.FREQUENCYDESCColumn] = value;
                }
            }
            
            public int ACTIVE {
                get {
                    try {
                        return ((int)(this[this.tableFREQUENCY.ACTIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFREQUENCY.ACTIVEColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FREQUENCYRowChangeEvent : global::System.EventArgs {
            private FREQUENCYRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public FREQUENCYRowChangeEvent(FREQUENCYRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public FREQUENCYRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class GROUPTYPEDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnGROUPTYPEID;
            private global::System.Data.DataColumn columnGROUPTYPE;
            private global::System.Data.DataColumn columnGROUPTYPEDESC;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal GROUPTYPEDataTable() : 
                    base("GROUPTYPE") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn GROUPTYPEIDColumn {
                get {
                    return this.columnGROUPTYPEID;
                }
            }
            
            internal global::System.Data.DataColumn GROUPTYPEColumn {
                get {
                    return this.columnGROUPTYPE;
                }
            }
            
            internal global::System.Data.DataColumn GROUPTYPEDESCColumn {
                get {
                    return this.columnGROUPTYPEDESC;
                }
            }
            
            public GROUPTYPERow this[int index] {
                get {
                    return ((GROUPTYPERow)(this.Rows[index]));
                }
            }
            
            public GROUPTYPERow AddGROUPTYPERow(int GROUPTYPEID, string GROUPTYPE, string GROUPTYPEDESC, int ACTIVE) {
                GROUPTYPERow rowGROUPTYPERow = ((GROUPTYPERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        GROUPTYPEID,
                        GROUPTYPE,
                        GROUPTYPEDESC,
                        ACTIVE};
                rowGROUPTYPERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowGROUPTYPERow);
                return rowGROUPTYPERow;
            }
            
            public GROUPTYPERow FindByGROUPTYPEID(int GROUPTYPEID) {
                return ((GROUPTYPERow)(this.Rows.Find(new object[] {
                            GROUPTYPEID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new GROUPTYPEDataTable();
            }
            
            internal void InitVars() {
                this.columnGROUPTYPEID = base.Columns["GROUPTYPEID"];
                this.columnGROUPTYPE = base.Columns["GROUPTYPE"];
                this.columnGROUPTYPEDESC = base.Columns["GROUPTYPEDESC"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnGROUPTYPEID = new global::System.Data.DataColumn("GROUPTYPEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROUPTYPEID);
                this.columnGROUPTYPE = new global::System.Data.DataColumn("GROUPTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROUPTYPE);
                this.columnGROUPTYPEDESC = new global::System.Data.DataColumn("GROUPTYPEDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROUPTYPEDESC);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey11", new global::System.Data.DataColumn[] {
                                this.columnGROUPTYPEID}, true));
                this.columnGROUPTYPEID.AllowDBNull = false;
                this.columnGROUPTYPEID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GROUPTYPERow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(GROUPTYPERow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class GROUPTYPERow : global::System.Data.DataRow {
            
            private GROUPTYPEDataTable tableGROUPTYPE;
            
            internal GROUPTYPERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGROUPTYPE = ((GROUPTYPEDataTable)(this.Table));
            }
            
            public int GROUPTYPEID {
                get {
                    return ((int)(this[this.tableGROUPTYPE.GROUPTYPEIDColumn]));
                }
                set {
                    this[this.tableGROUPTYPE.GROUPTYPEIDColumn] = value;
                }
            }
            
            public string GROUPTYPE {
                get {
                    try {
                        return ((string)(this[this.tableGROUPTYPE.GROUPTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGROUPTYPE.GROUPTYPEColumn] = value;
                }
            }
            
            public string GROUPTYPEDESC {
                get {
                    try {
                        return ((string)(this[this.tableGROUPTYPE.GROUPTYPEDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGROUPTYPE.GROUPTYPEDESCColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class GROUPTYPERowChangeEvent : global::System.EventArgs {
            private GROUPTYPERow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public GROUPTYPERowChangeEvent(GROUPTYPERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public GROUPTYPERow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class ISSUEDataTable : global::System.Data.DataTable {
            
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
            private global::System.Data.DataColumn columnISSUESTATUS;
            
            internal ISSUEDataTable() : 
                    base("ISSUE") {
                this.InitClass();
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
            
            internal global::System.Data.DataColumn MODULEIDColumn {
                get {
                    return this.columnMODULEID;
                }
            }
            
            internal global::System.Data.DataColumn ISSUESTATUSColumn {
                get {
                    return this.columnISSUESTATUS;
                }
            }
            
            public ISSUERow this[int index] {
                get {
                    return ((ISSUERow)(this.Rows[index]));
                }
            }
            
            public ISSUERow AddISSUERow(int ISSUEID, int ISSUETYPEID, string CUSTOMIZEDNAME, string ISSUETITLE, string ISSUEDESC, string STEPSTOREP, int REPORTERID, int ASSIGNEDTOID, string CONFIGDESC, int STATUSID, int PRIORITYID, int SEVERITYID, int REFERENCEISSUEID, int BUILDID, int RELEASEID, int PROJID, int FREQUENCYID, int ASSIGNEDBYID, string LOCKEDBY, string VERSION, int PLATFORMID, int ACTIVE, int MODULEID, int ISSUESTATUS) {
                ISSUERow rowISSUERow = ((ISSUERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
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
                        ISSUESTATUS};
                rowISSUERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowISSUERow);
                return rowISSUERow;
            }
            
            public ISSUERow FindByISSUEID(int ISSUEID) {
                return ((ISSUERow)(this.Rows.Find(new object[] {
                            ISSUEID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ISSUEDataTable();
            }
            
            internal void InitVars() {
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
                this.columnISSUESTATUS = base.Columns["ISSUESTATUS"];
            }
            
            private void InitClass() {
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
                this.columnISSUESTATUS = new global::System.Data.DataColumn("ISSUESTATUS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUESTATUS);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey12", new global::System.Data.DataColumn[] {
                                this.columnISSUEID}, true));
                this.columnISSUEID.AllowDBNull = false;
                this.columnISSUEID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ISSUERow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ISSUERow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ISSUERow : global::System.Data.DataRow {
            
            private ISSUEDataTable tableISSUE;
            
            internal ISSUERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableISSUE = ((ISSUEDataTable)(this.Table));
            }
            
            public int ISSUEID {
                get {
                    return ((int)(this[this.tableISSUE.ISSUEIDColumn]));
                }
                set {
                    this[this.tableISSUE.ISSUEIDColumn] = value;
                }
            }
            
            public int ISSUETYPEID {
                get {
                    try {
                        return ((int)(this[this.tableISSUE.ISSUETYPEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.ISSUETYPEIDColumn] = value;
                }
            }
            
            public string CUSTOMIZEDNAME {
                get {
                    try {
                        return ((string)(this[this.tableISSUE.CUSTOMIZEDNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.CUSTOMIZEDNAMEColumn] = value;
                }
            }
            
            public string ISSUETITLE {
                get {
                    try {
                        return ((string)(this[this.tableISSUE.ISSUETITLEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.ISSUETITLEColumn] = value;
                }
            }
            
            public string ISSUEDESC {
                get {
                    try {
                        return ((string)(this[this.tableISSUE.ISSUEDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.ISSUEDESCColumn] = value;
                }
            }
            
            public string STEPSTOREP {
                get {
                    try {
                        return ((string)(this[this.tableISSUE.STEPSTOREPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.STEPSTOREPColumn] = value;
                }
            }
            
            public int REPORTERID {
                get {
                    try {
                        return ((int)(this[this.tableISSUE.REPORTERIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.REPORTERIDColumn] = value;
                }
            }
            
            public int ASSIGNEDTOID {
                get {
                    try {
                        return ((int)(this[this.tableISSUE.ASSIGNEDTOIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.ASSIGNEDTOIDColumn] = value;
                }
            }
            
            public string CONFIGDESC {
                get {
                    try {
                        return ((string)(this[this.tableISSUE.CONFIGDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.CONFIGDESCColumn] = value;
                }
            }
            
            public int STATUSID {
                get {
                    try {
                        return ((int)(this[this.tableISSUE.STATUSIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.STATUSIDColumn] = value;
                }
            }
            
            public int PRIORITYID {
                get {
                    try {
                        return ((int)(this[this.tableISSUE.PRIORITYIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.PRIORITYIDColumn] = value;
                }
            }
            
            public int SEVERITYID {
                get {
                    try {
                        return ((int)(this[this.tableISSUE.SEVERITYIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.SEVERITYIDColumn] = value;
                }
            }
            
            public int REFERENCEISSUEID {
                get {
                    try {
                        return ((int)(this[this.tableISSUE.REFERENCEISSUEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.REFERENCEISSUEIDColumn] = value;
                }
            }
            
            public int BUILDID {
                get {
                    try {
                        return ((int)(this[this.tableISSUE.BUILDIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.BUILDIDColumn] = value;
                }
            }
            
            public int RELEASEID {
                get {
                    try {
                        return ((int)(this[this.tableISSUE.RELEASEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.RELEASEIDColumn] = value;
                }
            }
            
            public int PROJID {
                get {
                    try {
                        return ((int)(this[this.tableISSUE.PROJIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.PROJIDColumn] = value;
                }
            }
            
            public int FREQUENCYID {
                get {
                    try {
                        return ((int)(this[this.tableISSUE.FREQUENCYIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.FREQUENCYIDColumn] = value;
                }
            }
            
            public int ASSIGNEDBYID {
                get {
                    try {
                        return ((int)(this[this.tableISSUE.ASSIGNEDBYIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.ASSIGNEDBYIDColumn] = value;
                }
            }
            
            public string LOCKEDBY {
                get {
                    try {
                        return ((string)(this[this.tableISSUE.LOCKEDBYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.LOCKEDBYColumn] = value;
                }
            }
            
            public string VERSION {
                get {
                    try {
                        return ((string)(this[this.tableISSUE.VERSIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.VERSIONColumn] = value;
                }
            }
            
            public int PLATFORMID {
                get {
                    try {
                        return ((int)(this[this.tableISSUE.PLATFORMIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.PLATFORMIDColumn] = value;
                }
            }
            
            public int MODULEID {
                get {
                    try {
                        return ((int)(this[this.tableISSUE.MODULEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.MODULEIDColumn] = value;
                }
            }
            
            public int ISSUESTATUS {
                get {
                    try {
                        return ((int)(this[this.tableISSUE.ISSUESTATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUE.ISSUESTATUSColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ISSUERowChangeEvent : global::System.EventArgs {
            private ISSUERow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public ISSUERowChangeEvent(ISSUERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ISSUERow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class ISSUEATTACHMENTDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnISSUEID;
            private global::System.Data.DataColumn columnATTACHMENTID;
            
            internal ISSUEATTACHMENTDataTable() : 
                    base("ISSUEATTACHMENT") {
                this.InitClass();
            }
            
            public ISSUEATTACHMENTRow AddISSUEATTACHMENTRow(int ID, int ISSUEID, int ATTACHMENTID) {
                ISSUEATTACHMENTRow rowISSUEATTACHMENTRow = ((ISSUEATTACHMENTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        ISSUEID,
                        ATTACHMENTID};
                rowISSUEATTACHMENTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowISSUEATTACHMENTRow);
                return rowISSUEATTACHMENTRow;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ISSUEATTACHMENTDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnISSUEID = base.Columns["ISSUEID"];
                this.columnATTACHMENTID = base.Columns["ATTACHMENTID"];
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnISSUEID = new global::System.Data.DataColumn("ISSUEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUEID);
                this.columnATTACHMENTID = new global::System.Data.DataColumn("ATTACHMENTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnATTACHMENTID);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ISSUEATTACHMENTRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ISSUEATTACHMENTRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ISSUEATTACHMENTRow : global::System.Data.DataRow {
            
            internal ISSUEATTACHMENTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ISSUEATTACHMENTRowChangeEvent : global::System.EventArgs {
            private ISSUEATTACHMENTRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public ISSUEATTACHMENTRowChangeEvent(ISSUEATTACHMENTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ISSUEATTACHMENTRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class ISSUELOGDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnISSUELOGID;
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
            private global::System.Data.DataColumn columnMODIFIEDBY;
            
            internal ISSUELOGDataTable() : 
                    base("ISSUELOG") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn ISSUELOGIDColumn {
                get {
                    return this.columnISSUELOGID;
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
            
            public ISSUELOGRow this[int index] {
                get {
                    return ((ISSUELOGRow)(this.Rows[index]));
                }
            }
            
            public ISSUELOGRow AddISSUELOGRow(int ISSUELOGID, int ISSUEID, int ISSUETYPEID, string CUSTOMIZEDNAME, string ISSUETITLE, string ISSUEDESC, string STEPSTOREP, int REPORTERID, int ASSIGNEDTOID, string CONFIGDESC, int STATUSID, int PRIORITYID, int SEVERITYID, int REFERENCEISSUEID, int BUILDID, int RELEASEID, int PROJID, int FREQUENCYID, int ASSIGNEDBYID, string LOCKEDBY, string VERSION, int PLATFORMID, int ACTIVE, int MODULEID, int TIMEST, int MODIFIEDBY) {
                ISSUELOGRow rowISSUELOGRow = ((ISSUELOGRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ISSUELOGID,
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
                rowISSUELOGRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowISSUELOGRow);
                return rowISSUELOGRow;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ISSUELOGDataTable();
            }
            
            internal void InitVars() {
                this.columnISSUELOGID = base.Columns["ISSUELOGID"];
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
            
            private void InitClass() {
                this.columnISSUELOGID = new global::System.Data.DataColumn("ISSUELOGID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUELOGID);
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
                this.columnTIMEST = new global::System.Data.DataColumn("TIMEST", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTIMEST);
                this.columnMODIFIEDBY = new global::System.Data.DataColumn("MODIFIEDBY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODIFIEDBY);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ISSUELOGRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ISSUELOGRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ISSUELOGRow : global::System.Data.DataRow {
            
            private ISSUELOGDataTable tableISSUELOG;
            
            internal ISSUELOGRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableISSUELOG = ((ISSUELOGDataTable)(this.Table));
            }
            
            public int ISSUELOGID {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.ISSUELOGIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.ISSUELOGIDColumn] = value;
                }
            }
            
            public int ISSUEID {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.ISSUEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.ISSUEIDColumn] = value;
                }
            }
            
            public int ISSUETYPEID {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.ISSUETYPEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.ISSUETYPEIDColumn] = value;
                }
            }
            
            public string CUSTOMIZEDNAME {
                get {
                    try {
                        return ((string)(this[this.tableISSUELOG.CUSTOMIZEDNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.CUSTOMIZEDNAMEColumn] = value;
                }
            }
            
            public string ISSUETITLE {
                get {
                    try {
                        return ((string)(this[this.tableISSUELOG.ISSUETITLEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.ISSUETITLEColumn] = value;
                }
            }
            
            public string ISSUEDESC {
                get {
                    try {
                        return ((string)(this[this.tableISSUELOG.ISSUEDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.ISSUEDESCColumn] = value;
                }
            }
            
            public string STEPSTOREP {
                get {
                    try {
                        return ((string)(this[this.tableISSUELOG.STEPSTOREPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.STEPSTOREPColumn] = value;
                }
            }
            
            public int REPORTERID {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.REPORTERIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.REPORTERIDColumn] = value;
                }
            }
            
            public int ASSIGNEDTOID {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.ASSIGNEDTOIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.ASSIGNEDTOIDColumn] = value;
                }
            }
            
            public string CONFIGDESC {
                get {
                    try {
                        return ((string)(this[this.tableISSUELOG.CONFIGDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.CONFIGDESCColumn] = value;
                }
            }
            
            public int STATUSID {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.STATUSIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.STATUSIDColumn] = value;
                }
            }
            
            public int PRIORITYID {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.PRIORITYIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.PRIORITYIDColumn] = value;
                }
            }
            
            public int SEVERITYID {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.SEVERITYIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.SEVERITYIDColumn] = value;
                }
            }
            
            public int REFERENCEISSUEID {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.REFERENCEISSUEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.REFERENCEISSUEIDColumn] = value;
                }
            }
            
            public int BUILDID {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.BUILDIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.BUILDIDColumn] = value;
                }
            }
            
            public int RELEASEID {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.RELEASEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.RELEASEIDColumn] = value;
                }
            }
            
            public int PROJID {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.PROJIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.PROJIDColumn] = value;
                }
            }
            
            public int FREQUENCYID {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.FREQUENCYIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.FREQUENCYIDColumn] = value;
                }
            }
            
            public int ASSIGNEDBYID {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.ASSIGNEDBYIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.ASSIGNEDBYIDColumn] = value;
                }
            }
            
            public string LOCKEDBY {
                get {
                    try {
                        return ((string)(this[this.tableISSUELOG.LOCKEDBYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.LOCKEDBYColumn] = value;
                }
            }
            
            public string VERSION {
                get {
                    try {
                        return ((string)(this[this.tableISSUELOG.VERSIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.VERSIONColumn] = value;
                }
            }
            
            public int PLATFORMID {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.PLATFORMIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.PLATFORMIDColumn] = value;
                }
            }
            
            public int MODULEID {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.MODULEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.MODULEIDColumn] = value;
                }
            }
            
            public int TIMEST {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.TIMESTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.TIMESTColumn] = value;
                }
            }
            
            public int MODIFIEDBY {
                get {
                    try {
                        return ((int)(this[this.tableISSUELOG.MODIFIEDBYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUELOG.MODIFIEDBYColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ISSUELOGRowChangeEvent : global::System.EventArgs {
            private ISSUELOGRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public ISSUELOGRowChangeEvent(ISSUELOGRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ISSUELOGRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class ISSUEREQUIREMENTDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnISSUEID;
            private global::System.Data.DataColumn columnREQUIREMENTID;
            
            internal ISSUEREQUIREMENTDataTable() : 
                    base("ISSUEREQUIREMENT") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn ISSUEIDColumn {
                get {
                    return this.columnISSUEID;
                }
            }
            
            internal global::System.Data.DataColumn REQUIREMENTIDColumn {
                get {
                    return this.columnREQUIREMENTID;
                }
            }
            
            public ISSUEREQUIREMENTRow this[int index] {
                get {
                    return ((ISSUEREQUIREMENTRow)(this.Rows[index]));
                }
            }
            
            public ISSUEREQUIREMENTRow AddISSUEREQUIREMENTRow(int ID, int ISSUEID, int REQUIREMENTID) {
                ISSUEREQUIREMENTRow rowISSUEREQUIREMENTRow = ((ISSUEREQUIREMENTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        ISSUEID,
                        REQUIREMENTID};
                rowISSUEREQUIREMENTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowISSUEREQUIREMENTRow);
                return rowISSUEREQUIREMENTRow;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ISSUEREQUIREMENTDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnISSUEID = base.Columns["ISSUEID"];
                this.columnREQUIREMENTID = base.Columns["REQUIREMENTID"];
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnISSUEID = new global::System.Data.DataColumn("ISSUEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUEID);
                this.columnREQUIREMENTID = new global::System.Data.DataColumn("REQUIREMENTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQUIREMENTID);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ISSUEREQUIREMENTRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ISSUEREQUIREMENTRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ISSUEREQUIREMENTRow : global::System.Data.DataRow {
            
            private ISSUEREQUIREMENTDataTable tableISSUEREQUIREMENT;
            
            internal ISSUEREQUIREMENTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableISSUEREQUIREMENT = ((ISSUEREQUIREMENTDataTable)(this.Table));
            }
            
            public int ISSUEID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEREQUIREMENT.ISSUEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEREQUIREMENT.ISSUEIDColumn] = value;
                }
            }
            
            public int REQUIREMENTID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEREQUIREMENT.REQUIREMENTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEREQUIREMENT.REQUIREMENTIDColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ISSUEREQUIREMENTRowChangeEvent : global::System.EventArgs {
            private ISSUEREQUIREMENTRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public ISSUEREQUIREMENTRowChangeEvent(ISSUEREQUIREMENTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ISSUEREQUIREMENTRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class ISSUETYPEDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnISSUETYPEID;
            private global::System.Data.DataColumn columnISSUETYPENAME;
            private global::System.Data.DataColumn columnISSUETYPEDESC;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal ISSUETYPEDataTable() : 
                    base("ISSUETYPE") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn ISSUETYPEIDColumn {
                get {
                    return this.columnISSUETYPEID;
                }
            }
            
            internal global::System.Data.DataColumn ISSUETYPENAMEColumn {
                get {
                    return this.columnISSUETYPENAME;
                }
            }
            
            internal global::System.Data.DataColumn ISSUETYPEDESCColumn {
                get {
                    return this.columnISSUETYPEDESC;
                }
            }
            
            internal global::System.Data.DataColumn ACTIVEColumn {
                get {
                    return this.columnACTIVE;
                }
            }
            
            public ISSUETYPERow this[int index] {
                get {
                    return ((ISSUETYPERow)(this.Rows[index]));
                }
            }
            
            public ISSUETYPERow AddISSUETYPERow(int ISSUETYPEID, string ISSUETYPENAME, string ISSUETYPEDESC, int ACTIVE) {
                ISSUETYPERow rowISSUETYPERow = ((ISSUETYPERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ISSUETYPEID,
                        ISSUETYPENAME,
                        ISSUETYPEDESC,
                        ACTIVE};
                rowISSUETYPERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowISSUETYPERow);
                return rowISSUETYPERow;
            }
            
            public ISSUETYPERow FindByISSUETYPEID(int ISSUETYPEID) {
                return ((ISSUETYPERow)(this.Rows.Find(new object[] {
                            ISSUETYPEID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ISSUETYPEDataTable();
            }
            
            internal void InitVars() {
                this.columnISSUETYPEID = base.Columns["ISSUETYPEID"];
                this.columnISSUETYPENAME = base.Columns["ISSUETYPENAME"];
                this.columnISSUETYPEDESC = base.Columns["ISSUETYPEDESC"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnISSUETYPEID = new global::System.Data.DataColumn("ISSUETYPEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUETYPEID);
                this.columnISSUETYPENAME = new global::System.Data.DataColumn("ISSUETYPENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUETYPENAME);
                this.columnISSUETYPEDESC = new global::System.Data.DataColumn("ISSUETYPEDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUETYPEDESC);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey13", new global::System.Data.DataColumn[] {
                                this.columnISSUETYPEID}, true));
                this.columnISSUETYPEID.AllowDBNull = false;
                this.columnISSUETYPEID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ISSUETYPERow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ISSUETYPERow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ISSUETYPERow : global::System.Data.DataRow {
            
            private ISSUETYPEDataTable tableISSUETYPE;
            
            internal ISSUETYPERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableISSUETYPE = ((ISSUETYPEDataTable)(this.Table));
            }
            
            public int ISSUETYPEID {
                get {
                    return ((int)(this[this.tableISSUETYPE.ISSUETYPEIDColumn]));
                }
                set {
                    this[this.tableISSUETYPE.ISSUETYPEIDColumn] = value;
                }
            }
            
            public string ISSUETYPENAME {
                get {
                    try {
                        return ((string)(this[this.tableISSUETYPE.ISSUETYPENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUETYPE.ISSUETYPENAMEColumn] = value;
                }
            }
            
            public string ISSUETYPEDESC {
                get {
                    try {
                        return ((string)(this[this.tableISSUETYPE.ISSUETYPEDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUETYPE.ISSUETYPEDESCColumn] = value;
                }
            }
            
            public int ACTIVE {
                get {
                    try {
                        return ((int)(this[this.tableISSUETYPE.ACTIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUETYPE.ACTIVEColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ISSUETYPERowChangeEvent : global::System.EventArgs {
            private ISSUETYPERow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public ISSUETYPERowChangeEvent(ISSUETYPERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ISSUETYPERow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class ISSUEWORKFLOWDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnISSUEID;
            private global::System.Data.DataColumn columnISSUESTATUS;
            private global::System.Data.DataColumn columnFILINGUSER;
            private global::System.Data.DataColumn columnASSIGNEDTO;
            private global::System.Data.DataColumn columnFILEDDATE;
            private global::System.Data.DataColumn columnVERSION;
            private global::System.Data.DataColumn columnRESOLUTION;
            private global::System.Data.DataColumn columnDURATION;
            private global::System.Data.DataColumn columnNOTES;
            
            internal ISSUEWORKFLOWDataTable() : 
                    base("ISSUEWORKFLOW") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            internal global::System.Data.DataColumn ISSUEIDColumn {
                get {
                    return this.columnISSUEID;
                }
            }
            
            internal global::System.Data.DataColumn ISSUESTATUSColumn {
                get {
                    return this.columnISSUESTATUS;
                }
            }
            
            internal global::System.Data.DataColumn FILINGUSERColumn {
                get {
                    return this.columnFILINGUSER;
                }
            }
            
            internal global::System.Data.DataColumn ASSIGNEDTOColumn {
                get {
                    return this.columnASSIGNEDTO;
                }
            }
            
            internal global::System.Data.DataColumn FILEDDATEColumn {
                get {
                    return this.columnFILEDDATE;
                }
            }
            
            internal global::System.Data.DataColumn VERSIONColumn {
                get {
                    return this.columnVERSION;
                }
            }
            
            internal global::System.Data.DataColumn RESOLUTIONColumn {
                get {
                    return this.columnRESOLUTION;
                }
            }
            
            internal global::System.Data.DataColumn DURATIONColumn {
                get {
                    return this.columnDURATION;
                }
            }
            
            internal global::System.Data.DataColumn NOTESColumn {
                get {
                    return this.columnNOTES;
                }
            }
            
            public ISSUEWORKFLOWRow this[int index] {
                get {
                    return ((ISSUEWORKFLOWRow)(this.Rows[index]));
                }
            }
            
            public ISSUEWORKFLOWRow AddISSUEWORKFLOWRow(int ID, int ISSUEID, int ISSUESTATUS, string FILINGUSER, string ASSIGNEDTO, string FILEDDATE, string VERSION, string RESOLUTION, string DURATION, string NOTES) {
                ISSUEWORKFLOWRow rowISSUEWORKFLOWRow = ((ISSUEWORKFLOWRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        ISSUEID,
                        ISSUESTATUS,
                        FILINGUSER,
                        ASSIGNEDTO,
                        FILEDDATE,
                        VERSION,
                        RESOLUTION,
                        DURATION,
                        NOTES};
                rowISSUEWORKFLOWRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowISSUEWORKFLOWRow);
                return rowISSUEWORKFLOWRow;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ISSUEWORKFLOWDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnISSUEID = base.Columns["ISSUEID"];
                this.columnISSUESTATUS = base.Columns["ISSUESTATUS"];
                this.columnFILINGUSER = base.Columns["FILINGUSER"];
                this.columnASSIGNEDTO = base.Columns["ASSIGNEDTO"];
                this.columnFILEDDATE = base.Columns["FILEDDATE"];
                this.columnVERSION = base.Columns["VERSION"];
                this.columnRESOLUTION = base.Columns["RESOLUTION"];
                this.columnDURATION = base.Columns["DURATION"];
                this.columnNOTES = base.Columns["NOTES"];
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnISSUEID = new global::System.Data.DataColumn("ISSUEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUEID);
                this.columnISSUESTATUS = new global::System.Data.DataColumn("ISSUESTATUS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUESTATUS);
                this.columnFILINGUSER = new global::System.Data.DataColumn("FILINGUSER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFILINGUSER);
                this.columnASSIGNEDTO = new global::System.Data.DataColumn("ASSIGNEDTO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSIGNEDTO);
                this.columnFILEDDATE = new global::System.Data.DataColumn("FILEDDATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFILEDDATE);
                this.columnVERSION = new global::System.Data.DataColumn("VERSION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVERSION);
                this.columnRESOLUTION = new global::System.Data.DataColumn("RESOLUTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRESOLUTION);
                this.columnDURATION = new global::System.Data.DataColumn("DURATION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDURATION);
                this.columnNOTES = new global::System.Data.DataColumn("NOTES", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTES);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ISSUEWORKFLOWRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ISSUEWORKFLOWRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ISSUEWORKFLOWRow : global::System.Data.DataRow {
            
            private ISSUEWORKFLOWDataTable tableISSUEWORKFLOW;
            
            internal ISSUEWORKFLOWRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableISSUEWORKFLOW = ((ISSUEWORKFLOWDataTable)(this.Table));
            }
            
            public int ID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEWORKFLOW.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEWORKFLOW.IDColumn] = value;
                }
            }
            
            public int ISSUEID {
                get {
                    try {
                        return ((int)(this[this.tableISSUEWORKFLOW.ISSUEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEWORKFLOW.ISSUEIDColumn] = value;
                }
            }
            
            public int ISSUESTATUS {
                get {
                    try {
                        return ((int)(this[this.tableISSUEWORKFLOW.ISSUESTATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEWORKFLOW.ISSUESTATUSColumn] = value;
                }
            }
            
            public string FILINGUSER {
                get {
                    try {
                        return ((string)(this[this.tableISSUEWORKFLOW.FILINGUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEWORKFLOW.FILINGUSERColumn] = value;
                }
            }
            
            public string ASSIGNEDTO {
                get {
                    try {
                        return ((string)(this[this.tableISSUEWORKFLOW.ASSIGNEDTOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEWORKFLOW.ASSIGNEDTOColumn] = value;
                }
            }
            
            public string FILEDDATE {
                get {
                    try {
                        return ((string)(this[this.tableISSUEWORKFLOW.FILEDDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEWORKFLOW.FILEDDATEColumn] = value;
                }
            }
            
            public string VERSION {
                get {
                    try {
                        return ((string)(this[this.tableISSUEWORKFLOW.VERSIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEWORKFLOW.VERSIONColumn] = value;
                }
            }
            
            public string RESOLUTION {
                get {
                    try {
                        return ((string)(this[this.tableISSUEWORKFLOW.RESOLUTIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEWORKFLOW.RESOLUTIONColumn] = value;
                }
            }
            
            public string DURATION {
                get {
                    try {
                        return ((string)(this[this.tableISSUEWORKFLOW.DURATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEWORKFLOW.DURATIONColumn] = value;
                }
            }
            
            public string NOTES {
                get {
                    try {
                        return ((string)(this[this.tableISSUEWORKFLOW.NOTESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableISSUEWORKFLOW.NOTESColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ISSUEWORKFLOWRowChangeEvent : global::System.EventArgs {
            private ISSUEWORKFLOWRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public ISSUEWORKFLOWRowChangeEvent(ISSUEWORKFLOWRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ISSUEWORKFLOWRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class MODULESDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnMODULEID;
            private global::System.Data.DataColumn columnMODULENAME;
            private global::System.Data.DataColumn columnMODULEDESC;
            private global::System.Data.DataColumn columnPROJECTID;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal MODULESDataTable() : 
                    base("MODULES") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn MODULEIDColumn {
                get {
                    return this.columnMODULEID;
                }
            }
            
            internal global::System.Data.DataColumn MODULENAMEColumn {
                get {
                    return this.columnMODULENAME;
                }
            }
            
            internal global::System.Data.DataColumn MODULEDESCColumn {
                get {
                    return this.columnMODULEDESC;
                }
            }
            
            internal global::System.Data.DataColumn PROJECTIDColumn {
                get {
                    return this.columnPROJECTID;
                }
            }
            
            internal global::System.Data.DataColumn ACTIVEColumn {
                get {
                    return this.columnACTIVE;
                }
            }
            
            public MODULESRow this[int index] {
                get {
                    return ((MODULESRow)(this.Rows[index]));
                }
            }
            
            public MODULESRow AddMODULESRow(int MODULEID, string MODULENAME, string MODULEDESC, int PROJECTID, int ACTIVE) {
                MODULESRow rowMODULESRow = ((MODULESRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        MODULEID,
                        MODULENAME,
                        MODULEDESC,
                        PROJECTID,
                        ACTIVE};
                rowMODULESRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMODULESRow);
                return rowMODULESRow;
            }
            
            public MODULESRow FindByMODULEID(int MODULEID) {
                return ((MODULESRow)(this.Rows.Find(new object[] {
                            MODULEID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new MODULESDataTable();
            }
            
            internal void InitVars() {
                this.columnMODULEID = base.Columns["MODULEID"];
                this.columnMODULENAME = base.Columns["MODULENAME"];
                this.columnMODULEDESC = base.Columns["MODULEDESC"];
                this.columnPROJECTID = base.Columns["PROJECTID"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnMODULEID = new global::System.Data.DataColumn("MODULEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODULEID);
                this.columnMODULENAME = new global::System.Data.DataColumn("MODULENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODULENAME);
                this.columnMODULEDESC = new global::System.Data.DataColumn("MODULEDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODULEDESC);
                this.columnPROJECTID = new global::System.Data.DataColumn("PROJECTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJECTID);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey14", new global::System.Data.DataColumn[] {
                                this.columnMODULEID}, true));
                this.columnMODULEID.AllowDBNull = false;
                this.columnMODULEID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MODULESRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(MODULESRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class MODULESRow : global::System.Data.DataRow {
            
            private MODULESDataTable tableMODULES;
            
            internal MODULESRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMODULES = ((MODULESDataTable)(this.Table));
            }
            
            public int MODULEID {
                get {
                    return ((int)(this[this.tableMODULES.MODULEIDColumn]));
                }
                set {
                    this[this.tableMODULES.MODULEIDColumn] = value;
                }
            }
            
            public string MODULENAME {
                get {
                    try {
                        return ((string)(this[this.tableMODULES.MODULENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMODULES.MODULENAMEColumn] = value;
                }
            }
            
            public string MODULEDESC {
                get {
                    try {
                        return ((string)(this[this.tableMODULES.MODULEDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMODULES.MODULEDESCColumn] = value;
                }
            }
            
            public int PROJECTID {
                get {
                    try {
                        return ((int)(this[this.tableMODULES.PROJECTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMODULES.PROJECTIDColumn] = value;
                }
            }
            
            public int ACTIVE {
                get {
                    try {
                        return ((int)(this[this.tableMODULES.ACTIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMODULES.ACTIVEColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class MODULESRowChangeEvent : global::System.EventArgs {
            private MODULESRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public MODULESRowChangeEvent(MODULESRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public MODULESRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class OPTIONSDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnAUTOISSUECREATION;
            
            internal OPTIONSDataTable() : 
                    base("OPTIONS") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn AUTOISSUECREATIONColumn {
                get {
                    return this.columnAUTOISSUECREATION;
                }
            }
            
            public OPTIONSRow this[int index] {
                get {
                    return ((OPTIONSRow)(this.Rows[index]));
                }
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new OPTIONSDataTable();
            }
            
            internal void InitVars() {
                this.columnAUTOISSUECREATION = base.Columns["AUTOISSUECREATION"];
            }
            
            private void InitClass() {
                this.columnAUTOISSUECREATION = new global::System.Data.DataColumn("AUTOISSUECREATION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAUTOISSUECREATION);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OPTIONSRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(OPTIONSRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class OPTIONSRow : global::System.Data.DataRow {
            
            private OPTIONSDataTable tableOPTIONS;
            
            internal OPTIONSRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOPTIONS = ((OPTIONSDataTable)(this.Table));
            }
            
            public int AUTOISSUECREATION {
                get {
                    try {
                        return ((int)(this[this.tableOPTIONS.AUTOISSUECREATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOPTIONS.AUTOISSUECREATIONColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class OPTIONSRowChangeEvent : global::System.EventArgs {
            private OPTIONSRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public OPTIONSRowChangeEvent(OPTIONSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public OPTIONSRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PLATFORMDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnPLATFORMID;
            private global::System.Data.DataColumn columnPLATFORMNAME;
            private global::System.Data.DataColumn columnPLATFORMDESC;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal PLATFORMDataTable() : 
                    base("PLATFORM") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn PLATFORMIDColumn {
                get {
                    return this.columnPLATFORMID;
                }
            }
            
            internal global::System.Data.DataColumn PLATFORMNAMEColumn {
                get {
                    return this.columnPLATFORMNAME;
                }
            }
            
            internal global::System.Data.DataColumn PLATFORMDESCColumn {
                get {
                    return this.columnPLATFORMDESC;
                }
            }
            
            internal global::System.Data.DataColumn ACTIVEColumn {
                get {
                    return this.columnACTIVE;
                }
            }
            
            public PLATFORMRow this[int index] {
                get {
                    return ((PLATFORMRow)(this.Rows[index]));
                }
            }
            
            public PLATFORMRow AddPLATFORMRow(int PLATFORMID, string PLATFORMNAME, string PLATFORMDESC, int ACTIVE) {
                PLATFORMRow rowPLATFORMRow = ((PLATFORMRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PLATFORMID,
                        PLATFORMNAME,
                        PLATFORMDESC,
                        ACTIVE};
                rowPLATFORMRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPLATFORMRow);
                return rowPLATFORMRow;
            }
            
            public PLATFORMRow FindByPLATFORMID(int PLATFORMID) {
                return ((PLATFORMRow)(this.Rows.Find(new object[] {
                            PLATFORMID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new PLATFORMDataTable();
            }
            
            internal void InitVars() {
                this.columnPLATFORMID = base.Columns["PLATFORMID"];
                this.columnPLATFORMNAME = base.Columns["PLATFORMNAME"];
                this.columnPLATFORMDESC = base.Columns["PLATFORMDESC"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnPLATFORMID = new global::System.Data.DataColumn("PLATFORMID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLATFORMID);
                this.columnPLATFORMNAME = new global::System.Data.DataColumn("PLATFORMNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLATFORMNAME);
                this.columnPLATFORMDESC = new global::System.Data.DataColumn("PLATFORMDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPLATFORMDESC);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey15", new global::System.Data.DataColumn[] {
                                this.columnPLATFORMID}, true));
                this.columnPLATFORMID.AllowDBNull = false;
                this.columnPLATFORMID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PLATFORMRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PLATFORMRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PLATFORMRow : global::System.Data.DataRow {
            
            private PLATFORMDataTable tablePLATFORM;
            
            internal PLATFORMRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePLATFORM = ((PLATFORMDataTable)(this.Table));
            }
            
            public int PLATFORMID {
                get {
                    return ((int)(this[this.tablePLATFORM.PLATFORMIDColumn]));
                }
                set {
                    this[this.tablePLATFORM.PLATFORMIDColumn] = value;
                }
            }
            
            public string PLATFORMNAME {
                get {
                    try {
                        return ((string)(this[this.tablePLATFORM.PLATFORMNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePLATFORM.PLATFORMNAMEColumn] = value;
                }
            }
            
            public string PLATFORMDESC {
                get {
                    try {
                        return ((string)(this[this.tablePLATFORM.PLATFORMDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePLATFORM.PLATFORMDESCColumn] = value;
                }
            }
            
            public int ACTIVE {
                get {
                    try {
                        return ((int)(this[this.tablePLATFORM.ACTIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePLATFORM.ACTIVEColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PLATFORMRowChangeEvent : global::System.EventArgs {
            private PLATFORMRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public PLATFORMRowChangeEvent(PLATFORMRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public PLATFORMRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PROJECTDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnPROJID;
            private global::System.Data.DataColumn columnPROJNAME;
            private global::System.Data.DataColumn columnPROJDESC;
            private global::System.Data.DataColumn columnOWNER;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal PROJECTDataTable() : 
                    base("PROJECT") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn PROJIDColumn {
                get {
                    return this.columnPROJID;
                }
            }
            
            internal global::System.Data.DataColumn PROJNAMEColumn {
                get {
                    return this.columnPROJNAME;
                }
            }
            
            internal global::System.Data.DataColumn PROJDESCColumn {
                get {
                    return this.columnPROJDESC;
                }
            }
            
            internal global::System.Data.DataColumn OWNERColumn {
                get {
                    return this.columnOWNER;
                }
            }
            
            public PROJECTRow this[int index] {
                get {
                    return ((PROJECTRow)(this.Rows[index]));
                }
            }
            
            public PROJECTRow AddPROJECTRow(int PROJID, string PROJNAME, string PROJDESC, int OWNER, int ACTIVE) {
                PROJECTRow rowPROJECTRow = ((PROJECTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PROJID,
                        PROJNAME,
                        PROJDESC,
                        OWNER,
                        ACTIVE};
                rowPROJECTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPROJECTRow);
                return rowPROJECTRow;
            }
            
            public PROJECTRow FindByPROJID(int PROJID) {
                return ((PROJECTRow)(this.Rows.Find(new object[] {
                            PROJID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new PROJECTDataTable();
            }
            
            internal void InitVars() {
                this.columnPROJID = base.Columns["PROJID"];
                this.columnPROJNAME = base.Columns["PROJNAME"];
                this.columnPROJDESC = base.Columns["PROJDESC"];
                this.columnOWNER = base.Columns["OWNER"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnPROJID = new global::System.Data.DataColumn("PROJID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJID);
                this.columnPROJNAME = new global::System.Data.DataColumn("PROJNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJNAME);
                this.columnPROJDESC = new global::System.Data.DataColumn("PROJDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJDESC);
                this.columnOWNER = new global::System.Data.DataColumn("OWNER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOWNER);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey16", new global::System.Data.DataColumn[] {
                                this.columnPROJID}, true));
                this.columnPROJID.AllowDBNull = false;
                this.columnPROJID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PROJECTRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PROJECTRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PROJECTRow : global::System.Data.DataRow {
            
            private PROJECTDataTable tablePROJECT;
            
            internal PROJECTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePROJECT = ((PROJECTDataTable)(this.Table));
            }
            
            public int PROJID {
                get {
                    return ((int)(this[this.tablePROJECT.PROJIDColumn]));
                }
                set {
                    this[this.tablePROJECT.PROJIDColumn] = value;
                }
            }
            
            public string PROJNAME {
                get {
                    try {
                        return ((string)(this[this.tablePROJECT.PROJNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROJECT.PROJNAMEColumn] = value;
                }
            }
            
            public string PROJDESC {
                get {
                    try {
                        return ((string)(this[this.tablePROJECT.PROJDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROJECT.PROJDESCColumn] = value;
                }
            }
            
            public int OWNER {
                get {
                    try {
                        return ((int)(this[this.tablePROJECT.OWNERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROJECT.OWNERColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PROJECTRowChangeEvent : global::System.EventArgs {
            private PROJECTRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public PROJECTRowChangeEvent(PROJECTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public PROJECTRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PROJECTUSERDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnPROJECTID;
            private global::System.Data.DataColumn columnUSERID;
            
            internal PROJECTUSERDataTable() : 
                    base("PROJECTUSER") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn USERIDColumn {
                get {
                    return this.columnUSERID;
                }
            }
            
            public PROJECTUSERRow this[int index] {
                get {
                    return ((PROJECTUSERRow)(this.Rows[index]));
                }
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new PROJECTUSERDataTable();
            }
            
            internal void InitVars() {
                this.columnPROJECTID = base.Columns["PROJECTID"];
                this.columnUSERID = base.Columns["USERID"];
            }
            
            private void InitClass() {
                this.columnPROJECTID = new global::System.Data.DataColumn("PROJECTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJECTID);
                this.columnUSERID = new global::System.Data.DataColumn("USERID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSERID);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PROJECTUSERRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PROJECTUSERRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PROJECTUSERRow : global::System.Data.DataRow {
            
            private PROJECTUSERDataTable tablePROJECTUSER;
            
            internal PROJECTUSERRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePROJECTUSER = ((PROJECTUSERDataTable)(this.Table));
            }
            
            public int USERID {
                get {
                    try {
                        return ((int)(this[this.tablePROJECTUSER.USERIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePROJECTUSER.USERIDColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PROJECTUSERRowChangeEvent : global::System.EventArgs {
            private PROJECTUSERRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public PROJECTUSERRowChangeEvent(PROJECTUSERRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public PROJECTUSERRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class RELEASEDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnRELEASEID;
            private global::System.Data.DataColumn columnPROJID;
            private global::System.Data.DataColumn columnRELEASENAME;
            private global::System.Data.DataColumn columnRELEASEDESC;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal RELEASEDataTable() : 
                    base("RELEASE") {
                this.InitClass();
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
            
            internal global::System.Data.DataColumn RELEASENAMEColumn {
                get {
                    return this.columnRELEASENAME;
                }
            }
            
            internal global::System.Data.DataColumn RELEASEDESCColumn {
                get {
                    return this.columnRELEASEDESC;
                }
            }
            
            internal global::System.Data.DataColumn ACTIVEColumn {
                get {
                    return this.columnACTIVE;
                }
            }
            
            public RELEASERow this[int index] {
                get {
                    return ((RELEASERow)(this.Rows[index]));
                }
            }
            
            public RELEASERow AddRELEASERow(int RELEASEID, int PROJID, string RELEASENAME, string RELEASEDESC, int ACTIVE) {
                RELEASERow rowRELEASERow = ((RELEASERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        RELEASEID,
                        PROJID,
                        RELEASENAME,
                        RELEASEDESC,
                        ACTIVE};
                rowRELEASERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRELEASERow);
                return rowRELEASERow;
            }
            
            public RELEASERow FindByRELEASEID(int RELEASEID) {
                return ((RELEASERow)(this.Rows.Find(new object[] {
                            RELEASEID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new RELEASEDataTable();
            }
            
            internal void InitVars() {
                this.columnRELEASEID = base.Columns["RELEASEID"];
                this.columnPROJID = base.Columns["PROJID"];
                this.columnRELEASENAME = base.Columns["RELEASENAME"];
                this.columnRELEASEDESC = base.Columns["RELEASEDESC"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnRELEASEID = new global::System.Data.DataColumn("RELEASEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRELEASEID);
                this.columnPROJID = new global::System.Data.DataColumn("PROJID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJID);
                this.columnRELEASENAME = new global::System.Data.DataColumn("RELEASENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRELEASENAME);
                this.columnRELEASEDESC = new global::System.Data.DataColumn("RELEASEDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRELEASEDESC);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey17", new global::System.Data.DataColumn[] {
                                this.columnRELEASEID}, true));
                this.columnRELEASEID.AllowDBNull = false;
                this.columnRELEASEID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RELEASERow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(RELEASERow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class RELEASERow : global::System.Data.DataRow {
            
            private RELEASEDataTable tableRELEASE;
            
            internal RELEASERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableRELEASE = ((RELEASEDataTable)(this.Table));
            }
            
            public int RELEASEID {
                get {
                    return ((int)(this[this.tableRELEASE.RELEASEIDColumn]));
                }
                set {
                    this[this.tableRELEASE.RELEASEIDColumn] = value;
                }
            }
            
            public int PROJID {
                get {
                    try {
                        return ((int)(this[this.tableRELEASE.PROJIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRELEASE.PROJIDColumn] = value;
                }
            }
            
            public string RELEASENAME {
                get {
                    try {
                        return ((string)(this[this.tableRELEASE.RELEASENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRELEASE.RELEASENAMEColumn] = value;
                }
            }
            
            public string RELEASEDESC {
                get {
                    try {
                        return ((string)(this[this.tableRELEASE.RELEASEDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRELEASE.RELEASEDESCColumn] = value;
                }
            }
            
            public int ACTIVE {
                get {
                    try {
                        return ((int)(this[this.tableRELEASE.ACTIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRELEASE.ACTIVEColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class RELEASERowChangeEvent : global::System.EventArgs {
            private RELEASERow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public RELEASERowChangeEvent(RELEASERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public RELEASERow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class REQUIREMENTATTACHMENTDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnREQUIREMENTID;
            private global::System.Data.DataColumn columnATTACHMENTID;
            
            internal REQUIREMENTATTACHMENTDataTable() : 
                    base("REQUIREMENTATTACHMENT") {
                this.InitClass();
            }
            
            public REQUIREMENTATTACHMENTRow AddREQUIREMENTATTACHMENTRow(int ID, int REQUIREMENTID, int ATTACHMENTID) {
                REQUIREMENTATTACHMENTRow rowREQUIREMENTATTACHMENTRow = ((REQUIREMENTATTACHMENTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        REQUIREMENTID,
                        ATTACHMENTID};
                rowREQUIREMENTATTACHMENTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowREQUIREMENTATTACHMENTRow);
                return rowREQUIREMENTATTACHMENTRow;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new REQUIREMENTATTACHMENTDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnREQUIREMENTID = base.Columns["REQUIREMENTID"];
                this.columnATTACHMENTID = base.Columns["ATTACHMENTID"];
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnREQUIREMENTID = new global::System.Data.DataColumn("REQUIREMENTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQUIREMENTID);
                this.columnATTACHMENTID = new global::System.Data.DataColumn("ATTACHMENTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnATTACHMENTID);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new REQUIREMENTATTACHMENTRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(REQUIREMENTATTACHMENTRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class REQUIREMENTATTACHMENTRow : global::System.Data.DataRow {
            
            internal REQUIREMENTATTACHMENTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class REQUIREMENTATTACHMENTRowChangeEvent : global::System.EventArgs {
            private REQUIREMENTATTACHMENTRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public REQUIREMENTATTACHMENTRowChangeEvent(REQUIREMENTATTACHMENTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public REQUIREMENTATTACHMENTRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class REQUIREMENTTESTDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnREQUIREMENTID;
            private global::System.Data.DataColumn columnTESTID;
            
            internal REQUIREMENTTESTDataTable() : 
                    base("REQUIREMENTTEST") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn REQUIREMENTIDColumn {
                get {
                    return this.columnREQUIREMENTID;
                }
            }
            
            internal global::System.Data.DataColumn TESTIDColumn {
                get {
                    return this.columnTESTID;
                }
            }
            
            public REQUIREMENTTESTRow this[int index] {
                get {
                    return ((REQUIREMENTTESTRow)(this.Rows[index]));
                }
            }
            
            public REQUIREMENTTESTRow AddREQUIREMENTTESTRow(int ID, int REQUIREMENTID, int TESTID) {
                REQUIREMENTTESTRow rowREQUIREMENTTESTRow = ((REQUIREMENTTESTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        REQUIREMENTID,
                        TESTID};
                rowREQUIREMENTTESTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowREQUIREMENTTESTRow);
                return rowREQUIREMENTTESTRow;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new REQUIREMENTTESTDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnREQUIREMENTID = base.Columns["REQUIREMENTID"];
                this.columnTESTID = base.Columns["TESTID"];
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnREQUIREMENTID = new global::System.Data.DataColumn("REQUIREMENTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQUIREMENTID);
                this.columnTESTID = new global::System.Data.DataColumn("TESTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTID);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new REQUIREMENTTESTRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(REQUIREMENTTESTRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class REQUIREMENTTESTRow : global::System.Data.DataRow {
            
            private REQUIREMENTTESTDataTable tableREQUIREMENTTEST;
            
            internal REQUIREMENTTESTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableREQUIREMENTTEST = ((REQUIREMENTTESTDataTable)(this.Table));
            }
            
            public int REQUIREMENTID {
                get {
                    try {
                        return ((int)(this[this.tableREQUIREMENTTEST.REQUIREMENTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREQUIREMENTTEST.REQUIREMENTIDColumn] = value;
                }
            }
            
            public int TESTID {
                get {
                    try {
                        return ((int)(this[this.tableREQUIREMENTTEST.TESTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREQUIREMENTTEST.TESTIDColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class REQUIREMENTTESTRowChangeEvent : global::System.EventArgs {
            private REQUIREMENTTESTRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public REQUIREMENTTESTRowChangeEvent(REQUIREMENTTESTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public REQUIREMENTTESTRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class RESOLUTIONDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnRESOLUTIONID;
            private global::System.Data.DataColumn columnRESOLUTIONNAME;
            private global::System.Data.DataColumn columnRESOLUTIONDESC;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal RESOLUTIONDataTable() : 
                    base("RESOLUTION") {
                this.InitClass();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn RESOLUTIONIDColumn {
                get {
                    return this.columnRESOLUTIONID;
                }
            }
            
            internal global::System.Data.DataColumn RESOLUTIONNAMEColumn {
                get {
                    return this.columnRESOLUTIONNAME;
                }
            }
            
            internal global::System.Data.DataColumn RESOLUTIONDESCColumn {
                get {
                    return this.columnRESOLUTIONDESC;
                }
            }
            
            public RESOLUTIONRow this[int index] {
                get {
                    return ((RESOLUTIONRow)(this.Rows[index]));
                }
            }
            
            public RESOLUTIONRow AddRESOLUTIONRow(int RESOLUTIONID, string RESOLUTIONNAME, string RESOLUTIONDESC, int ACTIVE) {
                RESOLUTIONRow rowRESOLUTIONRow = ((RESOLUTIONRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        RESOLUTIONID,
                        RESOLUTIONNAME,
                        RESOLUTIONDESC,
                        ACTIVE};
                rowRESOLUTIONRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRESOLUTIONRow);
                return rowRESOLUTIONRow;
            }
            
            public RESOLUTIONRow FindByRESOLUTIONID(int RESOLUTIONID) {
                return ((RESOLUTIONRow)(this.Rows.Find(new object[] {
                            RESOLUTIONID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new RESOLUTIONDataTable();
            }
            
            internal void InitVars() {
                this.columnRESOLUTIONID = base.Columns["RESOLUTIONID"];
                this.columnRESOLUTIONNAME = base.Columns["RESOLUTIONNAME"];
                this.columnRESOLUTIONDESC = base.Columns["RESOLUTIONDESC"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnRESOLUTIONID = new global::System.Data.DataColumn("RESOLUTIONID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRESOLUTIONID);
                this.columnRESOLUTIONNAME = new global::System.Data.DataColumn("RESOLUTIONNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRESOLUTIONNAME);
                this.columnRESOLUTIONDESC = new global::System.Data.DataColumn("RESOLUTIONDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRESOLUTIONDESC);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey18", new global::System.Data.DataColumn[] {
                                this.columnRESOLUTIONID}, true));
                this.columnRESOLUTIONID.AllowDBNull = false;
                this.columnRESOLUTIONID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RESOLUTIONRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(RESOLUTIONRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class RESOLUTIONRow : global::System.Data.DataRow {
            
            private RESOLUTIONDataTable tableRESOLUTION;
            
            internal RESOLUTIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableRESOLUTION = ((RESOLUTIONDataTable)(this.Table));
            }
            
            public int RESOLUTIONID {
                get {
                    return ((int)(this[this.tableRESOLUTION.RESOLUTIONIDColumn]));
                }
                set {
                    this[this.tableRESOLUTION.RESOLUTIONIDColumn] = value;
                }
            }
            
            public string RESOLUTIONNAME {
                get {
                    try {
                        return ((string)(this[this.tableRESOLUTION.RESOLUTIONNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESOLUTION.RESOLUTIONNAMEColumn] = value;
                }
            }
            
            public string RESOLUTIONDESC {
                get {
                    try {
                        return ((string)(this[this.tableRESOLUTION.RESOLUTIONDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRESOLUTION.RESOLUTIONDESCColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class RESOLUTIONRowChangeEvent : global::System.EventArgs {
            private RESOLUTIONRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public RESOLUTIONRowChangeEvent(RESOLUTIONRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public RESOLUTIONRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class SCHEDULEDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnSCHEDULEID;
            private global::System.Data.DataColumn columnTESTID;
            private global::System.Data.DataColumn columnRUNTIME;
            private global::System.Data.DataColumn columnENABLED;
            private global::System.Data.DataColumn columnPROJECTID;
            private global::System.Data.DataColumn columnUSERID;
            
            internal SCHEDULEDataTable() : 
                    base("SCHEDULE") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn SCHEDULEIDColumn {
                get {
                    return this.columnSCHEDULEID;
                }
            }
            
            internal global::System.Data.DataColumn TESTIDColumn {
                get {
                    return this.columnTESTID;
                }
            }
            
            internal global::System.Data.DataColumn RUNTIMEColumn {
                get {
                    return this.columnRUNTIME;
                }
            }
            
            internal global::System.Data.DataColumn ENABLEDColumn {
                get {
                    return this.columnENABLED;
                }
            }
            
            internal global::System.Data.DataColumn PROJECTIDColumn {
                get {
                    return this.columnPROJECTID;
                }
            }
            
            internal global::System.Data.DataColumn USERIDColumn {
                get {
                    return this.columnUSERID;
                }
            }
            
            public SCHEDULERow this[int index] {
                get {
                    return ((SCHEDULERow)(this.Rows[index]));
                }
            }
            
            public SCHEDULERow AddSCHEDULERow(int SCHEDULEID, int TESTID, string RUNTIME, int ENABLED, int PROJECTID, int USERID) {
                SCHEDULERow rowSCHEDULERow = ((SCHEDULERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        SCHEDULEID,
                        TESTID,
                        RUNTIME,
                        ENABLED,
                        PROJECTID,
                        USERID};
                rowSCHEDULERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSCHEDULERow);
                return rowSCHEDULERow;
            }
            
            public SCHEDULERow FindBySCHEDULEID(int SCHEDULEID) {
                return ((SCHEDULERow)(this.Rows.Find(new object[] {
                            SCHEDULEID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SCHEDULEDataTable();
            }
            
            internal void InitVars() {
                this.columnSCHEDULEID = base.Columns["SCHEDULEID"];
                this.columnTESTID = base.Columns["TESTID"];
                this.columnRUNTIME = base.Columns["RUNTIME"];
                this.columnENABLED = base.Columns["ENABLED"];
                this.columnPROJECTID = base.Columns["PROJECTID"];
                this.columnUSERID = base.Columns["USERID"];
            }
            
            private void InitClass() {
                this.columnSCHEDULEID = new global::System.Data.DataColumn("SCHEDULEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCHEDULEID);
                this.columnTESTID = new global::System.Data.DataColumn("TESTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTID);
                this.columnRUNTIME = new global::System.Data.DataColumn("RUNTIME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRUNTIME);
                this.columnENABLED = new global::System.Data.DataColumn("ENABLED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENABLED);
                this.columnPROJECTID = new global::System.Data.DataColumn("PROJECTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJECTID);
                this.columnUSERID = new global::System.Data.DataColumn("USERID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSERID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey19", new global::System.Data.DataColumn[] {
                                this.columnSCHEDULEID}, true));
                this.columnSCHEDULEID.AllowDBNull = false;
                this.columnSCHEDULEID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SCHEDULERow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(SCHEDULERow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class SCHEDULERow : global::System.Data.DataRow {
            
            private SCHEDULEDataTable tableSCHEDULE;
            
            internal SCHEDULERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSCHEDULE = ((SCHEDULEDataTable)(this.Table));
            }
            
            public int SCHEDULEID {
                get {
                    return ((int)(this[this.tableSCHEDULE.SCHEDULEIDColumn]));
                }
                set {
                    this[this.tableSCHEDULE.SCHEDULEIDColumn] = value;
                }
            }
            
            public int TESTID {
                get {
                    try {
                        return ((int)(this[this.tableSCHEDULE.TESTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEDULE.TESTIDColumn] = value;
                }
            }
            
            public string RUNTIME {
                get {
                    try {
                        return ((string)(this[this.tableSCHEDULE.RUNTIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEDULE.RUNTIMEColumn] = value;
                }
            }
            
            public int ENABLED {
                get {
                    try {
                        return ((int)(this[this.tableSCHEDULE.ENABLEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEDULE.ENABLEDColumn] = value;
                }
            }
            
            public int PROJECTID {
                get {
                    try {
                        return ((int)(this[this.tableSCHEDULE.PROJECTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEDULE.PROJECTIDColumn] = value;
                }
            }
            
            public int USERID {
                get {
                    try {
                        return ((int)(this[this.tableSCHEDULE.USERIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEDULE.USERIDColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class SCHEDULERowChangeEvent : global::System.EventArgs {
            private SCHEDULERow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public SCHEDULERowChangeEvent(SCHEDULERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public SCHEDULERow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class SEVERITYDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnSEVERITYID;
            private global::System.Data.DataColumn columnSEVERITYNAME;
            private global::System.Data.DataColumn columnSEVERITYDESC;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal SEVERITYDataTable() : 
                    base("SEVERITY") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn SEVERITYIDColumn {
                get {
                    return this.columnSEVERITYID;
                }
            }
            
            internal global::System.Data.DataColumn SEVERITYNAMEColumn {
                get {
                    return this.columnSEVERITYNAME;
                }
            }
            
            internal global::System.Data.DataColumn SEVERITYDESCColumn {
                get {
                    return this.columnSEVERITYDESC;
                }
            }
            
            internal global::System.Data.DataColumn ACTIVEColumn {
                get {
                    return this.columnACTIVE;
                }
            }
            
            public SEVERITYRow this[int index] {
                get {
                    return ((SEVERITYRow)(this.Rows[index]));
                }
            }
            
            public SEVERITYRow AddSEVERITYRow(int SEVERITYID, string SEVERITYNAME, string SEVERITYDESC, int ACTIVE) {
                SEVERITYRow rowSEVERITYRow = ((SEVERITYRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        SEVERITYID,
                        SEVERITYNAME,
                        SEVERITYDESC,
                        ACTIVE};
                rowSEVERITYRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSEVERITYRow);
                return rowSEVERITYRow;
            }
            
            public SEVERITYRow FindBySEVERITYID(int SEVERITYID) {
                return ((SEVERITYRow)(this.Rows.Find(new object[] {
                            SEVERITYID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SEVERITYDataTable();
            }
            
            internal void InitVars() {
                this.columnSEVERITYID = base.Columns["SEVERITYID"];
                this.columnSEVERITYNAME = base.Columns["SEVERITYNAME"];
                this.columnSEVERITYDESC = base.Columns["SEVERITYDESC"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnSEVERITYID = new global::System.Data.DataColumn("SEVERITYID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEVERITYID);
                this.columnSEVERITYNAME = new global::System.Data.DataColumn("SEVERITYNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEVERITYNAME);
                this.columnSEVERITYDESC = new global::System.Data.DataColumn("SEVERITYDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEVERITYDESC);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey20", new global::System.Data.DataColumn[] {
                                this.columnSEVERITYID}, true));
                this.columnSEVERITYID.AllowDBNull = false;
                this.columnSEVERITYID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SEVERITYRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(SEVERITYRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class SEVERITYRow : global::System.Data.DataRow {
            
            private SEVERITYDataTable tableSEVERITY;
            
            internal SEVERITYRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSEVERITY = ((SEVERITYDataTable)(this.Table));
            }
            
            public int SEVERITYID {
                get {
                    return ((int)(this[this.tableSEVERITY.SEVERITYIDColumn]));
                }
                set {
                    this[this.tableSEVERITY.SEVERITYIDColumn] = value;
                }
            }
            
            public string SEVERITYNAME {
                get {
                    try {
                        return ((string)(this[this.tableSEVERITY.SEVERITYNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEVERITY.SEVERITYNAMEColumn] = value;
                }
            }
            
            public string SEVERITYDESC {
                get {
                    try {
                        return ((string)(this[this.tableSEVERITY.SEVERITYDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEVERITY.SEVERITYDESCColumn] = value;
                }
            }
            
            public int ACTIVE {
                get {
                    try {
                        return ((int)(this[this.tableSEVERITY.ACTIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEVERITY.ACTIVEColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class SEVERITYRowChangeEvent : global::System.EventArgs {
            private SEVERITYRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public SEVERITYRowChangeEvent(SEVERITYRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public SEVERITYRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class SMTPSETTINGDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnSMTPSERVER;
            private global::System.Data.DataColumn columnSMTPUSER;
            private global::System.Data.DataColumn columnSMTPPASSWORD;
            private global::System.Data.DataColumn columnFROMADDRESS;
            
            internal SMTPSETTINGDataTable() : 
                    base("SMTPSETTING") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            internal global::System.Data.DataColumn SMTPSERVERColumn {
                get {
                    return this.columnSMTPSERVER;
                }
            }
            
            internal global::System.Data.DataColumn SMTPUSERColumn {
                get {
                    return this.columnSMTPUSER;
                }
            }
            
            internal global::System.Data.DataColumn SMTPPASSWORDColumn {
                get {
                    return this.columnSMTPPASSWORD;
                }
            }
            
            internal global::System.Data.DataColumn FROMADDRESSColumn {
                get {
                    return this.columnFROMADDRESS;
                }
            }
            
            public SMTPSETTINGRow this[int index] {
                get {
                    return ((SMTPSETTINGRow)(this.Rows[index]));
                }
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SMTPSETTINGDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSMTPSERVER = base.Columns["SMTPSERVER"];
                this.columnSMTPUSER = base.Columns["SMTPUSER"];
                this.columnSMTPPASSWORD = base.Columns["SMTPPASSWORD"];
                this.columnFROMADDRESS = base.Columns["FROMADDRESS"];
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnSMTPSERVER = new global::System.Data.DataColumn("SMTPSERVER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSMTPSERVER);
                this.columnSMTPUSER = new global::System.Data.DataColumn("SMTPUSER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSMTPUSER);
                this.columnSMTPPASSWORD = new global::System.Data.DataColumn("SMTPPASSWORD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSMTPPASSWORD);
                this.columnFROMADDRESS = new global::System.Data.DataColumn("FROMADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFROMADDRESS);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SMTPSETTINGRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(SMTPSETTINGRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class SMTPSETTINGRow : global::System.Data.DataRow {
            
            private SMTPSETTINGDataTable tableSMTPSETTING;
            
            internal SMTPSETTINGRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSMTPSETTING = ((SMTPSETTINGDataTable)(this.Table));
            }
            
            public int ID {
                get {
                    try {
                        return ((int)(this[this.tableSMTPSETTING.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSMTPSETTING.IDColumn] = value;
                }
            }
            
            public string SMTPSERVER {
                get {
                    try {
                        return ((string)(this[this.tableSMTPSETTING.SMTPSERVERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSMTPSETTING.SMTPSERVERColumn] = value;
                }
            }
            
            public string SMTPUSER {
                get {
                    try {
                        return ((string)(this[this.tableSMTPSETTING.SMTPUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSMTPSETTING.SMTPUSERColumn] = value;
                }
            }
            
            public string SMTPPASSWORD {
                get {
                    try {
                        return ((string)(this[this.tableSMTPSETTING.SMTPPASSWORDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSMTPSETTING.SMTPPASSWORDColumn] = value;
                }
            }
            
            public string FROMADDRESS {
                get {
                    try {
                        return ((string)(this[this.tableSMTPSETTING.FROMADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSMTPSETTING.FROMADDRESSColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class SMTPSETTINGRowChangeEvent : global::System.EventArgs {
            private SMTPSETTINGRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public SMTPSETTINGRowChangeEvent(SMTPSETTINGRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public SMTPSETTINGRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class STATUSDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnSTATUSID;
            private global::System.Data.DataColumn columnSTATUSNAME;
            private global::System.Data.DataColumn columnSTATUSDESC;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal STATUSDataTable() : 
                    base("STATUS") {
                this.InitClass();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn STATUSIDColumn {
                get {
                    return this.columnSTATUSID;
                }
            }
            
            internal global::System.Data.DataColumn STATUSNAMEColumn {
                get {
                    return this.columnSTATUSNAME;
                }
            }
            
            internal global::System.Data.DataColumn STATUSDESCColumn {
                get {
                    return this.columnSTATUSDESC;
                }
            }
            
            internal global::System.Data.DataColumn ACTIVEColumn {
                get {
                    return this.columnACTIVE;
                }
            }
            
            public STATUSRow this[int index] {
                get {
                    return ((STATUSRow)(this.Rows[index]));
                }
            }
            
            public STATUSRow AddSTATUSRow(int STATUSID, string STATUSNAME, string STATUSDESC, int ACTIVE) {
                STATUSRow rowSTATUSRow = ((STATUSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        STATUSID,
                        STATUSNAME,
                        STATUSDESC,
                        ACTIVE};
                rowSTATUSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSTATUSRow);
                return rowSTATUSRow;
            }
            
            public STATUSRow FindBySTATUSID(int STATUSID) {
                return ((STATUSRow)(this.Rows.Find(new object[] {
                            STATUSID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new STATUSDataTable();
            }
            
            internal void InitVars() {
                this.columnSTATUSID = base.Columns["STATUSID"];
                this.columnSTATUSNAME = base.Columns["STATUSNAME"];
                this.columnSTATUSDESC = base.Columns["STATUSDESC"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnSTATUSID = new global::System.Data.DataColumn("STATUSID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUSID);
                this.columnSTATUSNAME = new global::System.Data.DataColumn("STATUSNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUSNAME);
                this.columnSTATUSDESC = new global::System.Data.DataColumn("STATUSDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUSDESC);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey21", new global::System.Data.DataColumn[] {
                                this.columnSTATUSID}, true));
                this.columnSTATUSID.AllowDBNull = false;
                this.columnSTATUSID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new STATUSRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(STATUSRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class STATUSRow : global::System.Data.DataRow {
            
            private STATUSDataTable tableSTATUS;
            
            internal STATUSRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSTATUS = ((STATUSDataTable)(this.Table));
            }
            
            public int STATUSID {
                get {
                    return ((int)(this[this.tableSTATUS.STATUSIDColumn]));
                }
                set {
                    this[this.tableSTATUS.STATUSIDColumn] = value;
                }
            }
            
            public string STATUSNAME {
                get {
                    try {
                        return ((string)(this[this.tableSTATUS.STATUSNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSTATUS.STATUSNAMEColumn] = value;
                }
            }
            
            public string STATUSDESC {
                get {
                    try {
                        return ((string)(this[this.tableSTATUS.STATUSDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSTATUS.STATUSDESCColumn] = value;
                }
            }
            
            public int ACTIVE {
                get {
                    try {
                        return ((int)(this[this.tableSTATUS.ACTIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSTATUS.ACTIVEColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class STATUSRowChangeEvent : global::System.EventArgs {
            private STATUSRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public STATUSRowChangeEvent(STATUSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public STATUSRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class TESTDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnTESTID;
            private global::System.Data.DataColumn columnTESTTYPEID;
            private global::System.Data.DataColumn columnOWNERID;
            private global::System.Data.DataColumn columnCUSTOMIZEDNAME;
            private global::System.Data.DataColumn columnSTATUSID;
            private global::System.Data.DataColumn columnPRIORITYID;
            private global::System.Data.DataColumn columnSCRIPTNAME;
            private global::System.Data.DataColumn columnSCRIPTPATH;
            private global::System.Data.DataColumn columnTESTDESC;
            private global::System.Data.DataColumn columnFUNCTIONALITY;
            private global::System.Data.DataColumn columnRISK;
            private global::System.Data.DataColumn columnSHOULDITERATE;
            private global::System.Data.DataColumn columnPARENTID;
            private global::System.Data.DataColumn columnPROJID;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal TESTDataTable() : 
                    base("TEST") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn TESTIDColumn {
                get {
                    return this.columnTESTID;
                }
            }
            
            internal global::System.Data.DataColumn TESTTYPEIDColumn {
                get {
                    return this.columnTESTTYPEID;
                }
            }
            
            internal global::System.Data.DataColumn OWNERIDColumn {
                get {
                    return this.columnOWNERID;
                }
            }
            
            internal global::System.Data.DataColumn CUSTOMIZEDNAMEColumn {
                get {
                    return this.columnCUSTOMIZEDNAME;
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
            
            internal global::System.Data.DataColumn SCRIPTNAMEColumn {
                get {
                    return this.columnSCRIPTNAME;
                }
            }
            
            internal global::System.Data.DataColumn SCRIPTPATHColumn {
                get {
                    return this.columnSCRIPTPATH;
                }
            }
            
            internal global::System.Data.DataColumn TESTDESCColumn {
                get {
                    return this.columnTESTDESC;
                }
            }
            
            internal global::System.Data.DataColumn FUNCTIONALITYColumn {
                get {
                    return this.columnFUNCTIONALITY;
                }
            }
            
            internal global::System.Data.DataColumn RISKColumn {
                get {
                    return this.columnRISK;
                }
            }
            
            internal global::System.Data.DataColumn SHOULDITERATEColumn {
                get {
                    return this.columnSHOULDITERATE;
                }
            }
            
            internal global::System.Data.DataColumn PARENTIDColumn {
                get {
                    return this.columnPARENTID;
                }
            }
            
            internal global::System.Data.DataColumn PROJIDColumn {
                get {
                    return this.columnPROJID;
                }
            }
            
            public TESTRow this[int index] {
                get {
                    return ((TESTRow)(this.Rows[index]));
                }
            }
            
            public TESTRow AddTESTRow(int TESTID, int TESTTYPEID, int OWNERID, string CUSTOMIZEDNAME, int STATUSID, int PRIORITYID, string SCRIPTNAME, string SCRIPTPATH, string TESTDESC, string FUNCTIONALITY, string RISK, int SHOULDITERATE, int PARENTID, int PROJID, int ACTIVE) {
                TESTRow rowTESTRow = ((TESTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        TESTID,
                        TESTTYPEID,
                        OWNERID,
                        CUSTOMIZEDNAME,
                        STATUSID,
                        PRIORITYID,
                        SCRIPTNAME,
                        SCRIPTPATH,
                        TESTDESC,
                        FUNCTIONALITY,
                        RISK,
                        SHOULDITERATE,
                        PARENTID,
                        PROJID,
                        ACTIVE};
                rowTESTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTESTRow);
                return rowTESTRow;
            }
            
            public TESTRow FindByTESTID(int TESTID) {
                return ((TESTRow)(this.Rows.Find(new object[] {
                            TESTID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new TESTDataTable();
            }
            
            internal void InitVars() {
                this.columnTESTID = base.Columns["TESTID"];
                this.columnTESTTYPEID = base.Columns["TESTTYPEID"];
                this.columnOWNERID = base.Columns["OWNERID"];
                this.columnCUSTOMIZEDNAME = base.Columns["CUSTOMIZEDNAME"];
                this.columnSTATUSID = base.Columns["STATUSID"];
                this.columnPRIORITYID = base.Columns["PRIORITYID"];
                this.columnSCRIPTNAME = base.Columns["SCRIPTNAME"];
                this.columnSCRIPTPATH = base.Columns["SCRIPTPATH"];
                this.columnTESTDESC = base.Columns["TESTDESC"];
                this.columnFUNCTIONALITY = base.Columns["FUNCTIONALITY"];
                this.columnRISK = base.Columns["RISK"];
                this.columnSHOULDITERATE = base.Columns["SHOULDITERATE"];
                this.columnPARENTID = base.Columns["PARENTID"];
                this.columnPROJID = base.Columns["PROJID"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnTESTID = new global::System.Data.DataColumn("TESTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTID);
                this.columnTESTTYPEID = new global::System.Data.DataColumn("TESTTYPEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTTYPEID);
                this.columnOWNERID = new global::System.Data.DataColumn("OWNERID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOWNERID);
                this.columnCUSTOMIZEDNAME = new global::System.Data.DataColumn("CUSTOMIZEDNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCUSTOMIZEDNAME);
                this.columnSTATUSID = new global::System.Data.DataColumn("STATUSID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUSID);
                this.columnPRIORITYID = new global::System.Data.DataColumn("PRIORITYID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRIORITYID);
                this.columnSCRIPTNAME = new global::System.Data.DataColumn("SCRIPTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCRIPTNAME);
                this.columnSCRIPTPATH = new global::System.Data.DataColumn("SCRIPTPATH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCRIPTPATH);
                this.columnTESTDESC = new global::System.Data.DataColumn("TESTDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTDESC);
                this.columnFUNCTIONALITY = new global::System.Data.DataColumn("FUNCTIONALITY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFUNCTIONALITY);
                this.columnRISK = new global::System.Data.DataColumn("RISK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRISK);
                this.columnSHOULDITERATE = new global::System.Data.DataColumn("SHOULDITERATE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHOULDITERATE);
                this.columnPARENTID = new global::System.Data.DataColumn("PARENTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARENTID);
                this.columnPROJID = new global::System.Data.DataColumn("PROJID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJID);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey22", new global::System.Data.DataColumn[] {
                                this.columnTESTID}, true));
                this.columnTESTID.AllowDBNull = false;
                this.columnTESTID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TESTRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TESTRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTRow : global::System.Data.DataRow {
            
            private TESTDataTable tableTEST;
            
            internal TESTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTEST = ((TESTDataTable)(this.Table));
            }
            
            public int TESTID {
                get {
                    return ((int)(this[this.tableTEST.TESTIDColumn]));
                }
                set {
                    this[this.tableTEST.TESTIDColumn] = value;
                }
            }
            
            public int TESTTYPEID {
                get {
                    try {
                        return ((int)(this[this.tableTEST.TESTTYPEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTEST.TESTTYPEIDColumn] = value;
                }
            }
            
            public int OWNERID {
                get {
                    try {
                        return ((int)(this[this.tableTEST.OWNERIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTEST.OWNERIDColumn] = value;
                }
            }
            
            public string CUSTOMIZEDNAME {
                get {
                    try {
                        return ((string)(this[this.tableTEST.CUSTOMIZEDNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTEST.CUSTOMIZEDNAMEColumn] = value;
                }
            }
            
            public int STATUSID {
                get {
                    try {
                        return ((int)(this[this.tableTEST.STATUSIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTEST.STATUSIDColumn] = value;
                }
            }
            
            public int PRIORITYID {
                get {
                    try {
                        return ((int)(this[this.tableTEST.PRIORITYIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTEST.PRIORITYIDColumn] = value;
                }
            }
            
            public string SCRIPTNAME {
                get {
                    try {
                        return ((string)(this[this.tableTEST.SCRIPTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTEST.SCRIPTNAMEColumn] = value;
                }
            }
            
            public string SCRIPTPATH {
                get {
                    try {
                        return ((string)(this[this.tableTEST.SCRIPTPATHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTEST.SCRIPTPATHColumn] = value;
                }
            }
            
            public string TESTDESC {
                get {
                    try {
                        return ((string)(this[this.tableTEST.TESTDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTEST.TESTDESCColumn] = value;
                }
            }
            
            public string FUNCTIONALITY {
                get {
                    try {
                        return ((string)(this[this.tableTEST.FUNCTIONALITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTEST.FUNCTIONALITYColumn] = value;
                }
            }
            
            public string RISK {
                get {
                    try {
                        return ((string)(this[this.tableTEST.RISKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTEST.RISKColumn] = value;
                }
            }
            
            public int SHOULDITERATE {
                get {
                    try {
                        return ((int)(this[this.tableTEST.SHOULDITERATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTEST.SHOULDITERATEColumn] = value;
                }
            }
            
            public int PARENTID {
                get {
                    try {
                        return ((int)(this[this.tableTEST.PARENTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTEST.PARENTIDColumn] = value;
                }
            }
            
            public int PROJID {
                get {
                    try {
                        return ((int)(this[this.tableTEST.PROJIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTEST.PROJIDColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTRowChangeEvent : global::System.EventArgs {
            private TESTRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public TESTRowChangeEvent(TESTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public TESTRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class TESTATTACHMENTDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnTESTID;
            private global::System.Data.DataColumn columnATTACHMENTID;
            
            internal TESTATTACHMENTDataTable() : 
                    base("TESTATTACHMENT") {
                this.InitClass();
            }
            
            public TESTATTACHMENTRow AddTESTATTACHMENTRow(int ID, int TESTID, int ATTACHMENTID) {
                TESTATTACHMENTRow rowTESTATTACHMENTRow = ((TESTATTACHMENTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        TESTID,
                        ATTACHMENTID};
                rowTESTATTACHMENTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTESTATTACHMENTRow);
                return rowTESTATTACHMENTRow;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new TESTATTACHMENTDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnTESTID = base.Columns["TESTID"];
                this.columnATTACHMENTID = base.Columns["ATTACHMENTID"];
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnTESTID = new global::System.Data.DataColumn("TESTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTID);
                this.columnATTACHMENTID = new global::System.Data.DataColumn("ATTACHMENTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnATTACHMENTID);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TESTATTACHMENTRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TESTATTACHMENTRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTATTACHMENTRow : global::System.Data.DataRow {
            
            internal TESTATTACHMENTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTATTACHMENTRowChangeEvent : global::System.EventArgs {
            private TESTATTACHMENTRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public TESTATTACHMENTRowChangeEvent(TESTATTACHMENTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public TESTATTACHMENTRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class TESTGROUPDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnTESTGROUPID;
            private global::System.Data.DataColumn columnTESTGROUPNAME;
            private global::System.Data.DataColumn columnTESTGROUPDESC;
            private global::System.Data.DataColumn columnTESTLIST;
            private global::System.Data.DataColumn columnPROJID;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal TESTGROUPDataTable() : 
                    base("TESTGROUP") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn TESTGROUPIDColumn {
                get {
                    return this.columnTESTGROUPID;
                }
            }
            
            internal global::System.Data.DataColumn TESTGROUPNAMEColumn {
                get {
                    return this.columnTESTGROUPNAME;
                }
            }
            
            internal global::System.Data.DataColumn TESTGROUPDESCColumn {
                get {
                    return this.columnTESTGROUPDESC;
                }
            }
            
            internal global::System.Data.DataColumn TESTLISTColumn {
                get {
                    return this.columnTESTLIST;
                }
            }
            
            internal global::System.Data.DataColumn PROJIDColumn {
                get {
                    return this.columnPROJID;
                }
            }
            
            internal global::System.Data.DataColumn ACTIVEColumn {
                get {
                    return this.columnACTIVE;
                }
            }
            
            public TESTGROUPRow this[int index] {
                get {
                    return ((TESTGROUPRow)(this.Rows[index]));
                }
            }
            
            public TESTGROUPRow AddTESTGROUPRow(int TESTGROUPID, string TESTGROUPNAME, string TESTGROUPDESC, string TESTLIST, int PROJID, int ACTIVE) {
                TESTGROUPRow rowTESTGROUPRow = ((TESTGROUPRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        TESTGROUPID,
                        TESTGROUPNAME,
                        TESTGROUPDESC,
                        TESTLIST,
                        PROJID,
                        ACTIVE};
                rowTESTGROUPRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTESTGROUPRow);
                return rowTESTGROUPRow;
            }
            
            public TESTGROUPRow FindByTESTGROUPID(int TESTGROUPID) {
                return ((TESTGROUPRow)(this.Rows.Find(new object[] {
                            TESTGROUPID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new TESTGROUPDataTable();
            }
            
            internal void InitVars() {
                this.columnTESTGROUPID = base.Columns["TESTGROUPID"];
                this.columnTESTGROUPNAME = base.Columns["TESTGROUPNAME"];
                this.columnTESTGROUPDESC = base.Columns["TESTGROUPDESC"];
                this.columnTESTLIST = base.Columns["TESTLIST"];
                this.columnPROJID = base.Columns["PROJID"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnTESTGROUPID = new global::System.Data.DataColumn("TESTGROUPID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTGROUPID);
                this.columnTESTGROUPNAME = new global::System.Data.DataColumn("TESTGROUPNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTGROUPNAME);
                this.columnTESTGROUPDESC = new global::System.Data.DataColumn("TESTGROUPDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTGROUPDESC);
                this.columnTESTLIST = new global::System.Data.DataColumn("TESTLIST", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTLIST);
                this.columnPROJID = new global::System.Data.DataColumn("PROJID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJID);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey23", new global::System.Data.DataColumn[] {
                                this.columnTESTGROUPID}, true));
                this.columnTESTGROUPID.AllowDBNull = false;
                this.columnTESTGROUPID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TESTGROUPRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TESTGROUPRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTGROUPRow : global::System.Data.DataRow {
            
            private TESTGROUPDataTable tableTESTGROUP;
            
            internal TESTGROUPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTESTGROUP = ((TESTGROUPDataTable)(this.Table));
            }
            
            public int TESTGROUPID {
                get {
                    return ((int)(this[this.tableTESTGROUP.TESTGROUPIDColumn]));
                }
                set {
                    this[this.tableTESTGROUP.TESTGROUPIDColumn] = value;
                }
            }
            
            public string TESTGROUPNAME {
                get {
                    try {
                        return ((string)(this[this.tableTESTGROUP.TESTGROUPNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTGROUP.TESTGROUPNAMEColumn] = value;
                }
            }
            
            public string TESTGROUPDESC {
                get {
                    try {
                        return ((string)(this[this.tableTESTGROUP.TESTGROUPDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTGROUP.TESTGROUPDESCColumn] = value;
                }
            }
            
            public string TESTLIST {
                get {
                    try {
                        return ((string)(this[this.tableTESTGROUP.TESTLISTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTGROUP.TESTLISTColumn] = value;
                }
            }
            
            public int PROJID {
                get {
                    try {
                        return ((int)(this[this.tableTESTGROUP.PROJIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTGROUP.PROJIDColumn] = value;
                }
            }
            
            public int ACTIVE {
                get {
                    try {
                        return ((int)(this[this.tableTESTGROUP.ACTIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTGROUP.ACTIVEColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTGROUPRowChangeEvent : global::System.EventArgs {
            private TESTGROUPRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public TESTGROUPRowChangeEvent(TESTGROUPRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public TESTGROUPRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class TESTISSUEDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnTESTID;
            private global::System.Data.DataColumn columnISSUEID;
            
            internal TESTISSUEDataTable() : 
                    base("TESTISSUE") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn TESTIDColumn {
                get {
                    return this.columnTESTID;
                }
            }
            
            internal global::System.Data.DataColumn ISSUEIDColumn {
                get {
                    return this.columnISSUEID;
                }
            }
            
            public TESTISSUERow this[int index] {
                get {
                    return ((TESTISSUERow)(this.Rows[index]));
                }
            }
            
            public TESTISSUERow AddTESTISSUERow(int ID, int TESTID, int ISSUEID) {
                TESTISSUERow rowTESTISSUERow = ((TESTISSUERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        TESTID,
                        ISSUEID};
                rowTESTISSUERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTESTISSUERow);
                return rowTESTISSUERow;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new TESTISSUEDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnTESTID = base.Columns["TESTID"];
                this.columnISSUEID = base.Columns["ISSUEID"];
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnTESTID = new global::System.Data.DataColumn("TESTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTID);
                this.columnISSUEID = new global::System.Data.DataColumn("ISSUEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUEID);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TESTISSUERow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TESTISSUERow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTISSUERow : global::System.Data.DataRow {
            
            private TESTISSUEDataTable tableTESTISSUE;
            
            internal TESTISSUERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTESTISSUE = ((TESTISSUEDataTable)(this.Table));
            }
            
            public int TESTID {
                get {
                    try {
                        return ((int)(this[this.tableTESTISSUE.TESTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTISSUE.TESTIDColumn] = value;
                }
            }
            
            public int ISSUEID {
                get {
                    try {
                        return ((int)(this[this.tableTESTISSUE.ISSUEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTISSUE.ISSUEIDColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTISSUERowChangeEvent : global::System.EventArgs {
            private TESTISSUERow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public TESTISSUERowChangeEvent(TESTISSUERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public TESTISSUERow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class TESTRESULTDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnTESTRESULTID;
            private global::System.Data.DataColumn columnTESTRESULTNAME;
            private global::System.Data.DataColumn columnTESTRESULTDESC;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal TESTRESULTDataTable() : 
                    base("TESTRESULT") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn TESTRESULTIDColumn {
                get {
                    return this.columnTESTRESULTID;
                }
            }
            
            internal global::System.Data.DataColumn TESTRESULTNAMEColumn {
                get {
                    return this.columnTESTRESULTNAME;
                }
            }
            
            internal global::System.Data.DataColumn TESTRESULTDESCColumn {
                get {
                    return this.columnTESTRESULTDESC;
                }
            }
            
            internal global::System.Data.DataColumn ACTIVEColumn {
                get {
                    return this.columnACTIVE;
                }
            }
            
            public TESTRESULTRow this[int index] {
                get {
                    return ((TESTRESULTRow)(this.Rows[index]));
                }
            }
            
            public TESTRESULTRow AddTESTRESULTRow(int TESTRESULTID, string TESTRESULTNAME, string TESTRESULTDESC, int ACTIVE) {
                TESTRESULTRow rowTESTRESULTRow = ((TESTRESULTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        TESTRESULTID,
                        TESTRESULTNAME,
                        TESTRESULTDESC,
                        ACTIVE};
                rowTESTRESULTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTESTRESULTRow);
                return rowTESTRESULTRow;
            }
            
            public TESTRESULTRow FindByTESTRESULTID(int TESTRESULTID) {
                return ((TESTRESULTRow)(this.Rows.Find(new object[] {
                            TESTRESULTID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new TESTRESULTDataTable();
            }
            
            internal void InitVars() {
                this.columnTESTRESULTID = base.Columns["TESTRESULTID"];
                this.columnTESTRESULTNAME = base.Columns["TESTRESULTNAME"];
                this.columnTESTRESULTDESC = base.Columns["TESTRESULTDESC"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnTESTRESULTID = new global::System.Data.DataColumn("TESTRESULTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTRESULTID);
                this.columnTESTRESULTNAME = new global::System.Data.DataColumn("TESTRESULTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTRESULTNAME);
                this.columnTESTRESULTDESC = new global::System.Data.DataColumn("TESTRESULTDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTRESULTDESC);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey24", new global::System.Data.DataColumn[] {
                                this.columnTESTRESULTID}, true));
                this.columnTESTRESULTID.AllowDBNull = false;
                this.columnTESTRESULTID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TESTRESULTRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TESTRESULTRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTRESULTRow : global::System.Data.DataRow {
            
            private TESTRESULTDataTable tableTESTRESULT;
            
            internal TESTRESULTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTESTRESULT = ((TESTRESULTDataTable)(this.Table));
            }
            
            public int TESTRESULTID {
                get {
                    return ((int)(this[this.tableTESTRESULT.TESTRESULTIDColumn]));
                }
                set {
                    this[this.tableTESTRESULT.TESTRESULTIDColumn] = value;
                }
            }
            
            public string TESTRESULTNAME {
                get {
                    try {
                        return ((string)(this[this.tableTESTRESULT.TESTRESULTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTRESULT.TESTRESULTNAMEColumn] = value;
                }
            }
            
            public string TESTRESULTDESC {
                get {
                    try {
                        return ((string)(this[this.tableTESTRESULT.TESTRESULTDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTRESULT.TESTRESULTDESCColumn] = value;
                }
            }
            
            public int ACTIVE {
                get {
                    try {
                        return ((int)(this[this.tableTESTRESULT.ACTIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTRESULT.ACTIVEColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTRESULTRowChangeEvent : global::System.EventArgs {
            private TESTRESULTRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public TESTRESULTRowChangeEvent(TESTRESULTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public TESTRESULTRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class TESTRUNDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnTESTRUNID;
            private global::System.Data.DataColumn columnTESTID;
            private global::System.Data.DataColumn columnTESTUSER;
            private global::System.Data.DataColumn columnTESTRUNDATE;
            private global::System.Data.DataColumn columnTESTRESULT;
            private global::System.Data.DataColumn columnSUMMARY;
            private global::System.Data.DataColumn columnVERSION;
            private global::System.Data.DataColumn columnRESULTFILE;
            
            internal TESTRUNDataTable() : 
                    base("TESTRUN") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn TESTRUNIDColumn {
                get {
                    return this.columnTESTRUNID;
                }
            }
            
            internal global::System.Data.DataColumn TESTIDColumn {
                get {
                    return this.columnTESTID;
                }
            }
            
            internal global::System.Data.DataColumn TESTUSERColumn {
                get {
                    return this.columnTESTUSER;
                }
            }
            
            internal global::System.Data.DataColumn TESTRUNDATEColumn {
                get {
                    return this.columnTESTRUNDATE;
                }
            }
            
            internal global::System.Data.DataColumn TESTRESULTColumn {
                get {
                    return this.columnTESTRESULT;
                }
            }
            
            internal global::System.Data.DataColumn SUMMARYColumn {
                get {
                    return this.columnSUMMARY;
                }
            }
            
            internal global::System.Data.DataColumn VERSIONColumn {
                get {
                    return this.columnVERSION;
                }
            }
            
            internal global::System.Data.DataColumn RESULTFILEColumn {
                get {
                    return this.columnRESULTFILE;
                }
            }
            
            public TESTRUNRow this[int index] {
                get {
                    return ((TESTRUNRow)(this.Rows[index]));
                }
            }
            
            public TESTRUNRow AddTESTRUNRow(int TESTRUNID, int TESTID, int TESTUSER, int TESTRUNDATE, int TESTRESULT, string SUMMARY, string VERSION, byte[] RESULTFILE) {
                TESTRUNRow rowTESTRUNRow = ((TESTRUNRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        TESTRUNID,
                        TESTID,
                        TESTUSER,
                        TESTRUNDATE,
                        TESTRESULT,
                        SUMMARY,
                        VERSION,
                        RESULTFILE};
                rowTESTRUNRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTESTRUNRow);
                return rowTESTRUNRow;
            }
            
            public TESTRUNRow FindByTESTRUNID(int TESTRUNID) {
                return ((TESTRUNRow)(this.Rows.Find(new object[] {
                            TESTRUNID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new TESTRUNDataTable();
            }
            
            internal void InitVars() {
                this.columnTESTRUNID = base.Columns["TESTRUNID"];
                this.columnTESTID = base.Columns["TESTID"];
                this.columnTESTUSER = base.Columns["TESTUSER"];
                this.columnTESTRUNDATE = base.Columns["TESTRUNDATE"];
                this.columnTESTRESULT = base.Columns["TESTRESULT"];
                this.columnSUMMARY = base.Columns["SUMMARY"];
                this.columnVERSION = base.Columns["VERSION"];
                this.columnRESULTFILE = base.Columns["RESULTFILE"];
            }
            
            private void InitClass() {
                this.columnTESTRUNID = new global::System.Data.DataColumn("TESTRUNID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTRUNID);
                this.columnTESTID = new global::System.Data.DataColumn("TESTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTID);
                this.columnTESTUSER = new global::System.Data.DataColumn("TESTUSER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTUSER);
                this.columnTESTRUNDATE = new global::System.Data.DataColumn("TESTRUNDATE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTRUNDATE);
                this.columnTESTRESULT = new global::System.Data.DataColumn("TESTRESULT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTRESULT);
                this.columnSUMMARY = new global::System.Data.DataColumn("SUMMARY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMARY);
                this.columnVERSION = new global::System.Data.DataColumn("VERSION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVERSION);
                this.columnRESULTFILE = new global::System.Data.DataColumn("RESULTFILE", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRESULTFILE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey25", new global::System.Data.DataColumn[] {
                                this.columnTESTRUNID}, true));
                this.columnTESTRUNID.AllowDBNull = false;
                this.columnTESTRUNID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TESTRUNRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TESTRUNRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTRUNRow : global::System.Data.DataRow {
            
            private TESTRUNDataTable tableTESTRUN;
            
            internal TESTRUNRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTESTRUN = ((TESTRUNDataTable)(this.Table));
            }
            
            public int TESTRUNID {
                get {
                    return ((int)(this[this.tableTESTRUN.TESTRUNIDColumn]));
                }
                set {
                    this[this.tableTESTRUN.TESTRUNIDColumn] = value;
                }
            }
            
            public int TESTID {
                get {
                    try {
                        return ((int)(this[this.tableTESTRUN.TESTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTRUN.TESTIDColumn] = value;
                }
            }
            
            public int TESTUSER {
                get {
                    try {
                        return ((int)(this[this.tableTESTRUN.TESTUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTRUN.TESTUSERColumn] = value;
                }
            }
            
            public int TESTRUNDATE {
                get {
                    try {
                        return ((int)(this[this.tableTESTRUN.TESTRUNDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTRUN.TESTRUNDATEColumn] = value;
                }
            }
            
            public int TESTRESULT {
                get {
                    try {
                        return ((int)(this[this.tableTESTRUN.TESTRESULTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTRUN.TESTRESULTColumn] = value;
                }
            }
            
            public string SUMMARY {
                get {
                    try {
                        return ((string)(this[this.tableTESTRUN.SUMMARYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTRUN.SUMMARYColumn] = value;
                }
            }
            
            public string VERSION {
                get {
                    try {
                        return ((string)(this[this.tableTESTRUN.VERSIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTRUN.VERSIONColumn] = value;
                }
            }
            
            public byte[] RESULTFILE {
                get {
                    try {
                        return ((byte[])(this[this.tableTESTRUN.RESULTFILEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTRUN.RESULTFILEColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTRUNRowChangeEvent : global::System.EventArgs {
            private TESTRUNRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public TESTRUNRowChangeEvent(TESTRUNRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public TESTRUNRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class TESTSTEPDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnTESTSTEPID;
            private global::System.Data.DataColumn columnTESTID;
            private global::System.Data.DataColumn columnSTEP;
            private global::System.Data.DataColumn columnACTIONS;
            private global::System.Data.DataColumn columnCOMMENT;
            private global::System.Data.DataColumn columnEXPECTEDRESULT;
            
            internal TESTSTEPDataTable() : 
                    base("TESTSTEP") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn TESTSTEPIDColumn {
                get {
                    return this.columnTESTSTEPID;
                }
            }
            
            internal global::System.Data.DataColumn TESTIDColumn {
                get {
                    return this.columnTESTID;
                }
            }
            
            internal global::System.Data.DataColumn STEPColumn {
                get {
                    return this.columnSTEP;
                }
            }
            
            internal global::System.Data.DataColumn ACTIONSColumn {
                get {
                    return this.columnACTIONS;
                }
            }
            
            internal global::System.Data.DataColumn COMMENTColumn {
                get {
                    return this.columnCOMMENT;
                }
            }
            
            internal global::System.Data.DataColumn EXPECTEDRESULTColumn {
                get {
                    return this.columnEXPECTEDRESULT;
                }
            }
            
            public TESTSTEPRow this[int index] {
                get {
                    return ((TESTSTEPRow)(this.Rows[index]));
                }
            }
            
            public TESTSTEPRow AddTESTSTEPRow(int TESTSTEPID, int TESTID, string STEP, string ACTIONS, string COMMENT, string EXPECTEDRESULT) {
                TESTSTEPRow rowTESTSTEPRow = ((TESTSTEPRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        TESTSTEPID,
                        TESTID,
                        STEP,
                        ACTIONS,
                        COMMENT,
                        EXPECTEDRESULT};
                rowTESTSTEPRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTESTSTEPRow);
                return rowTESTSTEPRow;
            }
            
            public TESTSTEPRow FindByTESTSTEPID(int TESTSTEPID) {
                return ((TESTSTEPRow)(this.Rows.Find(new object[] {
                            TESTSTEPID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new TESTSTEPDataTable();
            }
            
            internal void InitVars() {
                this.columnTESTSTEPID = base.Columns["TESTSTEPID"];
                this.columnTESTID = base.Columns["TESTID"];
                this.columnSTEP = base.Columns["STEP"];
                this.columnACTIONS = base.Columns["ACTIONS"];
                this.columnCOMMENT = base.Columns["COMMENT"];
                this.columnEXPECTEDRESULT = base.Columns["EXPECTEDRESULT"];
            }
            
            private void InitClass() {
                this.columnTESTSTEPID = new global::System.Data.DataColumn("TESTSTEPID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTSTEPID);
                this.columnTESTID = new global::System.Data.DataColumn("TESTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTID);
                this.columnSTEP = new global::System.Data.DataColumn("STEP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTEP);
                this.columnACTIONS = new global::System.Data.DataColumn("ACTIONS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIONS);
                this.columnCOMMENT = new global::System.Data.DataColumn("COMMENT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMMENT);
                this.columnEXPECTEDRESULT = new global::System.Data.DataColumn("EXPECTEDRESULT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXPECTEDRESULT);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey26", new global::System.Data.DataColumn[] {
                                this.columnTESTSTEPID}, true));
                this.columnTESTSTEPID.AllowDBNull = false;
                this.columnTESTSTEPID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TESTSTEPRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TESTSTEPRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTSTEPRow : global::System.Data.DataRow {
            
            private TESTSTEPDataTable tableTESTSTEP;
            
            internal TESTSTEPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTESTSTEP = ((TESTSTEPDataTable)(this.Table));
            }
            
            public int TESTSTEPID {
                get {
                    return ((int)(this[this.tableTESTSTEP.TESTSTEPIDColumn]));
                }
                set {
                    this[this.tableTESTSTEP.TESTSTEPIDColumn] = value;
                }
            }
            
            public int TESTID {
                get {
                    try {
                        return ((int)(this[this.tableTESTSTEP.TESTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTSTEP.TESTIDColumn] = value;
                }
            }
            
            public string STEP {
                get {
                    try {
                        return ((string)(this[this.tableTESTSTEP.STEPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTSTEP.STEPColumn] = value;
                }
            }
            
            public string ACTIONS {
                get {
                    try {
                        return ((string)(this[this.tableTESTSTEP.ACTIONSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTSTEP.ACTIONSColumn] = value;
                }
            }
            
            public string COMMENT {
                get {
                    try {
                        return ((string)(this[this.tableTESTSTEP.COMMENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTSTEP.COMMENTColumn] = value;
                }
            }
            
            public string EXPECTEDRESULT {
                get {
                    try {
                        return ((string)(this[this.tableTESTSTEP.EXPECTEDRESULTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTSTEP.EXPECTEDRESULTColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTSTEPRowChangeEvent : global::System.EventArgs {
            private TESTSTEPRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public TESTSTEPRowChangeEvent(TESTSTEPRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public TESTSTEPRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class TESTSTEPRUNDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnTESTSTEPRUNID;
            private global::System.Data.DataColumn columnTESTRUNID;
            private global::System.Data.DataColumn columnTESTSTEPID;
            private global::System.Data.DataColumn columnRESULT;
            private global::System.Data.DataColumn columnSUMMARY;
            
            internal TESTSTEPRUNDataTable() : 
                    base("TESTSTEPRUN") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn TESTSTEPRUNIDColumn {
                get {
                    return this.columnTESTSTEPRUNID;
                }
            }
            
            internal global::System.Data.DataColumn TESTRUNIDColumn {
                get {
                    return this.columnTESTRUNID;
                }
            }
            
            internal global::System.Data.DataColumn TESTSTEPIDColumn {
                get {
                    return this.columnTESTSTEPID;
                }
            }
            
            internal global::System.Data.DataColumn RESULTColumn {
                get {
                    return this.columnRESULT;
                }
            }
            
            internal global::System.Data.DataColumn SUMMARYColumn {
                get {
                    return this.columnSUMMARY;
                }
            }
            
            public TESTSTEPRUNRow this[int index] {
                get {
                    return ((TESTSTEPRUNRow)(this.Rows[index]));
                }
            }
            
            public TESTSTEPRUNRow AddTESTSTEPRUNRow(int TESTSTEPRUNID, int TESTRUNID, int TESTSTEPID, int RESULT, string SUMMARY) {
                TESTSTEPRUNRow rowTESTSTEPRUNRow = ((TESTSTEPRUNRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        TESTSTEPRUNID,
                        TESTRUNID,
                        TESTSTEPID,
                        RESULT,
                        SUMMARY};
                rowTESTSTEPRUNRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTESTSTEPRUNRow);
                return rowTESTSTEPRUNRow;
            }
            
            public TESTSTEPRUNRow FindByTESTSTEPRUNID(int TESTSTEPRUNID) {
                return ((TESTSTEPRUNRow)(this.Rows.Find(new object[] {
                            TESTSTEPRUNID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new TESTSTEPRUNDataTable();
            }
            
            internal void InitVars() {
                this.columnTESTSTEPRUNID = base.Columns["TESTSTEPRUNID"];
                this.columnTESTRUNID = base.Columns["TESTRUNID"];
                this.columnTESTSTEPID = base.Columns["TESTSTEPID"];
                this.columnRESULT = base.Columns["RESULT"];
                this.columnSUMMARY = base.Columns["SUMMARY"];
            }
            
            private void InitClass() {
                this.columnTESTSTEPRUNID = new global::System.Data.DataColumn("TESTSTEPRUNID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTSTEPRUNID);
                this.columnTESTRUNID = new global::System.Data.DataColumn("TESTRUNID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTRUNID);
                this.columnTESTSTEPID = new global::System.Data.DataColumn("TESTSTEPID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTSTEPID);
                this.columnRESULT = new global::System.Data.DataColumn("RESULT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRESULT);
                this.columnSUMMARY = new global::System.Data.DataColumn("SUMMARY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMMARY);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey27", new global::System.Data.DataColumn[] {
                                this.columnTESTSTEPRUNID}, true));
                this.columnTESTSTEPRUNID.AllowDBNull = false;
                this.columnTESTSTEPRUNID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TESTSTEPRUNRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TESTSTEPRUNRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTSTEPRUNRow : global::System.Data.DataRow {
            
            private TESTSTEPRUNDataTable tableTESTSTEPRUN;
            
            internal TESTSTEPRUNRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTESTSTEPRUN = ((TESTSTEPRUNDataTable)(this.Table));
            }
            
            public int TESTSTEPRUNID {
                get {
                    return ((int)(this[this.tableTESTSTEPRUN.TESTSTEPRUNIDColumn]));
                }
                set {
                    this[this.tableTESTSTEPRUN.TESTSTEPRUNIDColumn] = value;
                }
            }
            
            public int TESTRUNID {
                get {
                    try {
                        return ((int)(this[this.tableTESTSTEPRUN.TESTRUNIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTSTEPRUN.TESTRUNIDColumn] = value;
                }
            }
            
            public int TESTSTEPID {
                get {
                    try {
                        return ((int)(this[this.tableTESTSTEPRUN.TESTSTEPIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTSTEPRUN.TESTSTEPIDColumn] = value;
                }
            }
            
            public int RESULT {
                get {
                    try {
                        return ((int)(this[this.tableTESTSTEPRUN.RESULTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTSTEPRUN.RESULTColumn] = value;
                }
            }
            
            public string SUMMARY {
                get {
                    try {
                        return ((string)(this[this.tableTESTSTEPRUN.SUMMARYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTSTEPRUN.SUMMARYColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTSTEPRUNRowChangeEvent : global::System.EventArgs {
            private TESTSTEPRUNRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public TESTSTEPRUNRowChangeEvent(TESTSTEPRUNRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public TESTSTEPRUNRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class TESTTYPEDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnTESTTYPEID;
            private global::System.Data.DataColumn columnTESTTYPENAME;
            private global::System.Data.DataColumn columnTESTTYPEDESC;
            private global::System.Data.DataColumn columnACTIVE;
            
            internal TESTTYPEDataTable() : 
                    base("TESTTYPE") {
                this.InitClass();
            }
            
            internal global::System.Data.DataColumn TESTTYPEIDColumn {
                get {
                    return this.columnTESTTYPEID;
                }
            }
            
            internal global::System.Data.DataColumn TESTTYPENAMEColumn {
                get {
                    return this.columnTESTTYPENAME;
                }
            }
            
            internal global::System.Data.DataColumn TESTTYPEDESCColumn {
                get {
                    return this.columnTESTTYPEDESC;
                }
            }
            
            internal global::System.Data.DataColumn ACTIVEColumn {
                get {
                    return this.columnACTIVE;
                }
            }
            
            public TESTTYPERow this[int index] {
                get {
                    return ((TESTTYPERow)(this.Rows[index]));
                }
            }
            
            public TESTTYPERow AddTESTTYPERow(int TESTTYPEID, string TESTTYPENAME, string TESTTYPEDESC, int ACTIVE) {
                TESTTYPERow rowTESTTYPERow = ((TESTTYPERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        TESTTYPEID,
                        TESTTYPENAME,
                        TESTTYPEDESC,
                        ACTIVE};
                rowTESTTYPERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTESTTYPERow);
                return rowTESTTYPERow;
            }
            
            public TESTTYPERow FindByTESTTYPEID(int TESTTYPEID) {
                return ((TESTTYPERow)(this.Rows.Find(new object[] {
                            TESTTYPEID})));
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new TESTTYPEDataTable();
            }
            
            internal void InitVars() {
                this.columnTESTTYPEID = base.Columns["TESTTYPEID"];
                this.columnTESTTYPENAME = base.Columns["TESTTYPENAME"];
                this.columnTESTTYPEDESC = base.Columns["TESTTYPEDESC"];
                this.columnACTIVE = base.Columns["ACTIVE"];
            }
            
            private void InitClass() {
                this.columnTESTTYPEID = new global::System.Data.DataColumn("TESTTYPEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTTYPEID);
                this.columnTESTTYPENAME = new global::System.Data.DataColumn("TESTTYPENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTTYPENAME);
                this.columnTESTTYPEDESC = new global::System.Data.DataColumn("TESTTYPEDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTTYPEDESC);
                this.columnACTIVE = new global::System.Data.DataColumn("ACTIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTIVE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("QMKey28", new global::System.Data.DataColumn[] {
                                this.columnTESTTYPEID}, true));
                this.columnTESTTYPEID.AllowDBNull = false;
                this.columnTESTTYPEID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TESTTYPERow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(TESTTYPERow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTTYPERow : global::System.Data.DataRow {
            
            private TESTTYPEDataTable tableTESTTYPE;
            
            internal TESTTYPERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTESTTYPE = ((TESTTYPEDataTable)(this.Table));
            }
            
            public int TESTTYPEID {
                get {
                    return ((int)(this[this.tableTESTTYPE.TESTTYPEIDColumn]));
                }
                set {
                    this[this.tableTESTTYPE.TESTTYPEIDColumn] = value;
                }
            }
            
            public string TESTTYPENAME {
                get {
                    try {
                        return ((string)(this[this.tableTESTTYPE.TESTTYPENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTTYPE.TESTTYPENAMEColumn] = value;
                }
            }
            
            public string TESTTYPEDESC {
                get {
                    try {
                        return ((string)(this[this.tableTESTTYPE.TESTTYPEDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTTYPE.TESTTYPEDESCColumn] = value;
                }
            }
            
            public int ACTIVE {
                get {
                    try {
                        return ((int)(this[this.tableTESTTYPE.ACTIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTESTTYPE.ACTIVEColumn] = value;
                }
            }
            
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTTYPERowChangeEvent : global::System.EventArgs {
            private TESTTYPERow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public TESTTYPERowChangeEvent(TESTTYPERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public TESTTYPERow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PROJECTGROUPUSERRow : global::System.Data.DataRow {
            
            internal PROJECTGROUPUSERRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PROJECTGROUPUSERRowChangeEvent : global::System.EventArgs {
            private PROJECTGROUPUSERRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public PROJECTGROUPUSERRowChangeEvent(PROJECTGROUPUSERRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public PROJECTGROUPUSERRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class SEQUENCE1Row : global::System.Data.DataRow {
            
            internal SEQUENCE1Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class SEQUENCE1RowChangeEvent : global::System.EventArgs {
            private SEQUENCE1Row eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public SEQUENCE1RowChangeEvent(SEQUENCE1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public SEQUENCE1Row Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class SYSTEMOBJECTRow : global::System.Data.DataRow {
            
            internal SYSTEMOBJECTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class SYSTEMOBJECTRowChangeEvent : global::System.EventArgs {
            private SYSTEMOBJECTRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public SYSTEMOBJECTRowChangeEvent(SYSTEMOBJECTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public SYSTEMOBJECTRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTRUNRESULTFILERow : global::System.Data.DataRow {
            
            internal TESTRUNRESULTFILERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class TESTRUNRESULTFILERowChangeEvent : global::System.EventArgs {
            private TESTRUNRESULTFILERow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public TESTRUNRESULTFILERowChangeEvent(TESTRUNRESULTFILERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public TESTRUNRESULTFILERow Row {
                get {
                    return this.eventRow;
                }
            }
        }
    }
}

#pragma warning restore 1591
