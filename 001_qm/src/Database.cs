using System;
using System.IO;
using System.Data.SQLite;
using System.Collections;
using System.Globalization;

namespace qm 
{
	public class Database
	{
		public enum DatabaseType
		{
			ACCESS = 1,
			MSSQL,
			ORACLE,
			MYSQL,
			POSTGRES,
			SQLITE
		}

		private DatabaseType dbType = DatabaseType.SQLITE;
		private string name;
		private string provider;
		private string dataSource;
		private string initialCatalog;
		private string userId; 
		private string password;

		public Database()
		{
		}

		public Database(
			string nam,
			string prov,
			string dSource,
			string iCatalog,
			string uId,
			string pwd)
		{
			name = nam;
			provider = prov;
			dataSource = dSource;
			initialCatalog = iCatalog;
			userId = uId;
			password = pwd;
		}

		public override string ToString()
		{
			return name;
		}

		public string GetDataScriptFilePath(string scriptFolderPath)
		{
			// The data script is chosen from the installed OS UI language, e.g.
			// "CreateData.de.sql" on a German system, falling back to "CreateData.sql".
			string uiLang = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
			string createDataServerWithLangPathFull = "CreateData." + uiLang + ".sql";
			string testPath = scriptFolderPath + createDataServerWithLangPathFull;

			if (File.Exists(testPath))
				return testPath;

			return scriptFolderPath + "CreateData.sql";
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public string Provider
		{
			get
			{
				return provider;
			}
			set
			{
				provider = value;
			}
		}

		public string DataSource
		{
			get
			{
				return dataSource;
			}
			set
			{
				dataSource = value;
			}
		}

		public string InitialCatalog
		{
			get
			{
				return initialCatalog;
			}
			set
			{
				initialCatalog = value;
			}
		}

		public string UserId
		{
			get
			{
				return userId;
			}
			set
			{
				userId = value;
			}
		}

		public string Password
		{
			get
			{
				return password;
			}
			set
			{
				password = value;
			}
		}

		public DatabaseType Type
		{
			get
			{
				return dbType;
			}
			set
			{
				dbType = value;
			}
		}

		/*
		 * ************************************************************
		 * Method:      Create (Public)
		 * 
		 * Purpose      To create a database
		 * 
		 * Inputs		bNew - true if new db should be created (which includes
		 *					the schema too) or else create data only.
		 *				scriptPath - where the script files can be found, e.g. CreateData
		 *				name - The name that this database will be known by in the DB
		 *					tables, e.g. Default, Customer123, etc.
		 *				location - for SQLite this is the absolute path and name of the file
		 *					for the database, for the others this is a database name
		 *				server - for SQLite this is not used, for the others this is
		 *					the name or IP of the server
		 *				user - the user to connect with when creating the database, different
		 *					from the user which will connect later
		 *				password - for the above user
		 * 
		 * ************************************************************
		*/
		public bool Create(
			bool bNew,
			string scriptPath,
			string name,
			string location,
			string server,
			string user,
			string password)
		{
			Database db = null;
			SQLiteConnection connection = null;
			SQLiteTransaction trans = null;
			SQLiteCommand command = null;

			// Create database
			try
			{
				// For SQLite the registry entry stores only the name and the file path as
				// DataSource; the other values are empty.
				if (dbType == DatabaseType.SQLITE)
				{
					string connectionString = "Data Source=" + location;

					connection = new SQLiteConnection(connectionString);
					connection.Open();
					trans = connection.BeginTransaction();

					db = new Database(name, 
						"", 
						location, 
						"",
						"",
						"");

					// The registry entry is written before any script runs and is not removed on
					// rollback, so a failed run leaves it behind.
					qm.config.RegistryAccess.AddDatabase(db);

					if (bNew)
					{
						// The schema goes first because the data script later in this method
						// assumes the tables exist.
						ExecuteSQLScript(db, ReadCommand(scriptPath + "CreateSchemaSqlite.sql"), connection, trans, false);
					}
				}
				else if (dbType == DatabaseType.MSSQL)
				{

					// According to http://www.devarticles.com/c/a/MS-SQL-Server/ADONET-and-Database-Connections/1/
					string connectionString = "Provider=sqloledb;" +
						"Data Source=" + server + ";" +
						"Initial Catalog=Master;" +
						"User Id=" + user + ";" +
						"Password=" + password + ";"; 

					connection = new SQLiteConnection(connectionString);
					connection.Open();
					trans = connection.BeginTransaction();

					if (bNew)
					{
						string createCommand = "USE MASTER " +
							"CREATE DATABASE [" + QuoteIdentifier(name) + "] " +
							" ON (NAME = N'" + QuoteLiteral(location + name) + "_Data', " +
							"FILENAME = N'" + QuoteLiteral(location + name) + "_Data.MDF' , " +
							"SIZE = 2, " +
							"FILEGROWTH = 10%) " +
							"LOG ON (NAME = N'"+ QuoteLiteral(location + name) + "_Log', " +
							"FILENAME = N'" + QuoteLiteral(location + name) + "_Log.LDF' , " +
							"SIZE = 1, " +
							"FILEGROWTH = 10%)";

						command = new SQLiteCommand(createCommand, connection, trans);
						command.ExecuteNonQuery();
					}


					db = new Database(name, 
						"sqloledb", 
						server, 
						name,
						user, 
						password);

					qm.config.RegistryAccess.AddDatabase(db);

					if (bNew)
					{
						ExecuteSQLScript(db, ReadCommand(scriptPath + "CreateSchemaMssql.sql"), connection, trans, true);
					}
				}
				else if (dbType == DatabaseType.ORACLE)
				{
					string connectionString = "Provider=OraOLEDB.Oracle;" +
						"Data Source=" + name + ";" +
						"User Id=" + user + ";" +
						"Password=" + password + ";";

					connection = new SQLiteConnection(connectionString);
					connection.Open();

					//	Create user and grant privileges ...

					command = new SQLiteCommand("Create user " + user +
						" identified by " + password +
						" default tablespace " + server, connection);
					command.ExecuteNonQuery();

					command.CommandText = " grant connect,resource to " + user;
					command.ExecuteNonQuery();

					connection.Close();

					connectionString = "Provider=OraOLEDB.Oracle;" +
						"Data Source=" + location + ";" +
						"User Id=" + user + ";" +
						"Password=" + password + ";";

					connection = new SQLiteConnection(connectionString);
					connection.Open();
					trans = connection.BeginTransaction();

					db = new Database(name, 
						"Oracle.OraOledb", 
						server, 
						name,
						user, 
						password);

					qm.config.RegistryAccess.AddDatabase(db);

					if (bNew)
					{
						ExecuteSQLScript(db, ReadCommand(scriptPath + "CreateSchemaOracle.sql"), connection, trans, false);
					}
				}

				// db is null only when the type matches none of the branches; then trans is still
				// null and Commit throws.
				if (db != null)
				{
					// Schema and data run in one transaction, so a failure in either rolls back
					// both.
					ExecuteSQLScript(db, ReadCommand(GetDataScriptFilePath(scriptPath)), connection, trans, dbType == DatabaseType.MSSQL);
				}
        
				// Commit happens only after every script line has succeeded.
				trans.Commit();
				connection.Close();
			}
			catch(Exception e)
			{
				if (trans != null)
				{
					trans.Rollback();
				}
				if (connection != null)
				{
					connection.Close();
				}
				// Rethrowing with "throw e" resets the stack trace to this method.
				throw e;
			}

			return true;
		}

		/// <summary>
		/// Doubling "]" keeps a name intact inside a bracketed identifier, e.g. "a]b" becomes
		/// "a]]b".
		/// </summary>
		private static string QuoteIdentifier(string value)
		{
			return value == null ? null : value.Replace("]", "]]");
		}

		/// <summary>
		/// Doubling single quotes keeps a value inside an N'...' literal, e.g. "O'Neil" becomes
		/// "O''Neil".
		/// </summary>
		private static string QuoteLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/*
		 * ************************************************************
		 * Method:       ExecuteSQLScript (Public)
		 * 
		 * Purpose       Executes the given SQL commands, one by one
		 * 
		 * Inputs        com:  The SQL commands to execute.
		 * ************************************************************
		 */
		public void ExecuteSQLScript(
			Database db,
			string[] com,
			SQLiteConnection con,
			SQLiteTransaction trans,
			bool isSqlServer)
		{
			if (dbType == DatabaseType.MSSQL)
			{
				con.ChangeDatabase(db.InitialCatalog);
			}
			SQLiteCommand command = null;
			// Each element is executed as one whole statement, so every statement in a script must
			// fit on a single line.
			foreach (string text in com)
			{
				command = new SQLiteCommand(text, con, trans);
				command.ExecuteNonQuery();
			}
		}

		/*
		 * ************************************************************
		 * Method:       ReadCommand (Public)
		 * 
		 * Purpose       Reads the lines of the file at path
		 * 
		 * ************************************************************
		 */
		public static string[] ReadCommand(
			string path)
		{
			// Returns one element per line of the file, in order.
			string[] commands = null;

			FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
			StreamReader reader = new StreamReader(file);
			ArrayList arry = new ArrayList();
        
			// Peek returns -1 at end of file; because of the "> 0" test, reading also stops early
			// if the next character has code 0.
			while (reader.Peek() > 0)
			{
				arry.Add(reader.ReadLine());
			}

			commands = new string[arry.Count];
			for (int i = 0; i < arry.Count; i++)
			{
				commands[i] = (string)arry[i];
			}

			file.Close();

			return commands;
		}
	}
}
