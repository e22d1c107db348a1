/*
 * Reads and writes settings under HKEY_LOCAL_MACHINE. Each database is stored as one subkey, named
 * after the database, with Provider, DataSource, InitialCatalog, UserId and Password string
 * values, and application paths are values of a Bin key. GetDatabases and AddDatabase map between
 * those subkeys and Database objects through the shared GetValue, SetValue and CreateSubKey
 * helpers. The kernel32 profile-string imports back the INI read and write helpers.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Text;
using qm;
using Microsoft.Win32;

namespace qm.config
{
	public class RegistryAccess
	{
		#region Dll Imports
		[DllImport("kernel32")]
		private static extern long WritePrivateProfileString(string section, string key,  string val, string filePath);
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string section, string key,  string def, StringBuilder retVal, int size, string filePath);
		#endregion

		/// <summary>
        /// Constructor
        /// </summary>
        public RegistryAccess()
        {
        }

		public static Database[] GetDatabases()
		{
			// Each subkey name becomes a Database's Name. A value missing from that subkey comes
			// back as null.
			string registryPath = @"SOFTWARE\Cylalio\vManage\Databases";

			string[] names = GetSubKeyNames(registryPath);
			Database[] retval = new Database[names.Length];

			for (int i = 0; i < retval.Length; i++)
			{
				retval[i] = new Database();
				retval[i].Name = names[i];
				retval[i].Provider = GetValue(registryPath + @"\" + names[i], "Provider");
				retval[i].DataSource = GetValue(registryPath + @"\" + names[i], "DataSource");
				retval[i].InitialCatalog = GetValue(registryPath + @"\" + names[i], "InitialCatalog");
				retval[i].UserId = GetValue(registryPath + @"\" + names[i], "UserId");
				retval[i].Password = GetValue(registryPath + @"\" + names[i], "Password");
			}
			return retval;
		}

		public static string GetAppPath(string appName)
		{
			// For "vManage" this reads HKLM\SOFTWARE\Cylalio\vManage\Bin, value "Application".
			string registryPath = @"SOFTWARE\Cylalio\" + appName + @"\Bin";
			return GetValue(registryPath, "Application");
		}

		public static string GetTestRunnerPath()
		{
			string registryPath = @"SOFTWARE\Cylalio\vManage\Bin";
			return GetValue(registryPath, "TestRunner");
		}

		public static void AddDatabase(Database db)
		{
			string registryPath = @"SOFTWARE\Cylalio\vManage\Databases";

			// The subkey must exist before SetValue opens it for writing. If it is already there,
			// CreateSubKey opens it, so adding an existing name overwrites its values.
			CreateSubKey(registryPath, db.Name);

			SetValue(registryPath + @"\" + db.Name, "Provider", db.Provider);
			SetValue(registryPath + @"\" + db.Name, "DataSource", db.DataSource);
			SetValue(registryPath + @"\" + db.Name, "InitialCatalog", db.InitialCatalog);
			SetValue(registryPath + @"\" + db.Name, "UserId", db.UserId);
			SetValue(registryPath + @"\" + db.Name, "Password", db.Password);
		}

		#region Private part

		/// <summary>
		/// OpenSubKey returns null for a path that does not exist, so a missing key makes GetValue
		/// throw NullReferenceException, while a missing value returns null.
		/// </summary>
		public static string GetValue(string root, string key)
		{
			RegistryKey rk;
			rk = Registry.LocalMachine.OpenSubKey(root);
			Object o = rk.GetValue(key);
			if (o == null)
				return null;
			return o.ToString();
		}

		/// <summary>
		/// The single-argument overloads of GetValue and SetValue default to the same Bin key that
		/// GetAppPath reads.
		/// </summary>
		public static string GetValue(string key)
		{
			return GetValue(@"SOFTWARE\Cylalio\vManage\Bin", key);
		}

		public static void SetValue(string root, string key, string val)
		{
			RegistryKey rk;
			rk = Registry.LocalMachine.OpenSubKey(root, true);
			rk.SetValue(key, val);
		}

		public static void SetValue(string key, string val)
		{
			SetValue(@"SOFTWARE\Cylalio\vManage\Bin", key, val);
		}

		private static string[] GetSubKeyNames(string key)
		{
			RegistryKey rk;
			rk = Registry.LocalMachine.OpenSubKey(key);
			string[] retval = rk.GetSubKeyNames();
			return retval;
		}

		private static void CreateSubKey(string root, string key)
		{
			RegistryKey rk;
			rk = Registry.LocalMachine.OpenSubKey(root, true);
			rk.CreateSubKey(key);
		}

		/// <summary>
		/// Write Data to the INI File
		/// </summary>
		/// <PARAM name="Section"></PARAM>
		/// Section name
		/// <PARAM name="Key"></PARAM>
		/// Key Name
		/// <PARAM name="Value"></PARAM>
		/// Value Name
		private static void IniWriteValue(string sPath, string sSection, string sKey, string sValue)
		{
			WritePrivateProfileString(sSection,sKey,sValue,sPath);
		}
 
		/// <summary>
		/// Read Data Value From the Ini File
		/// </summary>
		/// <PARAM name="Section"></PARAM>
		/// <PARAM name="Key"></PARAM>
		/// <PARAM name="Path"></PARAM>
		/// <returns></returns>
		private static string IniReadValue(string sPath, string sSection, string sKey)
			{
			// A value longer than 254 characters is truncated to fit the 255-character buffer, and
			// a missing key yields the empty default.
			StringBuilder temp = new StringBuilder(255);
			int i = GetPrivateProfileString(sSection,sKey,"",temp, 255, sPath);
			return temp.ToString();
		}
		#endregion
	}
}
