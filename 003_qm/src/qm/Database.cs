/*
 * Holds the connection details for one named database and creates a new database from SQL script
 * files. Create picks a branch by the Type property, opens a connection and a transaction, records
 * the database through RegistryAccess.AddDatabase, runs a schema script when asked to, then runs
 * the data script chosen by GetDataScriptFilePath before committing. ReadCommand turns a script
 * file into one command per line, and ExecuteSQLScript runs those commands in order on the shared
 * connection and transaction. A failure rolls the transaction back, closes the connection and
 * rethrows.
 */
using System;
using System.IO;
using System.Data.SQLite;
using qm.config;

namespace qm
{
    /// <summary>
    /// Summary description for Database.
    /// </summary>
    public class Database
    {

        #region Declaration Section
        /// <summary>
        /// Members are numbered explicitly from 1, so no member has the value 0.
        /// </summary>
        public enum DatabaseType{ACCESS = 1, MSSQL =2, ORACLE = 3, MYSQL = 4, POSTGRES = 5, SQLITE = 6}

        private string name;
        private string provider;
        private string dataSource;
        private string initialCatalog;
        private string userId;
        private string password;
        /// <summary>
        /// Neither constructor sets this field, so a new instance takes the SQLite branch in Create
        /// until Type is set.
        /// </summary>
        private DatabaseType dbType = DatabaseType.SQLITE;
        #endregion

        #region Constructors section
        public Database(){}
        public Database(string nam,string prov,string dSource,string iCatalog,string uId,string pwd)
        {
            name = nam;
            provider = prov;
            dataSource = dSource;
            initialCatalog = iCatalog;
            userId = uId;
            password = pwd;
        }
        #endregion

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// The folder path is joined to the file name with no separator, so it must end with one.
        /// With an installed UI culture of "fr" the method first looks for "CreateData.fr.sql" and
        /// falls back to "CreateData.sql" when that file is absent.
        /// </summary>
        public string GetDataScriptFilePath(string scriptFolderPath)
        {
            string filePath = "";
            string language = System.Globalization.CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
            string file = "CreateData." + language + ".sql";
            filePath = scriptFolderPath + file;
            if(File.Exists(filePath))
                return filePath;
            return scriptFolderPath + "CreateData.sql";
        }

        #region Properties Section
        public string Name
        {
            get{return  name;}
            set{name = value;}
        }
        public string Provider
        {
            get{return  provider;}
            set{provider = value;}
        }
        public string DataSource
        {
            get{return  dataSource;}
            set{dataSource = value;}
        }
        public string InitialCatalog
        {
            get{return  initialCatalog;}
            set{initialCatalog = value;}
        }
        public string UserId
        {
            get{return  userId;}
            set{userId = value;}
        }
        public string Password
        {
            get{return  password;}
            set{password = value;}
        }
        public DatabaseType Type
        {
            get{return  dbType;}
            set{dbType= value;}
        }
        #endregion

