using System;
using System.Collections;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using qm.config;

namespace qm
{
	/// <summary>
	/// Summary description for Database.
	/// </summary>
	public class Database
	{
		private string name;
		private string provider;
		private string dataSource;
		private string initialCatalog;
		private string userId;
		private string password;
		/// <summary>
		/// Create branches on this value, so set Type before calling Create; a Database built by
		/// either constructor starts as SQLITE.
		/// </summary>
		private DatabaseType dbType = DatabaseType.SQLITE;

		//Database types that we support
		public enum DatabaseType
		{
			ACCESS = 1,
			MSSQL = 2,
			ORACLE = 3,
			MYSQL = 4,
			POSTGRES = 5,	//We dont have any supporting classes for this database type so we can not create a Postgres-based database.
			SQLITE = 6
		}

		public Database()
		{ }

		public Database(string nam, string prov, string dSource, string iCatalog, string uId, string pwd)
		{
			name = nam;
			provider = prov;
			dataSource = dSource;
			initialCatalog = iCatalog;
			userId = uId;
			password = pwd;
		}

		/// <summary>
		/// This function will display the value of the Name property. That means that nice names will be displayed
		/// in e.g. the ComboBox.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return name;
		}

		/// <summary>
		/// Return the SQL script filename to create the data for the installed UI language. If scripts for several
		/// languages are available in the scriptFolderPath, select the one that matches the installed UI Culture of the system. It
		/// expected to have the following naming convention:
		/// 
		///   CreateData.<"Two letter language code" according to ISO-639-1>.sql
		///   
		/// - and will fallback on 'CreateData.sql' if not files is found to match the installed UI Culture (the default CreateData.sql
		/// should ideally be the English language script.)
		/// </summary>
		/// <returns></returns>
		public string GetDataScriptFilePath(string scriptFolderPath)
		{
			//First check for && use the file that matches the language of the installed UI Culture
			string sLanguage = System.Globalization.CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
			// For an installed UI culture of German this gives "CreateData.de.sql". The folder
			// path is joined by plain concatenation, so it must end with a separator, e.g.
			// "Scripts\" + "CreateData.de.sql".
			string dataScriptFile = "CreateData." + sLanguage + ".sql";
			string dataScriptFilePath = scriptFolderPath + dataScriptFile;

			// Only the language file is checked for existence. The fallback "CreateData.sql" path
			// is returned unchecked, and opening it later throws if it is absent.
			if (File.Exists(dataScriptFilePath))
				return dataScriptFilePath;
			else
				return scriptFolderPath + "CreateData.sql";
		}

		#region Properties

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string Provider
		{
			get { return provider; }
			set { provider = value; }
		}

		public string DataSource
		{
			get { return dataSource; }
			set { dataSource = value; }
		}

		public string InitialCatalog
		{
			get { return initialCatalog; }
			set { initialCatalog = value; }
		}

		public string UserId
		{
			get { return userId; }
			set { userId = value; }
		}

		public string Password
		{
			get { return password; }
			set { password = value; }
		}

		public DatabaseType Type
		{
			get { return dbType; }
			set { dbType = value; }
		}

		#endregion

