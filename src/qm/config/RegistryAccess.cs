using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Text;

namespace qm
{
	namespace config
	{
		/// <summary>
		/// Deals with all reading and writing to the registry
		/// </summary>
		public class RegistryAccess
		{
			/// <summary>
			/// Win32 INI-file functions, used only by the private INI helpers below.
			/// </summary>
			[DllImport("kernel32")]
			static extern long WritePrivateProfileString(
				string section, 
				string key, 
				string val, 
				string filePath);
			
			[DllImport("kernel32")]
			static extern int GetPrivateProfileString(
				string section, 
				string key, 
				string def, 
				StringBuilder retVal, 
				int size, 
				string filePath);

			/// <summary>
			/// Default constructor
			/// </summary>
			public RegistryAccess()
			{
			}
						
			/// <summary>
			/// Gets all the <see cref="Database">Databases</see> from the registry.
			/// </summary>
			/// <returns>Returns an array of the <see cref="Database">Databases</see> from the registry</returns>
			public static Database[] GetDatabases()
			{
				// Each subkey name becomes a Database.Name, and its values fill the other fields.
				// A missing value leaves that field null. If this key does not exist,
				// GetSubKeyNames throws.
				String path = "SOFTWARE\\Cylalio\\vManage\\Databases";
				string[] subKeys = GetSubKeyNames(path);
				Database[] dbs = new Database[subKeys.Length];
				for(int i = 0; i < dbs.Length; ++i)
				{
					dbs[i] = new Database();
					dbs[i].Name = subKeys[i];
					dbs[i].Provider = GetValue(path + "\\" + subKeys[i], "Provider");
					dbs[i].DataSource = GetValue(path + "\\" + subKeys[i], "DataSource");
					dbs[i].InitialCatalog = GetValue(path + "\\" + subKeys[i], "InitialCatalog");
					dbs[i].UserId = GetValue(path + "\\" + subKeys[i], "UserId");
					dbs[i].Password = GetValue(path + "\\" + subKeys[i], "Password");
				}
				return dbs;
			}

			/// <summary>
			/// Gets an application path from the registry based on <c>appName</c>. 
			/// </summary>
			/// <param name="appName">The name of the application. Not case sensitive.</param>
			/// <returns>Returns the application path as a string.</returns>
			public static string GetAppPath(string appName)
			{
                // For example, appName "Foo" reads the value "Application" under ...\Foo\Bin.
                String path = "SOFTWARE\\Cylalio\\" + appName + "\\Bin";
				return RegistryAccess.GetValue(path, "Application");
			}

			/// <summary>
			/// Gets the test runner path from the registry. 
			/// </summary>
			public static string GetTestRunnerPath()
			{
				String path = "SOFTWARE\\Cylalio\\vManage\\Bin";
				return RegistryAccess.GetValue(path, "TestRunner");
			}
			
			
			/// <summary>
			/// Adds the specified Database to the registry. 
			/// </summary>
			/// <param name="db">The object to add to the registry.</param>
			public static void AddDatabase(Database db)
			{
				String path = "SOFTWARE\\Cylalio\\vManage\\Databases";
				// The subkey must exist before SetValue, because SetValue only opens keys. If the
				// subkey already exists it is reused, so adding a database with an existing name
				// overwrites its values.
				RegistryAccess.CreateSubKey(path, db.Name);
				RegistryAccess.SetValue(path + "\\" + db.Name, "Provider", db.Provider);
				RegistryAccess.SetValue(path + "\\" + db.Name, "DataSource", db.DataSource);
				RegistryAccess.SetValue(path + "\\" + db.Name, "InitialCatalog", db.InitialCatalog);
				RegistryAccess.SetValue(path + "\\" + db.Name, "UserId", db.UserId);
				RegistryAccess.SetValue(path + "\\" + db.Name, "Password", db.Password);
			}
			
			/// <summary>
			/// Gets a string value from the registry. There is no error checking done, so if root doesn't
			/// exist, null will be returned. If key doesn't exist, null will be returned. 
			/// </summary>
			/// <param name="root">Full path to the key.</param>
			/// <param name="key">Specific value to be retrieved</param>
			/// <returns>Returns the retrieved value from the registry for the specified key located under
			/// the specified root. If no value is returned by the registry for the value, this method returns
			/// null.</returns>
			public static string GetValue(string root, string key)
			{
				// The key is opened read-only. Values that are not strings come back through
				// ToString.
				RegistryKey hklm = Registry.LocalMachine.OpenSubKey(root);
				if(hklm == null)
					return null;
				object val = hklm.GetValue(key);
				if(val == null)
					return null;
				else
					return val.ToString();
			}
			
