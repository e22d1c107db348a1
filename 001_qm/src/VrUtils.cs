/*
 * Logging, epoch-time and object-type helpers. Each LogMessage overload formats its text and
 * passes it to DebugOutput, which appends one line to a log file. The log file path is resolved
 * once, when the class initializes, from the application path held in the registry, and a mutex
 * named after the current process id serializes the writes. The integer constants identify object
 * kinds, which DecodeObject and DecodeObjects turn into display names.
 */
using System;
using System.Management;
using System.Data.OleDb;
using System.IO;
using Microsoft.Win32;
using System.Threading;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;

using qm.config;

namespace qm 
{
	public class VrUtils
	{
		/// <summary>
		/// Object-kind codes. Codes not matched in DecodeObject, such as ISSUEHISTORY_INDEX or
		/// TESTSTEP_INDEX, decode to "Unknown".
		/// </summary>
		public const int UNKNOWN_INDEX = 0;
		public const int REQUIREMENTS_INDEX = 1;
		public const int TESTS_INDEX = 2;
		public const int ISSUES_INDEX = 3;
		public const int SCHEDULES_INDEX = 4;
		public const int ISSUEHISTORY_INDEX = 5;
		public const int ISSUEWORKFLOW_INDEX = 6;

		public const int PROJECTS_INDEX = 11;
		public const int MODULES_INDEX = 12;
		public const int BUILDS_INDEX = 13;
		public const int RELEASES_INDEX = 14;

		public const int USERS_INDEX = 15;
		public const int GROUPS_INDEX = 16;
		public const int GROUPTYPES_INDEX = 17;
		public const int PERMISSIONS_INDEX = 18;

		public const int REQUIREMENTTYPE_INDEX = 19;
		public const int TESTTYPE_INDEX = 20;
		public const int ISSUETYPE_INDEX = 21;

		public const int PRIORITY_INDEX = 22;
		public const int FREQUENCY_INDEX = 23;
		public const int SEVERITY_INDEX = 24;
		public const int STATUS_INDEX = 25;
		public const int PLATFORM_INDEX = 26;
		public const int TESTRESULT_INDEX = 27;
		public const int RESOLUTIONS_INDEX = 28;

		public const int SYSTEM_INDEX = 40;
		public const int FILTERS_INDEX = 41;

		public const int TESTSTEP_INDEX = 101;
		public const int TESTRUN_INDEX = 102;
		public const int TESTSTEPRUN_INDEX = 103;
  

		/// <summary>
		/// Writes the machine info to the log file.
		/// </summary>
		public static void LogMessage()
		{
			string text = "**************************************************";

			// Log it.
			VrUtils.LogMessage(text);

			// The separator above is logged first; then each instance returned by the WMI
			// Win32_OperatingSystem query appends its fields to this one text.
			text = String.Empty;
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\.\root\cimv2");
			System.Management.ObjectQuery theQuery = new System.Management.ObjectQuery("SELECT * FROM Win32_OperatingSystem");
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theQuery);
			System.Management.ManagementObjectCollection theQueryCollection = theSearcher.Get();
			foreach (ManagementObject M in theQueryCollection)
			{
				string csdVer;
				csdVer = (string) M["CSDVersion"];
				// CSDVersion holds the service-pack string. When it is null the caption is logged
				// with no suffix; otherwise a space separates the two.
				if (csdVer == null)
					csdVer = "";
				else
					csdVer = " " + csdVer;

				text += String.Format("OS Name: {0}, ", M["Caption"] + csdVer);
				// WMI reports these sizes in kilobytes, so 8388608 KB is logged as 8192 MB.
				// Convert.ToInt32 rounds any fraction.
				text += String.Format("Total Physical Memory: {0} MB, ", Convert.ToInt32((float.Parse(M["TotalVisibleMemorySize"].ToString()) / 1024)));
				text += String.Format("Free Physical Memory: {0} MB.", Convert.ToInt32((float.Parse(M["FreePhysicalMemory"].ToString()) / 1024)));
			}
			VrUtils.LogMessage(text);
		}

		/// <summary>
		/// Writes an exception to the log file.
		/// </summary>
		/// <param name="e"></param>
		public static void LogMessage(Exception e)
		{
			// The message and the stack trace are joined with no separator.
			string text = e.Message;
			text += e.StackTrace;
			VrUtils.LogMessage(text);
		}
		
		/// <summary>
		/// Writes the message to the log file.
		/// </summary>
		/// <param name="sMessage">String - The message to write to the log.</param>
		public static void LogMessage(string sMessage)
		{
			string text = System.DateTime.Now.ToString() + ": ";
			text += sMessage;

			DebugOutput(text);
		}

