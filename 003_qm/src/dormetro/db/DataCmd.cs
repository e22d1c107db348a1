/*
 * Wraps one SQLite connection and an optional open transaction, and builds SELECT, INSERT, UPDATE
 * and DELETE statements by joining caller-supplied column, table and condition strings. Reads
 * either fill a DataTable or data set through a SQLiteDataAdapter, or copy a data reader's rows
 * into ArrayList results. Writes go through an adapter's Update, so the data sent comes from the
 * rows of the passed data set, bound by each parameter's SourceColumn. Open must run before any
 * other call, and most commands attach the trans field set by BeginTransaction until Commit or
 * Rollback clears it. Insert takes its new key from CreateSequence, which reads, increments and
 * writes back a counter in the Sequence table while holding a per-instance mutex.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Threading;
using dormetro.qbs;

namespace dormetro.db
{
    /// <summary>
    /// State is the connection, the current transaction and a mutex. Only CreateSequence takes the
    /// mutex, so other calls on one instance are not serialized against each other.
    /// </summary>
    public class DataCmd
    {
        /// <summary>
        /// Set by Open and nulled by Close. The query methods use it without a null check, so Open
        /// has to come first.
        /// </summary>
        private SQLiteConnection con;

        /// <summary>
        /// Current transaction, or null. BeginTransaction sets it, and so does the SQLServer branch
        /// of the select methods. Commit and Rollback clear it. While it is non-null, commands are
        /// attached to it before they run.
        /// </summary>
        private SQLiteTransaction trans;

        /// <summary>
        /// Named with a fresh GUID for each instance, so two DataCmd objects get different mutexes.
        /// It only serializes CreateSequence among threads sharing this object. A Mutex is owned by
        /// the thread that waited on it, so that thread has to release it.
        /// </summary>
        private Mutex m_mutex;

        public DataCmd()
        {
            // initiallyOwned is false, so no thread holds it until WaitOne.
            m_mutex = new Mutex(false, Guid.NewGuid().ToString());
        }

        #region " Connection Related "

        /// <summary>
        /// Only dSource is read. The connection string is just "Data Source=" plus that value, and
        /// provider, iCatalog, user and pwd are not used.
        /// </summary>
        public void Open(string provider, string dSource, string iCatalog, string user, string pwd)
        {
            con = new SQLiteConnection("Data Source=" + dSource);
            con.Open();
        }

        /// <summary>
        /// Requires an open con. Afterwards the field is null, so Open must run again before any
        /// other query.
        /// </summary>
        public void Close()
        {
            con.Close();
            con = null;
        }

        #endregion

        #region " Get Command "

        /// <summary>
        /// Returns a SQLiteCommand bound to conn, or null when conn is not a SQLiteConnection,
        /// which includes a null conn before Open. An empty query gives a command with no text and
        /// no connection.
        /// </summary>
        private IDbCommand GetCommand(string query, IDbConnection conn)
        {
            IDbCommand cmd = null;
            if (conn is SQLiteConnection)
            {
                if (query.Length > 0)
                {
                    cmd = new SQLiteCommand(query, (SQLiteConnection)conn);
                }
                else
                {
                    cmd = new SQLiteCommand();
                }
            }
            return cmd;
        }

        #endregion

        #region " Select "

        /// <summary>
        /// Runs the query text as given and returns a new DataTable whose columns Fill creates from
        /// the result set. If a transaction is active, the select joins it.
        /// </summary>
        public DataTable SelectRawDataTable(string query)
        {
            IDbCommand dc = GetCommand(query, this.con);
            SQLiteDataAdapter da = new SQLiteDataAdapter((SQLiteCommand)dc);
            if (trans != null)
            {
                // GetDatabaseType returns a fixed 6, so this branch runs only when
                // DatabaseType.SQLServer has that value. It then appends " for update" and
                // replaces trans with a newly begun transaction.
                if (this.GetDatabaseType() == (int)DatabaseType.SQLServer)
                {
                    da.SelectCommand.CommandText += " for update";
                    trans = con.BeginTransaction();
                }
                da.SelectCommand.Transaction = trans;
            }

            DataTable dsTable = new DataTable();
            // Fill uses the already open con and leaves it open.
            da.Fill(dsTable);
            return dsTable;
        }

        /// <summary>
        /// Builds a SELECT from the arrays, fills the table named Table inside ds and returns that
        /// same ds. forUpdate, transactionOpen and transactionClose are not read.
        /// </summary>
        public QM SelectDataSet(QM ds, bool forUpdate, string[] columns, string[] tables, string[] conditionFields, string[] conditionValues, string[] relationships, string Table, bool transactionOpen, bool transactionClose)
        {
            QM w_ds = ds;

            SQLiteDataAdapter da = null;
            DataTable dt = new DataTable();

            // Trace: columns {"a","b"} and tables {"T1","T2"} give "SELECT a,b," and then, without
            // the last comma, "SELECT a,b FROM T1 , T2 , ". Dropping two more characters leaves
            // "SELECT a,b FROM T1 , T2 ".
            string query = "SELECT ";
            for (int i = 0; i < columns.Length; i++)
            {
                query += columns[i] + ",";
            }
            // Removing one character drops the trailing comma of the column list.
            query = query.Substring(0, query.Length - 1) + " FROM ";
            for (int i = 0; i < tables.Length; i++)
            {
                query += tables[i] + " , ";
            }
            // Only the comma and the space after it are removed, so one space stays after the last
            // table name.
            query = query.Substring(0, query.Length - 2);

            // WHERE is added if either list has entries. No separator goes between the pieces, so
            // each condition field must carry its own operator and any " AND " or " OR ". For
            // example, {"id =", " AND name ="} gives "WHERE id = ? AND name = ?".
            if (relationships.Length > 0 || conditionFields.Length > 0)
            {
                query += " WHERE ";
            }
            for (int i = 0; i < conditionFields.Length; i++)
            {
                query += conditionFields[i] + " ?";
            }

            // Relationship strings are appended verbatim after the conditions, so any connector
            // has to be inside them.
            for (int i = 0; i < relationships.Length; i++)
            {
                query += relationships[i];
            }

            IDbCommand dc = GetCommand(query, this.con);

            // Adds one String parameter per value, in the same order as the ? placeholders.
            // GetParameterName strips the name, so " AND name =" becomes "@name". Parameters are
            // made only for conditionValues, so conditionFields needs at least that many entries.
            for (int i = 0; i < conditionValues.Length; i++)
            {
                ((SQLiteCommand)dc).Parameters.Add(("@" + DataCmd.GetParameterName(conditionFields[i])), DbType.String);
                
                ((SQLiteCommand)dc).Parameters["@" + DataCmd.GetParameterName(conditionFields[i])].SourceColumn = DataCmd.GetParameterName(conditionFields[i]);
                ((SQLiteCommand)dc).Parameters["@" + DataCmd.GetParameterName(conditionFields[i])].Value = conditionValues[i];
            }

            // The adapter wraps the finished command. Only its select side is used here.
            da = new SQLiteDataAdapter((SQLiteCommand)dc);
            if (trans != null)
            {
                if (this.GetDatabaseType() == (int)DatabaseType.SQLServer)
                {
                    da.SelectCommand.CommandText += " for update";
                    trans = con.BeginTransaction();
                }
                da.SelectCommand.Transaction = trans;
            }

            // Loads the rows into the table named Table within w_ds, which is the same object the
            // caller passed.
            da.Fill(w_ds, Table);
            return w_ds;
        }

        #endregion

        #region " Insert "

        /// <summary>
        /// Adds a new record to a data set (in-memory only) and the DB table underlying the data  source
        /// </summary>
        /// <param name="ds">The dataSet to which new record will be added.</param>
        /// <param name="tableName">The table name in the dataSet to which new record will be added.</param>
        /// <param name="fields">The table fields to which values are to be added.</param>
        /// <param name="values">The values for the fields in the table.</param>
        /// <returns> The sequence id of the new record on a successful insert. Else, a value of -1.</returns>
        public long Insert(System.Data.DataSet ds, string tableName, string[] fields, string[] values, DbType[] types = null)
        {
            // Builds "INSERT INTO t (a,b) VALUES (? ,? )" and pushes the data set's added rows
            // through the adapter. The values argument is never read: the inserted data comes from
            // each row's columns via SourceColumn. Returns the new sequence id when the adapter
            // reports at least one row, else -1.
            SQLiteParameter Parameter = null;
            SQLiteDataAdapter da = null;
            // The adapter's select text is empty. Only InsertCommand is set and used by Update
            // below.
            da = new SQLiteDataAdapter("", this.con);
            string insert = "INSERT INTO " + tableName + " ";
            if (fields.Length > 0)
            {
                insert += "(";

                for (int i = 0; i < fields.Length; i++)
                {
                    insert += fields[i] + ",";
                }
                insert = insert.Substring(0, insert.Length - 1) + ")";

            }
            insert += " VALUES (";
            for (int i = 0; i < fields.Length; i++)
            {
                insert += "? ,";
            }
            // Trace for fields {"a","b"}: " VALUES (? ,? ," loses its last comma and gains ")",
            // giving " VALUES (? ,? )".
            insert = insert.Substring(0, insert.Length - 1) + ")";

            da.InsertCommand = new SQLiteCommand(insert, this.con);

            // CreateSequence runs before the insert on the same connection. If trans is active,
            // the counter read and write join it, so a rollback also undoes the counter step.
            var seq = CreateSequence(tableName);

            // If types is given, it needs an entry for each field; without it, every parameter is
            // a String. SourceColumn makes the adapter take each parameter's value from the row's
            // column of that name.
            for (int i = 0; i < fields.Length; i++)
            {
                if (types == null)
                {
                    Parameter = da.InsertCommand.Parameters.Add(("@" + fields[i]), DbType.String);
                }
                else
                {
                    Parameter = da.InsertCommand.Parameters.Add(("@" + fields[i]), types[i]);
                }
                Parameter.SourceColumn = fields[i];
            }

            // Without an active transaction, the insert runs outside any transaction.
            if (trans != null)
            {
                da.InsertCommand.Transaction = trans;
            }

            // The new id goes into column 0 of row 0 of ds.Tables[tableName]. That table must
            // exist, hold at least one row and have the key as its first column. Other rows are
            // not given an id here.
            ds.Tables[tableName].Rows[0][0] = seq;
            // Update sends each Added row of that table through InsertCommand and returns the
            // number of rows it reports as affected.
            int cnt = da.Update(ds, tableName);

            if (cnt > 0)
            {
                return seq;
            }
            return -1;
        }

        /// <summary>
        /// Builds the same statement as Insert, but uses no sequence and makes every parameter a
        /// String. Returns 1 rather than a count or id when anything was written. values is not
        /// read.
        /// </summary>
        public long InsertRaw(System.Data.DataSet ds, string tableName, string[] fields, string[] values)
        {
            SQLiteParameter Parameter = null;
            SQLiteDataAdapter da = null;
            da = new SQLiteDataAdapter("", this.con);
            string insert = "INSERT INTO " + tableName + " ";
            if (fields.Length > 0)
            {
                insert += "(";

                for (int i = 0; i < fields.Length; i++)
                {
                    insert += fields[i] + ",";
                }
                insert = insert.Substring(0, insert.Length - 1) + ")";

            }
            insert += " VALUES (";
            for (int i = 0; i < fields.Length; i++)
            {
                insert += "? ,";
            }
            insert = insert.Substring(0, insert.Length - 1) + ")";

            da.InsertCommand = new SQLiteCommand(insert, this.con);

            for (int i = 0; i < fields.Length; i++)
            {
                Parameter = da.InsertCommand.Parameters.Add(("@" + fields[i]), DbType.String);
                Parameter.SourceColumn = fields[i];
            }

            if (trans != null)
            {
                da.InsertCommand.Transaction = trans;
            }

            // Only the rows already present in ds decide what is inserted and with which values.
            int cnt = da.Update(ds, tableName);

            if (cnt > 0)
            {
                return 1;
            }
            return -1;
        }

        #endregion

        #region " Delete "

        /// <summary>
        /// Builds "DELETE FROM t WHERE ..." and runs it through the adapter for the Deleted rows of
        /// ds's tableName table. Returns the adapter's affected-row count. openTrans and closeTrans
        /// are not read.
        /// </summary>
        public int Delete(QM ds, string tableName, string[] conditionFields, string[] conditionValues, bool openTrans, bool closeTrans)
        {
            SQLiteDataAdapter da = null;
            int rowAffected = 0;

            // The SELECT * text is only the adapter's select command. Update below uses
            // DeleteCommand.
            da = new SQLiteDataAdapter("SELECT * FROM " + tableName, con);
            string delete = "DELETE FROM " + tableName + " ";
            for (int i = 0; i < conditionFields.Length; i++)
            {
                if (i == 0)
                {
                    delete += "WHERE ";
                }
                // Field and "?" are joined with no space, and conditions with no separator. Each
                // field therefore carries its operator and connector: {"id="} gives "DELETE FROM t
                // WHERE id=?".
                delete += conditionFields[i] + "?";
            }
            da.DeleteCommand = new SQLiteCommand(delete, this.con);
            // Each parameter gets a Value from conditionValues and a SourceColumn named by
            // GetParameterName, so conditionValues needs one entry per field.
            for (int i = 0; i < conditionFields.Length; i++)
            {
                da.DeleteCommand.Parameters.Add(("@" + DataCmd.GetParameterName(conditionFields[i])), DbType.String);
                da.DeleteCommand.Parameters["@" + DataCmd.GetParameterName(conditionFields[i])].SourceColumn = DataCmd.GetParameterName(conditionFields[i]);
                da.DeleteCommand.Parameters["@" + DataCmd.GetParameterName(conditionFields[i])].Value = conditionValues[i];
            }
            if (trans != null)
            {
                da.DeleteCommand.Transaction = trans;
            }

            rowAffected = da.Update(ds, tableName);

            return rowAffected;
        }

        #endregion

        #region " Update "

        /// <summary>
        /// Builds "UPDATE t SET a= ? ,b= ? WHERE ..." and runs it through the adapter for the
        /// modified rows of ds's tableName table. The values array only chooses each field's
        /// parameter type. transactionOpen and transactionClose are not read.
        /// </summary>
        public int Update(QM ds, string tableName, string[] fields, string[] values, string[] conditionFields,
            string[] conditionValues, bool transactionOpen, bool transactionClose)
        {
            SQLiteParameter Parameter = null;
            SQLiteDataAdapter da = null;
            int rowAffected = 0;

            // The adapter gets empty select text. Only UpdateCommand is assigned below.
            da = new SQLiteDataAdapter("", this.con);

            string dfields = "";

            string update = "UPDATE " + tableName + " SET ";
            // The SET list is built only when fields and values have the same length. Otherwise
            // the text stays "UPDATE t SET " followed by any WHERE part.
            if (fields.Length == values.Length)
            {
                for (int i = 0; i < fields.Length; i++)
                {
                    update += fields[i] + "= ? ,";
                }
                // Trace: {"a","b"} gives "SET a= ? ,b= ? ,", and removing the last character drops
                // the trailing comma.
                update = update.Substring(0, update.Length - 1);
            }

            // Same joining rule as Delete, with a space before each "?". For example, {"id ="}
            // gives " WHERE id = ?".
            for (int i = 0; i < conditionFields.Length; i++)
            {
                if (i == 0)
                {
                    dfields += " WHERE ";
                }
                dfields += conditionFields[i] + " ?";
            }
            da.UpdateCommand = new SQLiteCommand(update + dfields, con);

            for (int i = 0; i < fields.Length; i++)
            {
                // The literal "binary" in values marks a Binary column. Its one-byte array is only
                // an initial value; with SourceColumn set, the adapter binds the row's own bytes.
                if (values[i].Equals("binary"))
                {
                    Parameter = da.UpdateCommand.Parameters.Add("@" + fields[i], DbType.Binary);
                    Parameter.Value = new Byte[1];
                    Parameter.SourceColumn = fields[i];
                }
                else
                {
                    // Other fields become String parameters of size 256 mapped to their own
                    // column. The empty Value is replaced per row by that column's data.
                    Parameter = da.UpdateCommand.Parameters.Add(("@" + fields[i]), DbType.String, 256, fields[i]);
                    Parameter.Value = "";
                }
            }

            // Condition parameters are size 100, named and mapped by GetParameterName, in the same
            // order as the WHERE placeholders.
            for (int i = 0; i < conditionFields.Length; i++)
            {
                Parameter = da.UpdateCommand.Parameters.Add(("@" + DataCmd.GetParameterName(conditionFields[i])), DbType.String, 100, DataCmd.GetParameterName(conditionFields[i]));
                // A value with "%" after its first character loses its first and last characters:
                // "'abc%'" becomes "abc%". A value that starts with "%", such as "%abc%", has
                // IndexOf 0 and is kept whole.
                Parameter.Value = conditionValues[i].IndexOf("%") > 0 ? conditionValues[i].Substring(1, conditionValues[i].Length - 2) : conditionValues[i];
                Parameter = null;
            }

            if (trans != null)
            {
                da.UpdateCommand.Transaction = trans;
            }

            // Returns the affected-row count the adapter reports for the table's modified rows.
            rowAffected = da.Update(ds, tableName);

            return rowAffected;
        }

        #endregion

        #region " Execute "

        /// <summary>
        /// Runs the query as-is on con within trans (null means none) and returns the provider's
        /// affected-row count.
        /// </summary>
        public int ExecuteNonQuery(string query)
        {
            SQLiteCommand cmd = new SQLiteCommand(query, this.con, trans);
            return cmd.ExecuteNonQuery();
        }

        #endregion

        #region " Common Functions "

        /// <summary>
        /// Cuts the bare column name out of a condition fragment so it can name a parameter. " AND
        /// name LIKE" starts with " AND ", so Exclude removes "AND", then "LIKE", and trims, giving
        /// "name". "id =" gives "id". A fragment with neither "LIKE" nor "=" after its first
        /// character comes back unchanged.
        /// </summary>
        private static string GetParameterName(string field)
        {
            // "LIKE" is matched case-sensitively and only past index 0, so lower-case "like" falls
            // through to the "=" test.
            if (field.IndexOf("LIKE") > 0)
            {
                if (field.StartsWith(" AND "))
                {
                    return DataCmd.Exclude(field, new string[] { "AND", "LIKE" });
                }
                if (field.StartsWith(" OR "))
                {
                    return DataCmd.Exclude(field, new string[] { "OR", "LIKE" });
                }
                return DataCmd.Exclude(field, new string[] { "LIKE" });
            }
            // A leading connector is only recognised as " AND " or " OR " with the spaces on both
            // sides.
            if (field.IndexOf("=") > 0)
            {
                if (field.StartsWith(" AND "))
                {
                    return DataCmd.Exclude(field, new string[] { "AND", "=" });
                }
                if (field.StartsWith(" OR "))
                {
                    return DataCmd.Exclude(field, new string[] { "OR", "=" });
                }
                return DataCmd.Exclude(field, new string[] { "=" });
            }
            return field;
        }

        /// <summary>
        /// Removes the first occurrence of each mark in turn and trims after every step. A mark
        /// found at index 0 is kept because the test is &gt; 0. Example: " OR x =" with {"OR","="}
        /// loses "OR" at 1 and trims to "x =", then loses "=" at 2 and trims to "x".
        /// </summary>
        private static string Exclude(string str, string[] marks)
        {
            StringBuilder sb = new StringBuilder(str);
            for (int i = 0; i < marks.Length; i++)
            {
                
                    if (sb.ToString().IndexOf(marks[i]) > 0)
                    {
                        sb = sb.Remove(sb.ToString().IndexOf(marks[i]), marks[i].Length);
                    }
                    // Trimming happens on every pass, even when the mark was not found.
                    sb = new StringBuilder(sb.ToString().Trim());
                
            }
            return sb.ToString();
        }

        #endregion

        #region " Sequence "

        /// <summary>
        /// Returns the next id for tableName from the Sequence table, or -1 when the write-back
        /// reports no affected row. The first Sequence row's tableName column holds the last id
        /// used; it is read, incremented and written back. Example: a stored 41 gives 42, which is
        /// written and returned.
        /// </summary>
        public long CreateSequence(string tableName)
        {
            // Holds this instance's mutex so two threads sharing the same DataCmd do not read the
            // same counter before one writes it back. It does not cover other instances or
            // processes.
            m_mutex.WaitOne();
            var ds = new QM();
            // Selects every column of the whole Sequence table into a new object under the table
            // name "Sequence". If trans is active, the read joins it.
            ds = this.SelectDataSet(ds, true, new string[] { "*" }, new string[] { "Sequence  " }, new string[] { }, new string[] { }, new string[] { }, "Sequence", true, false);
            // int.Parse throws on an empty or non-numeric value, so the column must exist and hold
            // a number. The increment is int arithmetic even though the method returns long.
            var id = int.Parse(ds.SEQUENCE.Rows[0][tableName].ToString()) + 1;
            ds.SEQUENCE[0][tableName] = id;
            // No condition fields are passed, so the UPDATE has no WHERE. The changed row above is
            // what the adapter sends, with the new value bound through SourceColumn.
            if (this.Update(ds, "Sequence", new string[] { tableName }, new string[] { id + "" }, new string[] { }, new string[] { }, false, true) > 0)
            {
                m_mutex.ReleaseMutex();
                return id;
            }
            // Released on this path too, so a write that affects no row does not leave the mutex
            // held.
            m_mutex.ReleaseMutex();
            return -1;
        }

        #endregion

        #region " Transaction "

        /// <summary>
        /// Starts a transaction on con depending on GetDatabaseType. Because that returns 6, which
        /// branch runs depends on the values of the DatabaseType members. If none matches, no
        /// transaction is started, trans keeps its old value, and true is returned.
        /// </summary>
        public bool BeginTransaction()
        {
            // Read once, then compared against each enum member in turn.
            int iType = this.GetDatabaseType();
            if (iType == (int)DatabaseType.Oracle)
            {
                // This branch asks for RepeatableRead isolation; the other two use the provider's
                // default level.
                trans = con.BeginTransaction(IsolationLevel.RepeatableRead);
                return true;
            }
            else if (iType == (int)DatabaseType.SQLServer)
            {
                trans = con.BeginTransaction();
                return true;
            }
            else if (iType == (int)DatabaseType.Access)
            {
                // A transaction is begun here, yet this branch reports false.
                trans = con.BeginTransaction();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Commits if a transaction is open and clears trans in every case, so later commands run
        /// outside a transaction until BeginTransaction runs again.
        /// </summary>
        public void Commit()
        {
            if (trans != null)
            {
                trans.Commit();
            }
            // Clearing here means a second Commit or a following Rollback has nothing to act on.
            trans = null;
        }

        /// <summary>
        /// Rolls back if a transaction is open. With none, it only resets the field.
        /// </summary>
        public void Rollback()
        {
            if (trans != null)
            {
                trans.Rollback();
            }
            trans = null;
        }

        #endregion

        #region " Connection Helper "

        /// <summary>
        /// Returns the constant 6, which BeginTransaction and the select methods compare against
        /// DatabaseType members.
        /// </summary>
        public int GetDatabaseType()
        {
            return 6;
        }

        #endregion

        /// <summary>
        /// Builds a SELECT whose conditions use named @ parameters and returns one ArrayList per
        /// result row, each holding that row's column values in order. The command joins the
        /// current transaction.
        /// </summary>
        public ArrayList SelectArrayList(string[] columns, string[] tables, string[] conditionFields, string[] conditionValues)
        {
            IDataParameter Parameter = null;
            ArrayList result = new ArrayList();
            ArrayList al = null;

            // Column and table lists are joined exactly as in SelectDataSet, leaving "SELECT a,b
            // FROM T1 , T2 ".
            string select = "SELECT ";
            for (int i = 0; i < columns.Length; i++)
            {
                select += columns[i] + ",";
            }
            select = select.Substring(0, select.Length - 1) + " FROM ";
            for (int i = 0; i < tables.Length; i++)
            {
                select += tables[i] + " , ";
            }
            select = select.Substring(0, select.Length - 2);

            // When values are given, each condition fragment is followed by " @" and a name cut
            // out of it. With no values, the fragments are appended raw with a space and no
            // parameters are bound.
            if (conditionValues.Length > 0)
            {
                for (int i = 0; i < conditionFields.Length; i++)
                {
                    if (i == 0)
                    {
                        select += " WHERE ";
                    }

                    select += conditionFields[i] + " @";
                    // Example: "id = " has " = " at 2, giving "id =  @id". " AND id = " has " and
                    // " at 0 and " = " at 7, so the name is the 2 characters after index 5, "id".
                    // The " and " and " or " tests run on a lower-cased copy, while " = " is
                    // matched as written.
                    if (conditionFields[i].ToLower().IndexOf(" and ") > -1)
                    {
                        if (conditionFields[i].IndexOf(" = ") > -1)
                            select += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5);
                        else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
                            select += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5);
                        else
                            select += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" and ") - 5);
                    }
                    else if (conditionFields[i].ToLower().IndexOf(" or ") > -1)                    
                    {
                        if (conditionFields[i].IndexOf(" = ") > -1)
                            select += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4);
                        else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
                            select += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4);
                        else
                            select += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" or ") - 4);
                    }
                    else if (conditionFields[i].IndexOf(" = ") > -1)
                        select += conditionFields[i].Substring(0, conditionFields[i].IndexOf(" = ")).Trim();
                    else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
                        select += conditionFields[i].Substring(0, conditionFields[i].ToLower().IndexOf(" like ")).Trim();
                    else
                        select += conditionFields[i];
                }
            }
            else
            {
                // Without values, fragments are joined by single spaces: {"a = 1", "AND b = 2"}
                // gives " WHERE a = 1 AND b = 2 " before TrimEnd.
                for (int i = 0; i < conditionFields.Length; i++)
                {
                    if (i == 0)
                    {
                        select += " WHERE ";
                    }
                    select += conditionFields[i] + " ";
                }
            }
            // Drops the trailing space left by the raw branch or by the table list.
            select = select.TrimEnd();

            // GetCommand returns null when con is not open, and later lines would then fail on it.
            IDbCommand cmd = GetCommand(select, this.con);
            // Attaches trans, which may be null. The overload that takes num does not do this.
            cmd.Transaction = (IDbTransaction)this.trans;
            // Repeats the name extraction above for each value, as a String parameter of size 100
            // whose SourceColumn is the name. That name must match the @name written into the SQL.
            // conditionFields needs at least as many entries as conditionValues.
            for (int i = 0; i < conditionValues.Length; i++)
            {
                if (conditionFields[i].ToLower().IndexOf(" and ") > -1)
                {
                    if (conditionFields[i].IndexOf(" = ") > -1)
                    {
                        Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim()), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim());
                        ((SQLiteCommand)cmd).Parameters["@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim()].Value = conditionValues[i];
                    }
                    else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
                    {
                        Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim()), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim());
                        ((SQLiteCommand)cmd).Parameters["@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim()].Value = conditionValues[i];
                    }
                    else
                    {
                        Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim()), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim());
                        ((SQLiteCommand)cmd).Parameters["@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim()].Value = conditionValues[i];
                    }
                }
                else if (conditionFields[i].ToLower().IndexOf(" or ") > -1)
                {
                    if (conditionFields[i].IndexOf(" = ") > -1)
                    {
                        Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim()), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim());
                        ((SQLiteCommand)cmd).Parameters["@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim()].Value = conditionValues[i];
                    }
                    else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
                    {
                        Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim()), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim());
                        ((SQLiteCommand)cmd).Parameters["@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim()].Value = conditionValues[i];
                    }
                    else
                    {
                        Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim()), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim());
                        ((SQLiteCommand)cmd).Parameters["@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim()].Value = conditionValues[i];
                    }
                }
                else if (conditionFields[i].IndexOf(" = ") > -1)
                {
                    Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i].Substring(0, conditionFields[i].IndexOf(" = ")).Trim()), DbType.String, 100, conditionFields[i].Substring(0, conditionFields[i].IndexOf(" = ")).Trim());
                    ((SQLiteCommand)cmd).Parameters["@" + conditionFields[i].Substring(0, conditionFields[i].IndexOf(" = ")).Trim()].Value = conditionValues[i];
                }
                else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
                {
                    Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i].Substring(0, conditionFields[i].ToLower().IndexOf(" like ")).Trim()), DbType.String, 100, conditionFields[i].Substring(0, conditionFields[i].ToLower().IndexOf(" like ")).Trim());
                    ((SQLiteCommand)cmd).Parameters["@" + conditionFields[i].Substring(0, conditionFields[i].ToLower().IndexOf(" like ")).Trim()].Value = conditionValues[i];
                }
                else
                {
                    Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i]), DbType.String, 100, conditionFields[i]);
                    ((SQLiteCommand)cmd).Parameters["@" + conditionFields[i]].Value = conditionValues[i];
                }
                // SourceVersion matters only when an adapter pulls values from rows. For
                // ExecuteReader, the Value set above is what gets bound.
                Parameter.SourceVersion = DataRowVersion.Current;
            }

            // Each row is copied into its own ArrayList, and the reader is closed once the loop
            // ends.
            IDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                al = new ArrayList();
                for (int i = 0; i < dr.FieldCount; i++)
                {
                    al.Add(dr.GetValue(i));
                }
                result.Add(al);
                al = null;
            }
            dr.Close();
            return result;
        }

        /// <summary>
        /// Builds the same SQL and parameters as the other overload, but the command gets no
        /// transaction and num is not read. The result is flat: the values of every row, row after
        /// row, so 2 rows of 3 columns give 6 entries.
        /// </summary>
        public ArrayList SelectArrayList(string[] columns, string[] tables, string[] conditionFields, string[] conditionValues, int num)
        {
            IDataParameter Parameter = null;
            ArrayList result = new ArrayList();

            string select = "SELECT ";
            for (int i = 0; i < columns.Length; i++)
            {
                select += columns[i] + ",";
            }
            select = select.Substring(0, select.Length - 1) + " FROM ";
            for (int i = 0; i < tables.Length; i++)
            {
                select += tables[i] + " , ";
            }
            select = select.Substring(0, select.Length - 2);

            // Same branch choice as the other overload: placeholders are written only when
            // conditionValues has entries.
            if (conditionValues.Length > 0)
            {
                for (int i = 0; i < conditionFields.Length; i++)
                {
                    if (i == 0)
                    {
                        select += " WHERE ";
                    }

                    select += conditionFields[i] + " @";
                    if (conditionFields[i].ToLower().IndexOf(" and ") > -1)
                    {
                        if (conditionFields[i].IndexOf(" = ") > -1)
                            select += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5);
                        else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
                            select += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5);
                        else
                            select += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" and ") - 5);
                    }
                    else if (conditionFields[i].ToLower().IndexOf(" or ") > -1)
                    {
                        if (conditionFields[i].IndexOf(" = ") > -1)
                            select += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4);
                        else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
                            select += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4);
                        else
                            select += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" or ") - 4);
                    }
                    else if (conditionFields[i].IndexOf(" = ") > -1)
                        select += conditionFields[i].Substring(0, conditionFields[i].IndexOf(" = ")).Trim();
                    else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
                        select += conditionFields[i].Substring(0, conditionFields[i].ToLower().IndexOf(" like ")).Trim();
                    else
                        select += conditionFields[i];
                }
            }
            else
            {
                for (int i = 0; i < conditionFields.Length; i++)
                {
                    if (i == 0)
                    {
                        select += " WHERE ";
                    }
                    select += conditionFields[i] + " ";
                }
            }
            select = select.TrimEnd();

            IDbCommand cmd = GetCommand(select, this.con);            
            // Here the returned parameter's Value is set directly instead of looking the parameter
            // up again by name.
            for (int i = 0; i < conditionValues.Length; i++)
            {
                if (conditionFields[i].ToLower().IndexOf(" and ") > -1)
                {
                    if (conditionFields[i].IndexOf(" = ") > -1)
                    {
                        Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim()), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim());
                        Parameter.Value = conditionValues[i];
                    }
                    else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
                    {
                        Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim()), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim());
                        Parameter.Value = conditionValues[i];
                    }
                    else
                    {
                        Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim()), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim());
                        Parameter.Value = conditionValues[i];
                    }
                }
                else if (conditionFields[i].ToLower().IndexOf(" or ") > -1)
                {
                    if (conditionFields[i].IndexOf(" = ") > -1)
                    {
                        Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim()), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim());
                        Parameter.Value = conditionValues[i];
                    }
                    else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
                    {
                        Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim()), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim());
                        Parameter.Value = conditionValues[i];
                    }
                    else
                    {
                        Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim()), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim());
                        Parameter.Value = conditionValues[i];
                    }
                }
                else if (conditionFields[i].IndexOf(" = ") > -1)
                {
                    Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i].Substring(0, conditionFields[i].IndexOf(" = ")).Trim()), DbType.String, 100, conditionFields[i].Substring(0, conditionFields[i].IndexOf(" = ")).Trim());
                    Parameter.Value = conditionValues[i];
                }
                else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
                {
                    Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i].Substring(0, conditionFields[i].ToLower().IndexOf(" like ")).Trim()), DbType.String, 100, conditionFields[i].Substring(0, conditionFields[i].ToLower().IndexOf(" like ")).Trim());
                    Parameter.Value = conditionValues[i];
                }
                else
                {
                    Parameter = ((SQLiteCommand)cmd).Parameters.Add(("@" + conditionFields[i]), DbType.String, 100, conditionFields[i]);
                    Parameter.Value = conditionValues[i];
                }
                Parameter.SourceVersion = DataRowVersion.Current;
            }

            // Runs on con outside any transaction, even if one is active.
            IDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // Columns are added straight to result, so callers need the column count to split
                // it back into rows.
                for (int i = 0; i < dr.FieldCount; i++)
                {
                    result.Add(dr.GetValue(i));
                }
            }
            dr.Close();
            return result;
        }
    }
}
