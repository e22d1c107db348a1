/*
 * Wraps one SQLite connection and an optional transaction, and turns arrays of column names, table
 * names and condition fragments into SQL text with ? or @ placeholders whose values are bound as
 * string parameters. Open must run before any query, since every command is built on the
 * connection it stores; Close drops it again. Reads either fill a DataTable or a named table of a
 * passed dataset through SQLiteDataAdapter, or walk a data reader into ArrayLists. Insert,
 * InsertRaw, Delete and Update hand the dataset's changed rows to adapter.Update, which binds each
 * parameter from the row column named as its source. Insert draws its new key from CreateSequence,
 * which reads and rewrites a counter row in the Sequence table under a mutex owned by this
 * instance, and most commands attach the trans field whenever it is set.
 */
using System;
using System.Runtime;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SQLite;
using System.Threading;
using qm;

namespace dormetro.db
{
    public class DataCmd
    {
		/// <summary>
		/// The single connection every command runs on; Open assigns and opens it, Close closes it
		/// and sets it to null.
		/// </summary>
		private SQLiteConnection con;
		/// <summary>
		/// Null outside a transaction; when set, commands built here attach it so their statements
		/// run inside it. Commit and Rollback set it back to null.
		/// </summary>
		private SQLiteTransaction trans = null;

		/// <summary>
		/// Serializes CreateSequence so two threads using this instance cannot read the same
		/// counter and both write counter plus one.
		/// </summary>
		private Mutex m_mutex;
		
		public DataCmd()
        {
            // Not initially owned, and named with a fresh GUID, so no other DataCmd instance opens
            // the same mutex; it only orders CreateSequence calls made on this object.
            m_mutex = new Mutex(false, System.Guid.NewGuid().ToString());
        }
		
		  /*******************************************************************
        *  Opens a connection to the database.
        *  Description:
        *       The DataCmd obj will call this func prior to any other actions
        *       on the database.
        *       dSource - the SQLite database file.
        *       
        *       Returns: void
        /******************************************************************/
		public void Open(string provider, string dSource, string iCatalog, string user, string pwd)
        {
		    	// The connection string holds dSource alone, so "app.db" gives "Data
		    	// Source=app.db"; the other arguments do not reach it.
		    	con = new SQLiteConnection("Data Source=" + dSource);
		    	con.Open();
        }

		/*******************************************************************
        *  Closes the database connection.
        *  Description:
        *      The DataCmd obj will call this function for clean up; sort
        *      of garbage collection related operation.  A call to close
        *      should/can only occur after a database related data manipulation
        *      occured.
        *       
        *       Returns: void
        /******************************************************************/
		public void Close()
        {
		   	con.Close();
			// Clearing the field makes later calls see no connection, so Open has to run again
			// before the next query.
			con = null;
		}
		
		 /*******************************************************************
        *  Returns a IDbCommand instance for given query and connection.
        *  Description:
        *       Used to reduce the complexity of the source code.
        *       This function returns an instance of IDbCommand (I mean the inter-
        *       face) with the appropriate implementation, in this case the
        *       SQLiteCommand.
        *       
        *       Returns: IDbCommand
        /******************************************************************/
		private IDbCommand GetCommand(string query, IDbConnection conn)
        {
		    	IDbCommand cmd = null;
		    	
		    	// The "is" test is false for a null conn, so before Open or after Close this
		    	// returns null instead of a command.
		    	if (conn is SQLiteConnection)
		    	{
		    	    // An empty query yields a command that is bound to no connection.
		    	    if (query.Length > 0)
		        	    cmd = new SQLiteCommand(query,(SQLiteConnection)conn);
		        	else
		        	    cmd = new SQLiteCommand();
		        }

			   return cmd;
        }
		
		/// <summary>
		/// This function returns data about specific selection requested by the user!
		/// </summary>
		/// <param name="query">Is a string with following structure "SELECT * FROM ..."</param>
		/// <returns>a DataTable with data.</returns>
		public DataTable SelectRawDataTable(string query)
		{
		    	// Runs the text exactly as given, without parameters, and fills a new DataTable
		    	// with the result rows.
		    	IDbCommand cmd = GetCommand(query, con);
		    	SQLiteCommand selectCommand = (SQLiteCommand)cmd;

		    	SQLiteDataAdapter adapter = new SQLiteDataAdapter(selectCommand);
		    	if (trans != null)
                {	
					// GetDatabaseType returns 6, so this branch, which would add " for update" and
					// start a new transaction, does not run; only the existing trans is attached.
					if (GetDatabaseType() == 3)
					{
						adapter.SelectCommand.CommandText += " for update";
					 	trans = con.BeginTransaction();									    
					}
				 	adapter.SelectCommand.Transaction = trans;
                }

		    	DataTable data_table = new DataTable();
		    	adapter.Fill(data_table);

				return data_table;
		}

