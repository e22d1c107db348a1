/*
 * Maps rows of the BTUSER table to and from User objects. The query methods fill the shared typed
 * dataset ds through the inherited comm object and decrypt each stored password. Each result is
 * wired to the same comm by SetDataCmd, so it can later call Edit or Delete on itself. Add, Edit
 * and Delete write back through comm, encrypting the password first, and Delete only clears the
 * active flag.
 */
using System;
using System.Data;
using Cylalio.Security;
using qm.db;

namespace qm
{
    public class User : DataItem
    {
        //properties
        public static string[] userFields = { "ID", "User Name", "Password", "Email", "Group", "Active" };
        private int userId;
        private int groupId;
        private string userName;
        private string password;
        private string email;
        private int active;
        /// <summary>
        /// Typed dataset shared by every query and write on this object; most methods replace it
        /// with what SelectDataSet returns, and later steps read its BTUSER table.
        /// </summary>
        private QM ds = new QM();
        /// <summary>
        /// The settings below go unchanged into both RijndaelSimple calls; changing any of them
        /// leaves already stored passwords unreadable by PasswordDecrypt and unmatched by
        /// Authenticate, which compares encrypted text.
        /// </summary>
        private string passPhrase = "PASSPHRASE_PLACEHOLDER";
        private string saltValue = "SALT_PLACEHOLDER";
        private string hashAlgorithm = "SHA1";
        private int passwordIterations = 2;
        private string initVector = "IV_PLACEHOLDER16";             // must be 16 bytes
        private int keySize = 256;
        //constructors
        public User()
        {
            userId = 0;
            groupId = 0;
            userName = "";
            password = "";
            email = "";
        }
        /// <summary>
        /// Leaves userId at 0; only Add or a query that copies USERID sets it. The password is held
        /// as plain text and encrypted on each write.
        /// </summary>
        public User(int gId, string uName, string pass, string eMail)
        {
            userId = 0;
            this.groupId = gId;
            this.userName = uName;
            this.password = pass;
            this.email = eMail;
        }
        /// <summary>
        /// Expects a row with the given id: with no match, indexing row 0 of BTUSER throws. Unlike
        /// Get(long), this query also reads ACTIVE and copies it to the result.
        /// </summary>
        public User GetFromKey(int id)
        {
            User tmpUser = null;

            ds=comm.SelectDataSet(ds, false, new string[] { "UserId", "GroupId", "UName", "Pass", "Email", "Active" }, new string[] { "BtUser" }, new[] { " USERID =   " }, new string[] { Convert.ToString(id) }, new string[] { }, "BTUSER", true, true);
            tmpUser = new User(ds.BTUSER[0].GROUPID, ds.BTUSER[0].UNAME, PasswordDecrypt(ds.BTUSER[0].PASS), ds.BTUSER[0].EMAIL);
            tmpUser.userId = ds.BTUSER[0].USERID;
            tmpUser.Active = ds.BTUSER[0].ACTIVE;
            tmpUser.SetDataCmd(comm);
            return tmpUser;
        }

        /// <summary>
        /// Returns every user, active or not, since the only condition excludes USERID -1; an empty
        /// table gives an empty array, not null.
        /// </summary>
        public User[] GetAll()
        {
            User[] tmpUsers = null;
            ds = comm.SelectDataSet(ds, false, new string[] { "UserId", "GroupId", "UName", "Pass", "Email" }, new string[] { "BtUser" }, new string[] { " USERID <> " }, new string[] { "-1" }, new string[] { }, "BTUSER", true, true);
            tmpUsers = new User[ds.BTUSER.Rows.Count];
            for (int i = 0; i < tmpUsers.Length; i++)
            {
                tmpUsers[i] = new User(ds.BTUSER[i].GROUPID, ds.BTUSER[i].UNAME, PasswordDecrypt(ds.BTUSER[i].PASS), ds.BTUSER[i].EMAIL);
                tmpUsers[i].userId = ds.BTUSER[i].USERID;
                tmpUsers[i].SetDataCmd(comm);
            }
            return tmpUsers;
        }

