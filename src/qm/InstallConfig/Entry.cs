/*
 * Console entry point that builds a fresh SQLite database from two arguments, the database file
 * path and the script folder, and returns silently if either is missing. It deletes any existing
 * file, runs Database.Create with schema creation and logs the result or any exception.
 */
using System;

namespace qm.InstallConfig
{
	class Entry
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		/// 

		[STAThread]
		static void Main(string[] args)
		{
			try
			{
				if (args.Length < 2)
				{
					return;
				}
				string dBase = args[0];
				string dir = args[1] + "\\";

				// Removed DB file if it already exists
				if (System.IO.File.Exists(dBase))
					System.IO.File.Delete(dBase);

				Database db = new Database();

				db.Type = Database.DatabaseType.SQLITE;
				bool flag =	db.Create(true,
					dir,
					"Default",
					dBase,
					"",
					"",
					"");
				if (flag)
					VrUtils.LogMessage("Initial database successfully created");
				else
					VrUtils.LogMessage("Initial database creation failed");
			}
			catch (System.Data.OleDb.OleDbException e)
			{
				VrUtils.LogMessage(e);
			}
			catch (Exception e)
			{
				VrUtils.LogMessage(e);
			}
		}
	}
}