		/// <summary>
		/// Builds "SELECT columns FROM tables" plus a WHERE made of each condition field followed
		/// by " ?" and then each relationship string verbatim, binds conditionValues in order as
		/// string parameters, and fills the table named Table in ds, which is also returned.
		/// </summary>
		public QM SelectDataSet(QM ds, bool forUpdate, string [] columns,
							  string [] tables, string [] conditionFields, 
							  string [] conditionValues, string [] relationships,
							  string Table, bool transactionOpen, bool transactionClose)
		{
		    QM dataset = ds;
		    
		    SQLiteDataAdapter adapter = null;

		    DataTable data_table = new DataTable();
			string query = "SELECT ";

			for(int i = 0; i < columns.Length; i++)
				query +=  columns[i] + ",";			// columns to be select
	
			// The loop leaves a trailing comma that this Substring drops: columns {"a","b"} give
			// "SELECT a,b FROM ".
			query = query.Substring(0, query.Length - 1) + " FROM ";// remove the last

			for(int i = 0; i < tables.Length; i++)
				query +=  tables[i] + " , ";		// tables to be joint

			// Each table is followed by " , "; dropping two characters removes ", " and keeps one
			// space, so tables {"T1","T2"} give "FROM T1 , T2 ".
			query = query.Substring(0, query.Length - 2);

			// The following sections requires special attention! Here we have to
			// look at the conditions and join syntax.
			
			if(relationships.Length > 0 || conditionFields.Length > 0)
			    query += " WHERE ";
			
			// Condition fields carry their own column, operator and joining word, since nothing is
			// inserted between them: {"Id =", " AND Name ="} gives "WHERE Id = ? AND Name = ?".
			for(int i = 0; i < conditionFields.Length; i++)
            {
				query += conditionFields[i] + " ?";
            }

			// Relationships are appended raw after the conditions, so each needs its own leading
			// AND or OR unless it is the first thing after WHERE.
			for(int i = 0; i < relationships.Length; i++)
				query += relationships[i];

			IDbCommand cmd = GetCommand(query, con);

			SQLiteCommand selectCommand = (SQLiteCommand)cmd;

			// The parameters are added in the order of the ? placeholders; each is named after its
			// condition field through GetParameterName, so "Id =" becomes @Id. conditionFields
			// needs at least as many entries as conditionValues.
			for(int i = 0; i < conditionValues.Length; i++)
			{
			    selectCommand.Parameters.Add("@" + GetParameterName(conditionFields[i]), DbType.String);
			    selectCommand.Parameters["@" + GetParameterName(conditionFields[i])].SourceColumn = GetParameterName(conditionFields[i]);
			    selectCommand.Parameters["@" + GetParameterName(conditionFields[i])].Value =  conditionValues[i];
		    }
			
			adapter = new SQLiteDataAdapter(selectCommand);

			if (trans != null)
			{	
				// As in SelectRawDataTable, the type check against 3 fails, leaving only the
				// Transaction assignment.
				if (GetDatabaseType() == 3)
				{
					adapter.SelectCommand.CommandText += " for update";
				 	trans = con.BeginTransaction();									    
				}
			 	adapter.SelectCommand.Transaction = trans;
		    }
			
			// Fill writes into ds under the name Table, so the caller's object is changed in place
			// as well as returned.
			adapter.Fill(dataset, Table);

			return dataset;
		}