        ////////////////////////////////////////////////////////////////
        // GetLogPath
		////////////////////////////////////////////////////////////////
		/// <summary>
		/// Gets the file path of the log file.
		/// </summary>
		/// <returns>String - The log path.</returns>
		static string m_logPath = GetLogPath();
		/// <summary>
		/// Drops the last two path segments and appends log\VrInternal.log, so "C:\App\bin\qm.exe"
		/// gives "C:\App\log\VrInternal.log". With fewer than two backslashes, Substring throws,
		/// and because m_logPath calls this during type initialization, the failure surfaces on
		/// first use of VrUtils.
		/// </summary>
		public static string GetLogPath()
		{
			string apploc;
			apploc = qm.config.RegistryAccess.GetAppPath("vManage");
			int index;
			index = apploc.LastIndexOf("\\");
			apploc = apploc.Substring(0, index);
			index = apploc.LastIndexOf("\\");
			string logPath = apploc.Substring(0, index + 1) + "log\\VrInternal.log";
			return logPath;
		}

		////////////////////////////////////////////////////////////////
		// DebugOutput
		////////////////////////////////////////////////////////////////
		static Mutex m_mutex = new Mutex(false, Convert.ToString(Process.GetCurrentProcess().Id) + ".VrLog");
		/// <summary>
		/// The mutex name embeds the process id, so only threads of this process share it. The file
		/// is reopened in Append mode for every message and is created if absent.
		/// </summary>
		public static void DebugOutput(string sMessage)
		{
			m_mutex.WaitOne();
			try
			{
				FileStream file = new FileStream(m_logPath, System.IO.FileMode.Append);
				StreamWriter writer = new StreamWriter(file);

				writer.WriteLine(sMessage);

				// Closing the writer also closes the file stream; the mutex is released even
				// when opening or writing the file throws.
				writer.Close();
			}
			finally
			{
				m_mutex.ReleaseMutex();
			}
		}

		/// <summary>
		/// Counts seconds from 1970-01-01 to the local clock time, with no UTC conversion, so
		/// 2000-01-01 00:00 gives 946684800. Convert.ToInt32 throws OverflowException past
		/// Int32.MaxValue.
		/// </summary>
		public static int GetCurrentTimeSeconds()
		{
			TimeSpan span = DateTime.Now - new DateTime(1970, 1, 1);
			int epoch = Convert.ToInt32(span.TotalSeconds);
			return epoch;
		}

		public static int GetTimeSeconds(DateTime date)
		{
			TimeSpan span = date - new DateTime(1970, 1, 1);
			int epoch = Convert.ToInt32(span.TotalSeconds);
			return epoch;
		}

		/// <summary>
		/// Inverse of GetTimeSeconds: 946684800 yields 2000-01-01 00:00, and negative values give
		/// earlier dates.
		/// </summary>
		public static DateTime GetDate(int secs)
		{
			DateTime date = new DateTime(1970,1,1) + new TimeSpan(0, 0, secs);
			return date;
		}

		public static string DecodeObject(int objectType)
		{
			switch (objectType)
			{
				case VrUtils.REQUIREMENTS_INDEX:
					return "Requirement";
				case VrUtils.TESTS_INDEX:
					return "Test";
				case VrUtils.ISSUES_INDEX:
					return "Issue";
				case VrUtils.SCHEDULES_INDEX:
					return "Schedule";
				case VrUtils.PROJECTS_INDEX:
					return "Project";
				case VrUtils.BUILDS_INDEX:
					return "Build";
				case VrUtils.RELEASES_INDEX:
					return "Release";
				case VrUtils.MODULES_INDEX:
					return "Module";
				case VrUtils.PERMISSIONS_INDEX:
					return "Permission";
				case VrUtils.USERS_INDEX:
					return "User";
				case VrUtils.GROUPS_INDEX:
					return "Group";
				case VrUtils.GROUPTYPES_INDEX:
					return "GroupType";
				case VrUtils.REQUIREMENTTYPE_INDEX:
					return "RequirementType";
				case VrUtils.TESTTYPE_INDEX:
					return "TestType";
				case VrUtils.ISSUETYPE_INDEX:
					return "IssueType";
				case VrUtils.PRIORITY_INDEX:
					return "Priority";
				case VrUtils.FREQUENCY_INDEX:
					return "Frequency";
				case VrUtils.SEVERITY_INDEX:
					return "Severity";
				case VrUtils.STATUS_INDEX:
					return "Status";
				case VrUtils.PLATFORM_INDEX:
					return "Platform";
				case VrUtils.TESTRESULT_INDEX:
					return "TestResult";
				case VrUtils.RESOLUTIONS_INDEX:
					return "Resolution";
				case VrUtils.SYSTEM_INDEX:
					return "System";
				case VrUtils.FILTERS_INDEX:
					return "Filter";
				default:
					return "Unknown";
			}
		}

		/// <summary>
		/// Appends "s", so ISSUES_INDEX gives "Issues" and an unmatched code gives "Unknowns".
		/// </summary>
		public static string DecodeObjects(int objectType)
		{
			string retval = DecodeObject(objectType) + "s";
			return retval;
		}

		/// <summary>
		/// This is the installed OS UI culture, not the current thread's culture.
		/// </summary>
		public static CultureInfo GetCultureInfo()
		{
			return CultureInfo.InstalledUICulture;
		}
	}
}
