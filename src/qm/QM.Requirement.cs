using System;
using System.Collections;
using System.Data;

namespace qm {
public partial class QM : DataSet
{
    public partial class REQUIREMENTDataTable : DataTable, IEnumerable
    {
        /// <summary>
        /// These fields are set by InitClass when the table is built and rebound by name in
        /// InitVars after Clone. The row class reads them through the internal Column properties.
        /// </summary>
        private DataColumn columnREQUIREMENTID;
        private DataColumn columnREQUIREMENTTYPEID;
        private DataColumn columnOWNERID;
        private DataColumn columnCUSTOMIZEDNAME;
        private DataColumn columnSTATUSID;
        private DataColumn columnPRIORITYID;
        private DataColumn columnREQUIREMENTDESC;
        private DataColumn columnPARENTID;
        private DataColumn columnPROJECTID;
        private DataColumn columnCREATIONDATE;
        private DataColumn columnACTIVE;
        /// <summary>
        /// These hold the subscribers of the four typed row events. Each stays null until a handler
        /// is added, and the On overrides test for null before raising it.
        /// </summary>
        private REQUIREMENTRowChangeEventHandler a;
        private REQUIREMENTRowChangeEventHandler b;
        private REQUIREMENTRowChangeEventHandler c;
        private REQUIREMENTRowChangeEventHandler d;

        internal REQUIREMENTDataTable() : base("REQUIREMENT")
        {
            InitClass();
        }

        internal DataColumn REQUIREMENTIDColumn
        {
            get { return columnREQUIREMENTID; }
        }
    }

    /// <summary>
    /// DebuggerStepThrough makes the debugger step over this row's accessors. Every getter except
    /// REQUIREMENTTYPEID turns a DBNull cell into StrongTypingException.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    public class REQUIREMENTTYPERow : DataRow
    {
        private REQUIREMENTTYPEDataTable tableREQUIREMENTTYPE;

        internal REQUIREMENTTYPERow(DataRowBuilder rb) : base(rb)
        {
            tableREQUIREMENTTYPE = (REQUIREMENTTYPEDataTable)Table;
        }

        public int REQUIREMENTTYPEID
        {
            get { return (int)this[tableREQUIREMENTTYPE.REQUIREMENTTYPEIDColumn]; }
            set { this[tableREQUIREMENTTYPE.REQUIREMENTTYPEIDColumn] = value; }
        }

        public string REQUIREMENTTYPENAME
        {
            get
            {
                // The name column allows DBNull, so the failed cast is rethrown with a clearer
                // message. The original exception is kept as the inner one.
                try
                {
                    return (string)this[tableREQUIREMENTTYPE.REQUIREMENTTYPENAMEColumn];
                }
                catch (InvalidCastException ex)
                {
                    throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                }
            }
            set { this[tableREQUIREMENTTYPE.REQUIREMENTTYPENAMEColumn] = value; }
        }

        public string REQUIREMENTTYPEDESC
        {
            get
            {
                try
                {
                    return (string)this[tableREQUIREMENTTYPE.REQUIREMENTTYPEDESCColumn];
                }
                catch (InvalidCastException ex)
                {
                    throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                }
            }
            set { this[tableREQUIREMENTTYPE.REQUIREMENTTYPEDESCColumn] = value; }
        }

        public int ACTIVE
        {
            get
            {
                try
                {
                    return (int)this[tableREQUIREMENTTYPE.ACTIVEColumn];
                }
                catch (InvalidCastException ex)
                {
                    throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                }
            }
            set { this[tableREQUIREMENTTYPE.ACTIVEColumn] = value; }
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public class REQUIREMENTTYPERowChangeEvent : EventArgs
    {
        private REQUIREMENTTYPERow eventRow;
        private DataRowAction eventAction;

        public REQUIREMENTTYPERowChangeEvent(REQUIREMENTTYPERow row, DataRowAction action)
        {
            eventRow = row;
            eventAction = action;
        }

        public REQUIREMENTTYPERow Row
        {
            get { return eventRow; }
        }

        public DataRowAction Action
        {
            get { return eventAction; }
        }
    }
}
}