		/// <summary>
		/// Creates a database.
		/// </summary>
		/// <param name="bNew">True if the database is new. Could also be false is this is a new site for an existing database.</param>
		/// <param name="scriptPath">Where to find the scripts used to create the database.</param>
		/// <param name="name">Name of the new database.</param>
		/// <param name="location">Where to create the new database.</param>
		/// <param name="server">Name of the server.</param>
		/// <param name="user">User name in case we use a database server like MsSQL or Oracle.</param>
		/// <param name="password">Password, in case we use a database server like MsSQL or Oracle.</param>
		/// <returns>True if it was possible to successfully create the database.</returns>
		public bool Create(bool bNew, string scriptPath, string name, string location, string server, string user, string password)
		{
			// These stay null for ACCESS, MYSQL and POSTGRES because only SQLITE, MSSQL and ORACLE
			// have a branch. The data script below runs only when a branch has set db.
			Database db = null;
			SQLiteConnection conn = null;
			SQLiteTransaction trans = null;
			SQLiteCommand comm = null;

			try
			{
				if (dbType == DatabaseType.SQLITE)
				{
					//First we need to check if we need to create the database or if
					//we just want to create a site inside an SQLite database. (The DB file already exist)
					String SQLconnectStr = "Data Source=" + location;
					conn = new SQLiteConnection(SQLconnectStr);
					conn.Open();
					// The whole script run shares this one transaction, so a failing line rolls
					// back every earlier line.
					trans = conn.BeginTransaction();
					db = new Database(name,"",location,"","","");
					// The registry entry is written before any script runs and lies outside the
					// transaction, so a rollback does not remove it.
					RegistryAccess.AddDatabase(db);
                    if (bNew)
                    {
                        // When bNew is false the schema is left alone, but the default data script
                        // below still runs against the existing file.
                        ExecuteSQLScript(db, ReadCommand(scriptPath + "CreateSchemaSqlite.sql"), conn, trans, false);
                    }
				}
				else if (dbType == DatabaseType.MSSQL)
				{
					string SQLconnectStr = null;
					SQLconnectStr = "Provider=sqloledb;Data Source=" + server + ";Initial Catalog=Master;" + "User Id=" + user + ";Password=" + password + ";";
					conn = new SQLiteConnection(SQLconnectStr);
					conn.Open();
					trans = conn.BeginTransaction();
					if(bNew)
					{
						// With name "QM" and location "C:\Data\" the files become
						// C:\Data\QM_Data.MDF and C:\Data\QM_Log.LDF, so location must end with a
						// separator. Initial sizes are 2 and 1 MB, and each grows by 10%.
						string query = "USE MASTER CREATE DATABASE [" + name + "]  " +
							"ON (NAME = N'" + location + name + "_Data', FILENAME = N'" + location + name + "_Data.MDF' ," +
							" SIZE = 2, FILEGROWTH = 10%) " +
							"LOG ON (NAME = N'" + location + name + "_Log', FILENAME = N'" + location + name + "_Log.LDF' ," +
							" SIZE = 1, FILEGROWTH = 10%)";
						comm = new SQLiteCommand(query, conn, trans);
						comm.ExecuteNonQuery();
					}
					// The catalog is set to the new database name so that ExecuteSQLScript can
					// switch into it before running the scripts.
					db = new Database(name,"sqloledb", server,name,user,password);
					RegistryAccess.AddDatabase(db);
					if(bNew)
					{
						ExecuteSQLScript(db, ReadCommand(scriptPath + "CreateSchemaMssql.sql"), conn, trans, true);
					}
				}
				else if (dbType == DatabaseType.ORACLE)
				{
					// Login to Oracle instance: user needs DBA privileges else we will fail when creating users further down
					string SQLconnectStr = "Provider=OraOLEDB.Oracle;Data Source=" + name + ";User Id=" + user + ";Password=" + password + ";";
					conn = new SQLiteConnection(SQLconnectStr);
					conn.Open();
					// The server argument is used here as the default tablespace name. This first
					// connection must have the right to create users and grant privileges.
					comm = new SQLiteCommand("Create user " + user + " identified by " + password + " default tablespace " + server, conn);
					comm.ExecuteNonQuery(); // Create new user
					// Grant connect and resource privileges to new user
					comm.CommandText = " grant connect,resource to " + user;
					comm.ExecuteNonQuery();
					conn.Close();
					// The admin connection is closed, and the scripts then run as the newly
					// created user against the instance named by location.
					SQLconnectStr = "Provider=OraOLEDB.Oracle;Data Source=" + location + ";User Id=" + user + ";Password=" + password + ";";
					conn = new SQLiteConnection(SQLconnectStr);
					conn.Open();
					trans = conn.BeginTransaction();
					db = new Database(name,"Oracle.OraOledb", server,name,user,password);
					RegistryAccess.AddDatabase (db);
					if(bNew)
					{
						ExecuteSQLScript(db, ReadCommand(scriptPath + "CreateSchemaOracle.sql"), conn, trans, false);
					}
				}
			
				if (db != null)
				{
					// Read & Execute the SQL script that contains default data values
					// (will appropriately translate the displayed locale values when required)
					ExecuteSQLScript(db, ReadCommand(GetDataScriptFilePath(scriptPath)), conn, trans, dbType == DatabaseType.MSSQL);
				}
				
				trans.Commit();
				conn.Close();
			}
			catch (Exception exc)
			{
				// Rollback and close happen before rethrowing. "throw exc" restarts the
				// exception's stack trace at this line.
				if (trans != null) trans.Rollback();
				if (conn != null) conn.Close(); 
				throw exc;
			}

			// Success is always reported as true; any failure reaches the caller as an exception,
			// never as false.
			return true;	//No errors
		}

		//This function handle the difference between an SQLite database script and a
		//MsSQL script.
		public void ExecuteSQLScript(Database db, System.String[] com, SQLiteConnection con, SQLiteTransaction trans, bool isSqlServer)
		{
			// For MSSQL the connection was opened on Master, so it must move into the new catalog
			// first, or the tables would be created in Master.
			if(dbType == DatabaseType.MSSQL)
			{
				con.ChangeDatabase(db.InitialCatalog);	//We need to change db to actually store the values there...
			}
			SQLiteCommand comm = null;
			// Each line of the script is sent as a separate command, so a statement must not span
			// several lines.
			foreach (System.String current in com)
			{
				comm = new SQLiteCommand (current, con, trans);
				comm.ExecuteNonQuery ();
			}
		}

		//Reads the commands from a text-file. The commands have to be separated by new lines.
		public static string [] ReadCommand (string path)
		{
			String [] commandS = null;
			FileStream file = new FileStream (path, FileMode.Open, FileAccess.Read);
			StreamReader reader = new StreamReader (file);

			ArrayList list = new ArrayList();
			// Peek returns -1 at end of file, which ends the loop. An empty line still starts with
			// a newline character, so it does not stop the read.
			while (reader.Peek () > 0)
			{
				list.Add(reader.ReadLine());
			}

			commandS = new String[list.Count];
			for(int i=0; i<list.Count; i++)
			{
				commandS[i] = (String) list[i];
			}

			file.Close ();
			return commandS;
		}
	}
}