		/// <summary>
		/// Builds a positional INSERT for the given fields, takes a new key from CreateSequence,
		/// puts it in the first column of the first row of ds.Tables[tableName], and lets
		/// adapter.Update insert the rows added to that table. Returns the key when any row was
		/// affected, otherwise -1.
		/// </summary>
		public long Insert(DataSet ds, string tableName, string[] fields, string[] values, DbType[] types = null)
		{
			SQLiteParameter insertParms = null;
			SQLiteDataAdapter adapter = null;
			
			adapter = new SQLiteDataAdapter("", con);

			String query = "INSERT INTO " + tableName + " ";
			
			if(fields.Length > 0)
			{
				query += "(";
			    
				for(int i = 0; i < fields.Length; i++)
					query += fields[i] + ",";
					
				query = query.Substring(0, query.Length -1) + ")";
			}
			query += " VALUES (";
			
			// One "? ," per field, then the last comma is cut: fields {"Id","Name"} give "INSERT
			// INTO T (Id,Name) VALUES (? ,? )".
			for(int i = 0; i < fields.Length; i++)
					query += "? ,";
			
			query = query.Substring(0, query.Length - 1) + ")";

			adapter.InsertCommand = new SQLiteCommand(query, con);
		    // The counter update goes through Update, which attaches trans when set, so inside a
		    // transaction it commits or rolls back together with this insert.
		    long id = CreateSequence(tableName);
			
			for(int i = 0; i < fields.Length; i++)
			{
				// When types is given it is indexed in step with fields, so it needs one DbType
				// per field; without it every column is bound as a string.
				if (types == null)
					insertParms = adapter.InsertCommand.Parameters.Add("@" + fields[i], DbType.String);
				else
					insertParms = adapter.InsertCommand.Parameters.Add("@" + fields[i], types[i]);
				// SourceColumn lets adapter.Update read each value from the row being inserted;
				// the parameter holds no value of its own.
				insertParms.SourceColumn = fields[i];
			}
			
			if(trans != null)
				adapter.InsertCommand.Transaction = trans;
				
			// Only row 0 gets the new key, and column 0 is taken as the key column; if
			// CreateSequence returns 42, Rows[0][0] becomes 42 before Update sends it.
			ds.Tables[tableName].Rows[0][0] = id;

			// Update runs InsertCommand for each row in the Added state and returns how many rows
			// were affected.
			if(adapter.Update(ds, tableName) > 0)
			{
				return id;
			}
			return -1;
		}
		
		/// <summary>
		/// Same INSERT as Insert, but no key is generated or stored, every field binds as a string,
		/// and success returns 1 rather than a key.
		/// </summary>
		public long InsertRaw(DataSet ds, string tableName, string[] fields, string[] values)
		{
			SQLiteParameter insertParms = null;
			SQLiteDataAdapter adapter = null;
			
			adapter = new SQLiteDataAdapter("", con);

			String query = "INSERT INTO " + tableName + " ";
			
			if(fields.Length > 0)
			{
				query += "(";
			    
				for(int i = 0; i < fields.Length; i++)
					query += fields[i] + ",";
					
				query = query.Substring(0, query.Length -1) + ")";
			}
			query += " VALUES (";
			
			for(int i = 0; i < fields.Length; i++)
					query += "? ,";
			
			query = query.Substring(0, query.Length - 1) + ")";

			adapter.InsertCommand = new SQLiteCommand(query, con);
			
			for(int i = 0; i < fields.Length; i++)
			{
				insertParms = adapter.InsertCommand.Parameters.Add("@" + fields[i], DbType.String);
				insertParms.SourceColumn = fields[i];
			}
			
			if(trans != null)
				adapter.InsertCommand.Transaction = trans;

			if(adapter.Update(ds, tableName) > 0)
			{
				return 1;
			}
			return -1;
		}

		/// <summary>
		/// Builds "DELETE FROM tableName WHERE" with each condition field followed directly by "?",
		/// binds string parameters named by GetParameterName, and has adapter.Update run it for the
		/// rows of ds.Tables[tableName] marked deleted, returning the count affected.
		/// </summary>
		public int Delete(QM ds, string tableName, string[] conditionFields, string[] conditionValues, bool openTrans, bool closeTrans)
		{
			SQLiteDataAdapter adapter = null;

			int result = 0;

			adapter = new SQLiteDataAdapter("SELECT * FROM " + tableName, con);

			String query = "DELETE FROM " + tableName + " ";
		
			for(int i = 0; i < conditionFields.Length; i++)
			{
			    if(i == 0)
			        query += "WHERE ";
			        
				// No space is added before "?", so a field such as "Id =" gives "WHERE Id =?" and
				// a second field must begin with its joining word, as in " AND Name =".
				query += conditionFields[i] + "?";
			}

			adapter.DeleteCommand = new SQLiteCommand(query, con);

			for(int i = 0; i < conditionFields.Length; i++)
			{
				// Name, source column and value key all come from GetParameterName: " AND Name ="
				// yields @Name with source column Name.
				adapter.DeleteCommand.Parameters.Add("@" + GetParameterName(conditionFields[i]), DbType.String);
				adapter.DeleteCommand.Parameters["@" + GetParameterName(conditionFields[i])].SourceColumn = GetParameterName(conditionFields[i]);
				adapter.DeleteCommand.Parameters["@" + GetParameterName(conditionFields[i])].Value =  conditionValues[i];
			}
			
		    if(trans != null)
			    adapter.DeleteCommand.Transaction = trans;

			// With SourceColumn set, the adapter takes each parameter's value from the row being
			// deleted.
			result = adapter.Update(ds, tableName);

			return result;
		}