        /// <summary>
        /// Returns true on success and throws on any failure. Only the SQLite, MSSQL and Oracle
        /// branches open a connection and set db; for any other type, db, conn and trans stay null.
        /// The name, location, server, user and password arguments are read in different ways by
        /// each branch.
        /// </summary>
        public bool Create(bool bNew,string scriptPath,string name,string location,string server, string user, string password)
        {
            Database db = null;
            SQLiteConnection conn = null;
            SQLiteTransaction trans = null;
            SQLiteCommand dbcommand = null;
            try
            {
                if(dbType == DatabaseType.SQLITE)
                {
                    // For SQLite the location is the database file path, and the record is saved
                    // with only the name and that path.
                    conn = new SQLiteConnection("Data Source=" + location);
                    conn.Open();
                    trans = conn.BeginTransaction();
                    db = new Database(name,"",location,"","","");
                    RegistryAccess.AddDatabase(db);
                    if(bNew == true)
                        ExecuteSQLScript(db,ReadCommand(scriptPath + "CreateSchemaSqlite.sql"),conn,trans,false);
                }
                else if(dbType == DatabaseType.MSSQL)
                {
                    conn = new SQLiteConnection("Provider=sqloledb;Data Source="+server+";Initial Catalog=Master;User Id="+user+";Password="+password+";");
                    conn.Open();
                    trans = conn.BeginTransaction();
                    if(bNew == true)
                    {
                        // The file base is location plus name, so location "C:\data\" and name
                        // "qm" give "C:\data\qm_Data.MDF" and "C:\data\qm_Log.LDF". Single quotes
                        // are doubled because the value sits inside N'...' literals, and any "]"
                        // in the name is doubled because the name sits inside brackets.
                        string fileBase = QuoteLiteral(location + name);
                        dbcommand = new SQLiteCommand("USE MASTER CREATE DATABASE [" + name.Replace("]", "]]") +
                                                      "]  ON (NAME = N'" +fileBase+"_Data', FILENAME = N'"+fileBase+"_Data.MDF' , SIZE = 2, FILEGROWTH = 10%) LOG ON (NAME = N'"+fileBase+"_Log', FILENAME = N'"+fileBase+"_Log.LDF' , SIZE = 1, FILEGROWTH = 10%)", conn, trans);
                        dbcommand.ExecuteNonQuery();
                    }
                    db = new Database(name,"sqloledb",server,name,user,password);
                    RegistryAccess.AddDatabase(db);
                    if(bNew == true)
                        ExecuteSQLScript(db,ReadCommand(scriptPath + "CreateSchemaMssql.sql"),conn,trans,true);
                }
                else if(dbType == DatabaseType.ORACLE)
                {
                    // This first connection uses name as the data source and only creates the user
                    // and grants its rights; it has no transaction and is closed before the schema
                    // work starts.
                    conn = new SQLiteConnection("Provider=OraOLEDB.Oracle;Data Source="+name+";User Id="+user+";Password="+password+";");
                    conn.Open();
                    // User and tablespace are upper-cased before quoting, because quoted Oracle
                    // identifiers keep their case.
                    dbcommand = new SQLiteCommand("Create user "+QuoteIdentifier(user.ToUpperInvariant())+" identified by "+QuoteIdentifier(password)+" default tablespace "+QuoteIdentifier(server.ToUpperInvariant()),conn);
                    dbcommand.ExecuteNonQuery();
                    dbcommand.CommandText = " grant connect,resource to "+QuoteIdentifier(user.ToUpperInvariant());
                    dbcommand.ExecuteNonQuery();
                    conn.Close();

                    // The second connection uses location as the data source, and the schema and
                    // data scripts run on it under one transaction.
                    conn = new SQLiteConnection("Provider=OraOLEDB.Oracle;Data Source="+location+";User Id="+user+";Password="+password+";");
                    conn.Open();
                    trans = conn.BeginTransaction();
                    db = new Database(name,"Oracle.OraOledb",server,name,user,password);
                    RegistryAccess.AddDatabase(db);
                    if(bNew == true)
                        ExecuteSQLScript(db,ReadCommand(scriptPath + "CreateSchemaOracle.sql"),conn,trans,false);
                }

                // The data script runs for each handled type, whether or not the schema script was
                // run; the last argument is true only for MSSQL.
                if(db!=null)
                    ExecuteSQLScript(db,ReadCommand(GetDataScriptFilePath(scriptPath)),conn,trans,dbType == DatabaseType.MSSQL);

                trans.Commit();
                conn.Close();
            }
            catch(Exception ex)
            {
                // The transaction is rolled back before the connection is closed, so nothing from
                // the scripts is committed.
                if(trans != null)
                    trans.Rollback();
                if(conn!=null)
                    conn.Close();
                throw(ex);
            }
            return true;
        }

        /// <summary>
        /// Doubles each single quote for use inside an SQL string literal, so "O'Brien" becomes
        /// "O''Brien".
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Wraps the value in double quotes and doubles any quote inside it, so a"b becomes "a""b".
        /// </summary>
        private static string QuoteIdentifier(string value)
        {
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

            /// <summary>
            /// The database switch depends on this instance's Type, not on db; for MSSQL it moves
            /// the connection to db.InitialCatalog before the commands run. Each entry runs as its
            /// own command, in array order, inside the given transaction.
            /// </summary>
            public void ExecuteSQLScript(Database db, string[] com, SQLiteConnection con,SQLiteTransaction trans,bool isSqlServer)
        {
            if(dbType == DatabaseType.MSSQL) 
                con.ChangeDatabase(db.InitialCatalog);

            SQLiteCommand cmd = null;
            for(int index=0;index<com.Length;++index)
            {
                cmd = new SQLiteCommand(com[index], con, trans);
                cmd.ExecuteNonQuery();
            }
        }

        public static string[] ReadCommand(string path)
        {
            string[] commands = null;

            FileStream fs = new FileStream (path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader (fs);
            System.Collections.ArrayList scommands = new System.Collections.ArrayList();

            // Reading stops at end of file, where Peek returns -1, and also when the next
            // character has code 0. Each line, blank ones included, becomes one command, so a
            // statement cannot span lines.
            while(sr.Peek() > 0)
                scommands.Add(sr.ReadLine());

            commands = new string[scommands.Count];
            for(int i = 0 ;i < scommands.Count;i++)
                commands[i] = (string) scommands[i];
           
            fs.Close();
            return commands;
        }
    }
}