        /// <summary>
        /// Adds Active = 1 to the GetAll condition, so users deactivated by Delete are left out.
        /// </summary>
        public User[] Get()
        {
            User[] tmpUsers = null;
            ds = comm.SelectDataSet(ds, false, new string[] { "UserId", "GroupId", "UName", "Pass", "Email" }, new string[] { "BtUser" }, new string[] { "Active =   ", " AND USERID <> " }, new string[] { "1", "-1" }, new string[] { }, "BTUSER", true, true);
            tmpUsers = new User[ds.BTUSER.Rows.Count];
            for (int i = 0; i < tmpUsers.Length; i++)
            {
                tmpUsers[i] = new User(ds.BTUSER[i].GROUPID, ds.BTUSER[i].UNAME, PasswordDecrypt(ds.BTUSER[i].PASS), ds.BTUSER[i].EMAIL);
                tmpUsers[i].userId = ds.BTUSER[i].USERID;
                tmpUsers[i].SetDataCmd(comm);
            }
            return tmpUsers;
        }

        public User Get(long id)
        {
            User tmpUser = null;
            ds = comm.SelectDataSet(ds, false, new string[] { "UserId", "GroupId", "UName", "Pass", "Email" }, new string[] { "BtUser" }, new string[] { " USERID =   " }, new string[] { id + "" }, new string[] { }, "BTUSER", true, true);
            tmpUser = new User(ds.BTUSER[0].GROUPID, ds.BTUSER[0].UNAME, PasswordDecrypt(ds.BTUSER[0].PASS), ds.BTUSER[0].EMAIL);
            tmpUser.userId = ds.BTUSER[0].USERID;
            tmpUser.SetDataCmd(comm);
            return tmpUser;
        }

        /// <summary>
        /// Returns the users of one group whatever their active flag; Active stays 0 on each result
        /// because the column isn't read.
        /// </summary>
        public User[] Get(int groupId)
        {
            User[] tmpUsers = null;
            ds = comm.SelectDataSet(ds, false, new string[] { "UserId", "GroupId", "UName", "Pass", "Email" }, new string[] { "BTUSER" }, new string[] { " GROUPID =   " }, new string[] { groupId + "" }, new string[] { }, "BTUSER", true, true);
            tmpUsers = new User[ds.BTUSER.Rows.Count];
            for (int i = 0; i < ds.BTUSER.Rows.Count; i++)
            {
                tmpUsers[i] = new User(ds.BTUSER[i].GROUPID, ds.BTUSER[i].UNAME, PasswordDecrypt(ds.BTUSER[i].PASS), ds.BTUSER[i].EMAIL);
                tmpUsers[i].userId = ds.BTUSER[i].USERID;
                tmpUsers[i].SetDataCmd(comm);
            }
            return tmpUsers;
        }

        /// <summary>
        /// Uses the userName and password already set on this object. Returns a user only when
        /// exactly one active row matches the name and encrypted password; zero or several matches
        /// give null. The call's return value isn't assigned, so the row check reads ds as the call
        /// left it.
        /// </summary>
        public User Authenticate()
        {
            User tmpUser = null;
            comm.SelectDataSet(ds, false, new string[] { "UserId", "GroupId", "UName", "Pass", "Email" }, new string[] { "BtUser  " }, new string[] { " UNAME =   ", " AND PASS =  ", " AND ACTIVE =  " }, new string[] { userName, PasswordEncrypt(password), "1" }, new string[] { }, "BTUSER", true, true);
            if (ds.BTUSER.Rows.Count == 1)
            {
                tmpUser = new User(ds.BTUSER[0].GROUPID, ds.BTUSER[0].UNAME, PasswordDecrypt(ds.BTUSER[0].PASS), ds.BTUSER[0].EMAIL);
                tmpUser.userId = ds.BTUSER[0].USERID;
                tmpUser.SetDataCmd(comm);
                return tmpUser;
            }
            else
                return null;
        }

