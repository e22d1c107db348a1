/*
 * Reads and writes the SMTP configuration held in the SMTPSETTING table through the inherited comm
 * object. Get loads the table into the instance's ds and returns a new SmtpSetting built from the
 * first row, or null when the table is empty. Update reloads the table, copies this object's four
 * fields into the first row and writes only the changed rows.
 */
using qm.db;
using qm;

namespace qm
{
    public class SmtpSetting : DataItem
    {
        private int id;
        private string smtpServer;
        private string smtpUser;
        private string smtpPassword;
        private string fromAddress;

        private QM ds = new QM();

        public SmtpSetting()
        {
        }

        public SmtpSetting(string server, string user, string password, string from)
        {
            this.smtpServer = server;
            this.smtpUser = user;
            this.smtpPassword = password;
            this.fromAddress = from;
        }

        public SmtpSetting Get()
        {
            SmtpSetting smtp = null;
            
            // No filter is passed, so every row is read, and only the first row is used below.
            comm.SelectDataSet(ds, false, new string[] { "ID", "SMTPSERVER", "SMTPUSER", "SMTPPASSWORD", "FROMADDRESS" }, new string[] { "SMTPSETTING" }, new string[] { }, new string[] { }, new string[] { }, "SMTPSETTING", true, true);
                                   
            if (ds.SMTPSETTING.Rows.Count > 0)
            {
                smtp = new SmtpSetting(ds.SMTPSETTING[0].SMTPSERVER, ds.SMTPSETTING[0].SMTPUSER, ds.SMTPSETTING[0].SMTPPASSWORD, ds.SMTPSETTING[0].FROMADDRESS);
                // id has no constructor parameter, so it is set here from the row.
                smtp.id = ds.SMTPSETTING[0].ID;
            }

            return smtp;

        }

        public int Update()
        {
            int rows;

            comm.SelectDataSet(ds, false, new string[] { "*" }, new string[] { "SMTPSETTING" }, new string[] { }, new string[] { }, new string[] { }, "SMTPSETTING", true, true);
           
            // Row 0 must exist; with an empty table this index throws IndexOutOfRangeException.
            ds.SMTPSETTING.Rows[0].BeginEdit();
            ds.SMTPSETTING[0].SMTPSERVER = smtpServer;
            ds.SMTPSETTING[0].SMTPUSER = smtpUser;
            ds.SMTPSETTING[0].SMTPPASSWORD = smtpPassword;
            ds.SMTPSETTING[0].FROMADDRESS = fromAddress;
            ds.SMTPSETTING[0].EndEdit();

            // GetChanges passes only the edited rows to comm.Update.
            rows = comm.Update((QM)ds.GetChanges(), "SMTPSETTING", new string[] { "SMTPSERVER", "SMTPUSER", "SMTPPASSWORD", "FROMADDRESS" }, new string[] { "", "", "", "" }, new string[] {}, new string[] {}, true, true);

            // Zero changed rows is reported as -1, so callers test for a positive count.
            if (rows > 0)
                return rows;
            else return -1;
        }
        public string SmtpServer
        {
            get
            {
                return smtpServer;
            }
            set
            {
                smtpServer = value;
            }
        }

        public string SmtpUser
        {
            get
            {
                return smtpUser;
            }
            set
            {
                smtpUser = value;
            }
        }

        public string SmtpPassword
        {
            get
            {
                return smtpPassword;
            }
            set
            {
                smtpPassword = value;
            }
        }

        public string FromAddress
        {
            get
            {
                return fromAddress;
            }
            set
            {
                fromAddress = value;
            }
        }
    }
}