			/// <summary>
			/// Gets a value from the default Cylalio vManage root in the registry located at 
			/// "SOFTWARE\\Cylalio\\vManage\\Bin". 
			/// </summary>
			/// <param name="key">The name of the value to retrieve.</param>
			/// <returns>Returns the retrieved value from the registry for the specified key located under
			/// the specified root. If no value is returned by the registry for the value, this method returns
			/// null.</returns>
			public static string GetValue(string key)
			{
				return GetValue("SOFTWARE\\Cylalio\\vManage\\Bin", key);
			}

			/// <summary>
			/// Sets a string value in the registry. There is no error checking done, so if root doesn't
			/// exist, an exception will be thrown. If key doesn't exist, it will be created.
			/// </summary>
			/// <param name="root">Full path to the key.</param>
			/// <param name="key">Specific value to be set</param>
			/// <param name="val">Value for the key</param>
			public static void SetValue(string root, string key, string val)
			{
				// OpenSubKey returns null for a missing key, so a missing root fails here. A
				// string val is stored as a string value, and a null val throws, so every Database
				// field must be set before AddDatabase. Opening for write under HKEY_LOCAL_MACHINE
				// normally needs administrator rights.
				RegistryKey hklm = Registry.LocalMachine.OpenSubKey(root, true);
				hklm.SetValue(key, val);
			}

			/// <summary>
			/// Sets a value in the default Cylalio vManage root in the registry located 
			/// at "SOFTWARE\\Cylalio\\vManage\\Bin". If the key does not already 
			/// exist, it will be created.
			/// </summary>
			/// <param name="key">The name of the value to set.</param>
			/// <param name="val">The value to set for the key.</param>
			public static void SetValue(string key, string val)
			{
				RegistryAccess.SetValue("SOFTWARE\\Cylalio\\vManage\\Bin", key, val);
			}

			/// <summary>
			/// Returns the names of the sub-keys under the key specified in param key
			/// </summary>
			/// <param name="key">The key that you are looking for the sub keys of</param>
			/// <returns>A string[] of the subkeys</returns>
			private static string[] GetSubKeyNames(string key)
			{
				RegistryKey hklm = Registry.LocalMachine.OpenSubKey(key);
				return hklm.GetSubKeyNames();
			}
			
			/// <summary>
			/// Creates a subkey of the specified root.
			/// </summary>
			/// <param name="root">The root to which the key will be added.</param>
			/// <param name="key">The name of the key to create.</param>
			private static void CreateSubKey(string root, string key)
			{
				// The parent key must already exist. If the subkey already exists, it is opened
				// rather than replaced.
				RegistryKey hklm = Registry.LocalMachine.OpenSubKey(root, true);
				hklm.CreateSubKey(key);
			}

			/// <summary>
			///    Adds or replaces a value in an INI file
			/// </summary>
			/// <param name="sPath">Path to the INI file</param>
			/// <param name="sSection">Section to add the value to</param>
			/// <param name="sKey">Key referring to the value</param>
			/// <param name="sValue">Value to go in the INI file.</param>
			private static void IniWriteValue(string sPath, string sSection, string sKey, string sValue)
			{
				// A null sValue removes the key, and a null sKey removes the whole section.
				WritePrivateProfileString( sSection, sKey, sValue, sPath );
			}

			/// <summary>
			///    Retreives a value from an INI file
			/// </summary>
			/// <param name="sPath">Path to the INI file</param>
			/// <param name="sSection">Section the key is in.</param>
			/// <param name="sKey">The key to the value.</param>
			/// <returns>Returns the retreived string.</returns>
			private static string IniReadValue(string sPath, string sSection, string sKey)
			{
				// The 255-character buffer bounds the result, so longer values come back cut to
				// 254 characters. A missing section or key yields the empty default.
				StringBuilder sRet = new StringBuilder( 255 );
				GetPrivateProfileString( sSection, sKey, "", sRet, 255, sPath );
				return sRet.ToString();
			}
		}
	}
}