        /// <summary>
        /// Refuses a duplicate only among active users of the same group, returning -1 when one
        /// already has this name; a name freed by Delete can therefore be added again. Otherwise it
        /// inserts with USERID 0 and returns the id that comm.Insert reports, storing it in userId
        /// too.
        /// </summary>
        public int Add()
        {
            if (comm.SelectDataSet(ds, false, new string[] { "*" }, new string[] { "BTUSER" }, new string[] { "GROUPID = ", " AND UNAME = ", " AND ACTIVE   = " }, new string[] { groupId + "", userName, "1" }, new string[] { }, "BTUSER", true, true).BTUSER.Rows.Count == 0)
            {
                ds.BTUSER.AddBTUSERRow(0, groupId, userName, PasswordEncrypt(password), email, 1);
                userId = (int)comm.Insert(ds, "BTUSER", new string[] { "USERID", "GROUPID", "UNAME", "PASS", "EMAIL", "ACTIVE" }, new string[] { "0", groupId + "", userName ?? "", PasswordEncrypt(password), email ?? "", "1" }, null);
                return userId;
            }
            return -1;
        }
        /// <summary>
        /// Overwrites all five editable columns of this userId's row, re-encrypting the given
        /// password; returns true only when the update reports exactly one row. This object's own
        /// fields keep their old values.
        /// </summary>
        public bool Edit(string uName, string password, int gId, string eMail, int active)
        {
            comm.SelectDataSet(ds, true, new string[] { "*" }, new string[] { "BTUSER" }, new string[] { " USERID = " }, new string[] { userId.ToString() }, new string[] { }, "BTUSER", true, true);
            DataRow dr = ds.BTUSER.FindByUSERID(userId);
            dr.BeginEdit();
            dr["GROUPID"] = gId;
            dr["UNAME"] = uName;
            dr["PASS"] = PasswordEncrypt(password);
            dr["EMAIL"] = eMail;
            dr["ACTIVE"] = active;
            dr.EndEdit();
            if (comm.Update(ds, "BTUSER", new[] { "GROUPID", "UNAME", "PASS", "EMAIL", "ACTIVE" }, new string[] { "", "", "", "", "" }, new string[] { "USERID = " }, new string[] { userId.ToString() }, true, true) == 1)
                return true;
            return false;
        }
        /// <summary>
        /// Sets ACTIVE to 0 for this userId instead of removing the row. Only active rows are
        /// loaded, so the user must still be active for FindByUSERID to find its row.
        /// </summary>
        public bool Delete()
        {
            ds = comm.SelectDataSet(ds, true, new string[] { "*" }, new string[] { "BTUSER" }, new string[] { " Active   = " }, new string[] { "1" }, new string[] { }, "BTUSER", true, true);
            ds.BTUSER.FindByUSERID(userId)["Active"] = 0;
            if (comm.Update(ds, "BTUSER", new[] { "ACTIVE" }, new string[] { "0" }, new string[] { " USERID = " }, new string[] { userId + "" }, true, true) == 1)
                return true;
            return false;
        }
        private string PasswordEncrypt(string plainText)
        {
            string cT = RijndaelSimple.Encrypt(plainText, passPhrase, saltValue, hashAlgorithm, passwordIterations, initVector, keySize);
            return cT;
        }
        private string PasswordDecrypt(string cipherText)
        {
            string pT = RijndaelSimple.Decrypt(cipherText, passPhrase, saltValue, hashAlgorithm, passwordIterations, initVector, keySize);
            return pT;
        }
        public override string ToString()
        {
            return userName;
        }
        //setters and getters
        public int UserId { set { userId = value; } get { return userId; } }

        public string UserName { set { userName = value; } get { return userName; } }

        public int GroupId { set { groupId = value; } get { return groupId; } }

        public string Password { set { password = value; } get { return password; } }

        public string Email { set { email = value; } get { return email; } }

        public int Active { set { active = value; } get { return active; } }
    }
}