		/// <summary>
		/// Builds "UPDATE tableName SET f1= ? ,f2= ? " plus a WHERE of condition fields each
		/// followed by " ?", then has adapter.Update run it for each modified row of
		/// ds.Tables[tableName], returning the number of rows affected.
		/// </summary>
		public int Update(QM ds, string tableName, string[] fields, string[] values, string[] conditionFields, 
									string[] conditionValues, bool transactionOpen, bool transactionClose)
		{
			SQLiteParameter param = null;
			SQLiteDataAdapter adapter = null;
			int result = 0;

			adapter = new SQLiteDataAdapter("", con);

			String condition = "";
			String query = "UPDATE " + tableName + " SET ";
			
			// The SET list is only written when fields and values have the same length.
			if(fields.Length == values.Length)
			{
			    // Each field adds "f= ? ," and the last comma is removed: {"A","B"} gives "UPDATE
			    // T SET A= ? ,B= ? ".
			    for(int i = 0; i < fields.Length; i++)
				    query += fields[i] + "= ? ,";

				query = query.Substring(0, query.Length - 1);
			}
			for(int i = 0; i < conditionFields.Length; i++)
			{
			    if(i == 0)
			        condition += " WHERE ";
			        
				// Without condition fields no WHERE clause is written, so the statement applies to
				// every row of the table; CreateSequence calls it that way.
				condition += conditionFields[i] + " ?";
			}

			adapter.UpdateCommand = new SQLiteCommand(query + condition, con);

			for(int i = 0; i < fields.Length; i++)
			{
				// values only choose each parameter's type: the string "binary" makes it a binary
				// parameter, anything else a string of size 256. The placeholder values set here
				// are replaced at Update time by the row column named as source column.
				if (values[i].Equals("binary"))
				{
				    param = adapter.UpdateCommand.Parameters.Add("@" + fields[i], DbType.Binary, 0, fields[i]);
				    param.Value = new byte[1] {0};
				}
				else
				{
				    param = adapter.UpdateCommand.Parameters.Add("@" + fields[i], DbType.String, 256, fields[i]);
				    param.Value =  "";
				}
			}
			
			for(int i = 0; i < conditionFields.Length; i++)
			{
				param = adapter.UpdateCommand.Parameters.Add("@" + GetParameterName(conditionFields[i]), DbType.String, 100, GetParameterName(conditionFields[i]));
				// A value is cut by its first and last character only when it holds a "%" after
				// the first position: "'Jo%'" becomes "Jo%", while "%Jo%" stays as it is because
				// its "%" sits at index 0.
				param.Value =  ((conditionValues[i].IndexOf("%") > 0) ? conditionValues[i].Substring(1, conditionValues[i].Length - 2) : conditionValues[i]);
			}

			if(trans != null)
				adapter.UpdateCommand.Transaction = trans;
			
			// Condition parameters also carry a source column, so their values are read from each
			// modified row as well.
			result = adapter.Update(ds, tableName);

			return result;
		}

		/// <summary>
		/// Runs the text as given on con, inside trans when it is set, and returns the affected row
		/// count.
		/// </summary>
		public int ExecuteNonQuery(string query)
		{
			SQLiteCommand cmd = new SQLiteCommand(query, con, trans);

			return cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// Turns a condition fragment into a bare column name by removing, case-sensitively, a
		/// leading AND or OR and the LIKE or = operator: " AND Name LIKE" loses "AND" to give "Name
		/// LIKE" after trimming, then "LIKE" to give "Name". A fragment with neither operator, or
		/// one written with lowercase like, comes back unchanged.
		/// </summary>
		private static string GetParameterName(string field)
		{
			if (field.IndexOf("LIKE") > 0)
			{
				if (field.StartsWith(" AND "))
					return Exclude(field, new string[] {"AND","LIKE"});
				else if (field.StartsWith(" OR "))
					return Exclude(field, new string[] {"OR","LIKE"});
				else
					return Exclude(field, new string[] {"LIKE"});
			}
			if (field.IndexOf("=") > 0)
			{
				if (field.StartsWith(" AND "))
					return Exclude(field, new string[] {"AND","="});
				else if (field.StartsWith(" OR "))
					return Exclude(field, new string[] {"OR","="});
				else
					return Exclude(field, new string[] {"="});
			}
			return field;
		}
		/// <summary>
		/// Removes the first occurrence of each mark in turn and trims after each step; a mark is
		/// only removed when found past index 0, so one left at the start after trimming stays.
		/// </summary>
		private static string Exclude(string str, string [] marks)
		{
			StringBuilder sb = new StringBuilder(str);
			for (int i = 0; i < marks.Length; i++)
			{
				if (sb.ToString().IndexOf(marks[i]) > 0)
					sb = sb.Remove(sb.ToString().IndexOf(marks[i]), marks[i].Length);
				sb = new StringBuilder(sb.ToString().Trim());
			}
			return sb.ToString();
		}

		/// <summary>
		/// Reads the whole Sequence table, adds one to the value in the column named tableName of
		/// its first row, writes the row back through Update and returns the new value, or -1 when
		/// Update affects no row. A stored 41 becomes 42, which is returned.
		/// </summary>
		public long CreateSequence(string tableName)
		{
            // Blocks until this thread owns the mutex; each path below releases it, either before
            // returning or in the catch before rethrowing.
            m_mutex.WaitOne();
            try
            {
		    QM id = new QM();
		    // With no conditions or relationships this runs "SELECT * FROM Sequence" with the
		    // name's trailing spaces kept, and fills the table "Sequence" of id.
		    id = SelectDataSet(id, true, new string[] {"*"}, new string[] {"Sequence  "}, new string[] {}, new string[] {}, new string[] {}, "Sequence", true, false);
            		    
		    // Rows[0] needs at least one row and a column named exactly tableName holding an
		    // integer; a missing row or column or an unparsable value throws, and the catch below
		    // releases the mutex.
		    int counter = int.Parse(id.SEQUENCE.Rows[0][tableName].ToString()) + 1;
            // Changing the row puts it in the Modified state, which is what makes Update send it.
            id.SEQUENCE[0][tableName] = counter;

            // Only the SET field matters here; the value string, such as "42", just tells Update
            // the column is not binary, and the new value itself comes from the modified row.
            if (Update(id, "Sequence", new string[] {tableName}, new string[] {counter.ToString()}, new string[] {}, new string[] {}, false, true) > 0)
            {
                m_mutex.ReleaseMutex();               
                return counter;
            }
            
            m_mutex.ReleaseMutex();			
			return -1;
            }
            catch
            {
                // A failure on the way releases the mutex too, so later calls do not block.
                m_mutex.ReleaseMutex();
                throw;
            }
		}

		/// <summary>
		/// Chooses how to start a transaction from GetDatabaseType: RepeatableRead for 2, default
		/// for 3, default for 1 with false returned. For any other type, including the 6 it
		/// returns, trans is left as it was and true is returned.
		/// </summary>
		public Boolean BeginTransaction()
        {
		    int dbType = GetDatabaseType();
			if (dbType == 2)
				trans = con.BeginTransaction(IsolationLevel.RepeatableRead);
			else if (dbType == 3)
				trans = con.BeginTransaction();
            else if (dbType == 1)
            {
                trans = con.BeginTransaction();
                return false;
            }
            return true;
        }
		
		/// <summary>
		/// Commits and closes a transaction object.
		/// </summary>
		public void Commit()
		{
			// Clearing trans even when it was already null lets Commit run twice without error,
			// and stops later commands from attaching a finished transaction.
			if (trans != null)
				trans.Commit();
			trans = null;
		}
		
		/// <summary>
		/// Rollbacks and releases a transaction object.
		/// </summary>
		public void Rollback()
		{
			if(trans != null)
				trans.Rollback();
			// As with Commit, the field is cleared unconditionally so no later command is bound to
			// the rolled-back transaction.
			trans = null;
		}

        /// <summary>
        /// This function returns the database type.
        /// </summary>
        public int GetDatabaseType()
        {
            // The value is fixed, so each comparison with 1, 2 or 3 in this class is false.
            return 6;
        }

        /// <summary>
        /// Gets an ArrayList with the elements of the given query.
        /// </summary>
        /// <param name="columns">The DataBase Column Names</param>
        /// <param name="tables">The DataBase Table Names</param>
        /// <param name="conditionFields">The DataBase Column Names for the where command</param>
        /// <param name="conditionValues">Each Value for given condition name</param>
        /// <returns>ArrayList of objects</returns>
        public ArrayList SelectArrayList(string[] columns, string[] tables, string[] conditionFields, string[] conditionValues)
		{
			// Builds a SELECT whose conditions use named @ placeholders, runs it with a data
			// reader inside trans, and returns one ArrayList per result row holding that row's
			// column values in order.
			IDataParameter param = null;
			ArrayList objList = new ArrayList();
			ArrayList tempList = null;

			// Build the query of the SQL
			string query = "SELECT ";

			for (int i = 0; i < columns.Length; i++)
				query += columns[i] + ",";			        // columns to be select
			query = query.Substring(0, query.Length - 1) + " FROM ";// remove the last

			for (int i = 0; i < tables.Length; i++)
				query += tables[i] + " , ";		            // tables to be joint
			query = query.Substring(0, query.Length - 2);

			// The following sections requires special attention! Here we have to
			// look at the conditions and join syntax.

			if(conditionValues.Length > 0)
            {
                // With values supplied, each field is followed by " @" and a parameter name cut
                // out of the field itself; a field needs " = " with spaces on both sides or " like
                // " for the name to leave out the operator, otherwise the whole field is reused as
                // the name.
                for(int i = 0; i < conditionFields.Length ; i++)
                {
                    if(i == 0)
                        query += " WHERE ";
                
			        query += conditionFields[i] + " @";

					if (conditionFields[i].ToLower().IndexOf(" and ") > -1)
					{
						// For a field containing " and ", the name runs from just after " and " up
						// to " = ": " and Name = " gives "Name", so the clause reads " and Name =
						// @Name". The query side is not trimmed here, while the parameter side is.
						if (conditionFields[i].IndexOf(" = ") > -1)
							query += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5); 
						else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
							query += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5);
						else
							query += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" and ") - 5);
					}
					else if (conditionFields[i].ToLower().IndexOf(" or ") > -1)
					{
						// The " or " cases do the same with an offset of 4, the length of " or ".
						if (conditionFields[i].IndexOf(" = ") > -1)
							query += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4); 
						else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
							query += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4);
						else
							query += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" or ") - 4);
					}
					else if (conditionFields[i].IndexOf(" = ") > -1)
						query += conditionFields[i].Substring(0, conditionFields[i].IndexOf(" = ")).Trim(); 
					else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
						query += conditionFields[i].Substring(0, conditionFields[i].ToLower().IndexOf(" like ")).Trim();
					else
						query += conditionFields[i];
			    }

			}
            else
            {
                for(int i = 0; i < conditionFields.Length; i++)
                {
                    if(i == 0)
                        query += " WHERE ";
                    
			        query += conditionFields[i] + " ";
                }
                query = query.Substring(0, query.Length - 2);
            }
			
			IDbCommand cmd = GetCommand(query, con);      // Get the command

			// trans may be null here, which leaves the command outside any transaction.
			cmd.Transaction = trans;    // Assigning the transaction!!

			SQLiteCommand selectCommand = (SQLiteCommand) cmd;

			// Parameters are matched by name in this query, so each one must carry the name
			// written after @ above; conditionFields needs at least as many entries as
			// conditionValues.
			for(int i = 0; i < conditionValues.Length; i++)
			{
                if(conditionFields[i].ToLower().IndexOf(" and ") > -1)
                {
					if (conditionFields[i].IndexOf(" = ") > -1)
						param = selectCommand.Parameters.Add("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim(), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim());
					else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
						param = selectCommand.Parameters.Add("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim(), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim());
					else
						param = selectCommand.Parameters.Add("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim(), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim());
					// The indexer recomputes the same name that was just added, so the value lands
					// on that parameter.
					selectCommand.Parameters["@" + ((conditionFields[i].IndexOf(" = ") > -1) ? conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim() : 
										((conditionFields[i].ToLower().IndexOf(" like ") > -1) ? conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim() : conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim()))].Value =  conditionValues[i];
                }
				else if(conditionFields[i].ToLower().IndexOf(" or ") > -1)
				{
					if (conditionFields[i].IndexOf(" = ") > -1)
						param = selectCommand.Parameters.Add("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim(), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim());
					else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
						param = selectCommand.Parameters.Add("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim(), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim());
					else
						param = selectCommand.Parameters.Add("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim(), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim());
					selectCommand.Parameters["@" + ((conditionFields[i].IndexOf(" = ") > -1) ? conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim() : 
										((conditionFields[i].ToLower().IndexOf(" like ") > -1) ? conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim() : conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim()))].Value =  conditionValues[i];
				}
				else if (conditionFields[i].IndexOf(" = ") > -1)
				{
					// A plain "Id = " field gives @Id with source column Id.
					param = selectCommand.Parameters.Add("@" + conditionFields[i].Substring(0, conditionFields[i].IndexOf(" = ")).Trim(), DbType.String, 100, conditionFields[i].Substring(0, conditionFields[i].IndexOf(" = ")).Trim());
					selectCommand.Parameters["@" + conditionFields[i].Substring(0, conditionFields[i].IndexOf(" = ")).Trim()].Value =  conditionValues[i];
				}
				else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
				{
					param = selectCommand.Parameters.Add("@" + conditionFields[i].Substring(0, conditionFields[i].ToLower().IndexOf(" like ")).Trim(), DbType.String, 100, conditionFields[i].Substring(0, conditionFields[i].ToLower().IndexOf(" like ")).Trim());
					selectCommand.Parameters["@" + conditionFields[i].Substring(0, conditionFields[i].ToLower().IndexOf(" like ")).Trim()].Value =  conditionValues[i];
				}
				else
				{
					param = selectCommand.Parameters.Add("@" + conditionFields[i], DbType.String, 100, conditionFields[i]);
					selectCommand.Parameters["@" + conditionFields[i]].Value =  conditionValues[i];
				}
				param.SourceVersion = DataRowVersion.Current;
			}

			// ExecuteReader runs on con, which must be open.
			IDataReader dataReader = selectCommand.ExecuteReader();

			while(dataReader.Read())
	        {
	            // A fresh list per row keeps rows apart: two rows of three columns give a list of
	            // two lists of three values each.
	            tempList = new ArrayList();
	            for(int i = 0; i < dataReader.FieldCount; i++)
                {
	                tempList.Add(dataReader.GetValue(i));
                }

	            objList.Add(tempList);
	            tempList = null;
	        }
	        dataReader.Close();

	        return objList;
		}

        /// <summary>
        /// Builds and binds the same query as the four-argument overload, but its command gets no
        /// transaction, and all values of all rows go into one flat list.
        /// </summary>
        public ArrayList SelectArrayList(string[] columns, string[] tables, string[] conditionFields, string[] conditionValues, int num)
		{
			IDataParameter param = null;

			ArrayList objList = new ArrayList();

			// Build the query of the SQL
			string query = "SELECT ";

			for (int i = 0; i < columns.Length; i++)
				query += columns[i] + ",";			        // columns to be select
			query = query.Substring(0, query.Length - 1) + " FROM ";// remove the last

			for (int i = 0; i < tables.Length; i++)
				query += tables[i] + " , ";		            // tables to be joint
			query = query.Substring(0, query.Length - 2);

			// The following sections requires special attention! Here we have to
			// look at the conditions and join syntax.
            if(conditionValues.Length > 0)
            {
                for(int i = 0; i < conditionFields.Length ; i++)
                {
                    if(i == 0)
                        query += " WHERE ";
                
			        query += conditionFields[i] + " @";

					if (conditionFields[i].ToLower().IndexOf(" and ") > -1)
					{
						if (conditionFields[i].IndexOf(" = ") > -1)
							query += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5); 
						else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
							query += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5);
						else
							query += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" and ") - 5);
					}
					else if (conditionFields[i].ToLower().IndexOf(" or ") > -1)
					{
						if (conditionFields[i].IndexOf(" = ") > -1)
							query += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4); 
						else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
							query += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4);
						else
							query += conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" or ") - 4);
					}
					else if (conditionFields[i].IndexOf(" = ") > -1)
						query += conditionFields[i].Substring(0, conditionFields[i].IndexOf(" = ")).Trim(); 
					else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
						query += conditionFields[i].Substring(0, conditionFields[i].ToLower().IndexOf(" like ")).Trim();
					else
						query += conditionFields[i];
			    }

			}
            else
            {
                for(int i = 0; i < conditionFields.Length; i++)
                {
                    if(i == 0)
                        query += " WHERE ";
                    
			        query += conditionFields[i] + " ";
                }
                query = query.Substring(0, query.Length - 2);
            }
			
			IDbCommand cmd = GetCommand(query, con);      // Get the command

			SQLiteCommand selectCommand = (SQLiteCommand) cmd;

			for(int i = 0; i < conditionValues.Length; i++)
			{
                if(conditionFields[i].ToLower().IndexOf(" and ") > -1)
                {
					if (conditionFields[i].IndexOf(" = ") > -1)
						param = selectCommand.Parameters.Add("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim(), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim());
					else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
						param = selectCommand.Parameters.Add("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim(), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim());
					else
						param = selectCommand.Parameters.Add("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim(), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim());
					selectCommand.Parameters["@" + ((conditionFields[i].IndexOf(" = ") > -1) ? conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim() : 
										((conditionFields[i].ToLower().IndexOf(" like ") > -1) ? conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim() : conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" and ") + 5, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" and ") - 5).Trim()))].Value =  conditionValues[i];
                }
				else if(conditionFields[i].ToLower().IndexOf(" or ") > -1)
				{
					if (conditionFields[i].IndexOf(" = ") > -1)
						param = selectCommand.Parameters.Add("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim(), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim());
					else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
						param = selectCommand.Parameters.Add("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim(), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim());
					else
						param = selectCommand.Parameters.Add("@" + conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim(), DbType.String, 100, conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim());
					selectCommand.Parameters["@" + ((conditionFields[i].IndexOf(" = ") > -1) ? conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].IndexOf(" = ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim() : 
										((conditionFields[i].ToLower().IndexOf(" like ") > -1) ? conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].ToLower().IndexOf(" like ") - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim() : conditionFields[i].Substring(conditionFields[i].ToLower().IndexOf(" or ") + 4, conditionFields[i].Length - conditionFields[i].ToLower().LastIndexOf(" or ") - 4).Trim()))].Value =  conditionValues[i];
				}
				else if (conditionFields[i].IndexOf(" = ") > -1)
				{
					param = selectCommand.Parameters.Add("@" + conditionFields[i].Substring(0, conditionFields[i].IndexOf(" = ")).Trim(), DbType.String, 100, conditionFields[i].Substring(0, conditionFields[i].IndexOf(" = ")).Trim());
					selectCommand.Parameters["@" + conditionFields[i].Substring(0, conditionFields[i].IndexOf(" = ")).Trim()].Value =  conditionValues[i];
				}
				else if (conditionFields[i].ToLower().IndexOf(" like ") > -1)
				{
					param = selectCommand.Parameters.Add("@" + conditionFields[i].Substring(0, conditionFields[i].ToLower().IndexOf(" like ")).Trim(), DbType.String, 100, conditionFields[i].Substring(0, conditionFields[i].ToLower().IndexOf(" like ")).Trim());
					selectCommand.Parameters["@" + conditionFields[i].Substring(0, conditionFields[i].ToLower().IndexOf(" like ")).Trim()].Value =  conditionValues[i];
				}
				else
				{
					param = selectCommand.Parameters.Add("@" + conditionFields[i], DbType.String, 100, conditionFields[i]);
					selectCommand.Parameters["@" + conditionFields[i]].Value =  conditionValues[i];
				}
				param.SourceVersion = DataRowVersion.Current;
			}

			IDataReader dataReader = selectCommand.ExecuteReader();

			while(dataReader.Read())
	        {
	            for(int i = 0; i < dataReader.FieldCount; i++)
                {
	                // Values go straight into objList in row order: two rows of three columns give
	                // one list of six values, the first row's three before the second's.
	                objList.Add(dataReader.GetValue(i));
                }
	        }
	        dataReader.Close();

	        return objList;
		}
        
    } // end of class
}
