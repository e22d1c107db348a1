/*
 * Static helpers for logging, epoch-second time conversion and turning object-type codes into
 * display names. Each LogMessage overload ends in DebugOutput, which appends one line to a log
 * file whose path is computed once, when the class is first used; a mutex named after the process
 * id serializes the appends. The *_INDEX constants are shared type codes, read by DecodeObject
 * here and by pages such as EditAddRun when creating data items.
 */
using System;
using System.Windows.Forms; 
using System.Management; //this namespace provides access to all the managment information.
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;

using System.IO;

namespace qm
{
	/// <summary>
	/// This is a static helper to translate object type ids to 
	/// their string equivalent.
	/// </summary>

	#region VrUtils class

	public class VrUtils
	{
		/// <summary>
		/// Set during type initialization, so an exception in GetLogPath surfaces as a
		/// TypeInitializationException on first use of any member.
		/// </summary>
		private static string m_logPath = GetLogPath();
		/// <summary>
		/// The name includes the process id, so only threads of this process share the mutex; other
		/// processes get their own and are not serialized against it.
		/// </summary>
		private static Mutex m_mutex = 
			new Mutex(false, Convert.ToString(System.Diagnostics.Process.GetCurrentProcess().Id) + ".VrLog");

		public const int UNKNOWN_INDEX			= 0;
		public const int REQUIREMENTS_INDEX	= 1;
		public const int TESTS_INDEX				= 2;
		public const int ISSUES_INDEX				= 3;
		public const int SCHEDULES_INDEX			= 4;
		public const int ISSUEHISTORY_INDEX   = 5;
		public const int ISSUEWORKFLOW_INDEX  = 6;

		public const int PROJECTS_INDEX				= 11;
		public const int MODULES_INDEX				= 12;
		public const int BUILDS_INDEX				  = 13;
		public const int RELEASES_INDEX				= 14;
		public const int USERS_INDEX				  = 15;
		public const int GROUPS_INDEX				  = 16;
		public const int GROUPTYPES_INDEX     = 17;
    public const int PERMISSIONS_INDEX		= 18;
		public const int REQUIREMENTTYPE_INDEX= 19;
		public const int TESTTYPE_INDEX			  = 20;
		public const int ISSUETYPE_INDEX			= 21;
		public const int PRIORITY_INDEX				= 22;
		public const int FREQUENCY_INDEX			= 23;
		public const int SEVERITY_INDEX				= 24;
		public const int STATUS_INDEX					= 25;
		public const int PLATFORM_INDEX				= 26;
		public const int TESTRESULT_INDEX			= 27;
		public const int RESOLUTIONS_INDEX    = 28;
    public const int SYSTEM_INDEX	        = 40;
		public const int FILTERS_INDEX				= 41;
		public const int TESTSTEP_INDEX				= 101;
		public const int TESTRUN_INDEX				= 102;
		public const int TESTSTEPRUN_INDEX		= 103;

		/// <summary>
		/// Writes a separator line, then one line with the OS caption plus service pack and the
		/// total and free physical memory; WMI gives these sizes in kilobytes, so 8388608 KB
		/// divided by 1024 becomes 8192 MB.
		/// </summary>
		public static void LogMessage()
		{
			string outMessage = "**************************************************";
			LogMessage(outMessage);
			outMessage = String.Empty;

			ManagementScope scope = new ManagementScope("\\\\.\\root\\cimv2");
			ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
			ManagementObjectSearcher searcher =new ManagementObjectSearcher(scope, query);

			ManagementObjectCollection moc = searcher.Get();
			foreach(ManagementObject os in moc)
			{
				string CSDVersion = (string)os["CSDVersion"];
				// Without a service-pack string nothing is appended, which avoids a trailing space
				// after the caption.
				if (CSDVersion == null )
					CSDVersion = "";
				else
					CSDVersion = " " + CSDVersion;

				outMessage += string.Format("OS Name: {0}, ", 
					os["Caption"] +  CSDVersion);

				outMessage += string.Format("Total Physical Memory: {0} MB, ",  
					Convert.ToInt32(float.Parse(os["TotalVisibleMemorySize"].ToString()) / 1024));

				outMessage += string.Format("Free Physical Memory: {0} MB.",  
					Convert.ToInt32(float.Parse(os["FreePhysicalMemory"].ToString()) / 1024));
			}
			LogMessage(outMessage);
		}

		public static void LogMessage(Exception e)
		{
			string outMessage = e.Message;
			outMessage += e.StackTrace;
			LogMessage(outMessage);
		}


		public static void LogMessage(string sMessage)
		{
			string outMessage = System.DateTime.Now.ToString() + ": ";
			outMessage += sMessage;
			DebugOutput(outMessage);
		}

		/// <summary>
		/// Drops the last two path segments of the registered application path and adds the log
		/// file: C:\a\b\app.exe becomes C:\a\b, then C:\a\ plus log\VrInternal.log.
		/// </summary>
		public static string GetLogPath()
		{
			string path = qm.config.RegistryAccess.GetAppPath("vManage");
			
			// remove vmanage.exe from the string
			int i = path.LastIndexOf("\\");
			path = path.Substring(0, i);

			// remove vm from string
			i = path.LastIndexOf("\\");
			string file = path.Substring(0, i + 1) + "log\\VrInternal.log";

			return file;
		}


		/// <summary>
		/// Writes are serialized by the mutex, which is released even when the write throws.
		/// </summary>
		public static void DebugOutput(string sMessage)
		{
			m_mutex.WaitOne();
			try
			{
				// FileMode.Append creates the file when it is absent, but the log directory must
				// already exist.
				FileStream file = new FileStream(m_logPath, FileMode.Append);
				StreamWriter writer = new StreamWriter(file);
				writer.WriteLine(sMessage);
				writer.Close();
			}
			finally
			{
				m_mutex.ReleaseMutex();
			}

		}

		/// <summary>
		/// Seconds since 1970-01-01 measured from local time, not UTC; Convert.ToInt32 rounds the
		/// fractional seconds and throws OverflowException once the value exceeds the Int32 range.
		/// </summary>
		public static int GetCurrentTimeSeconds()
		{
			TimeSpan t = DateTime.Now - new DateTime(1970, 1, 1);
			int currentSeconds = Convert.ToInt32(t.TotalSeconds);
			return currentSeconds;
		}

		public static int GetTimeSeconds(DateTime date)
		{
			TimeSpan t = date - new DateTime(1970, 1, 1);
			int timeSeconds = Convert.ToInt32(t.TotalSeconds);
			return timeSeconds;
		}

		/// <summary>
		/// Inverse of GetTimeSeconds: 86400 gives midnight one day past the epoch, with an
		/// unspecified DateTimeKind.
		/// </summary>
		public static DateTime GetDate(int secs)
		{
			DateTime t = new DateTime(1970, 1, 1);
			t = t + new TimeSpan(0, 0, secs);
			return t;
		}

		/// <summary>
		/// Codes without a case, including UNKNOWN_INDEX, ISSUEHISTORY_INDEX, ISSUEWORKFLOW_INDEX
		/// and the three test step and run codes, fall through to "Unknown".
		/// </summary>
		public static string DecodeObject(int objectType)
		{
			switch (objectType)
			{
				case REQUIREMENTS_INDEX: 
					return "Requirement";

				case TESTS_INDEX: 
					return "Test";

				case ISSUES_INDEX: 
					return "Issue";

				case SCHEDULES_INDEX: 
					return "Schedule";

				case PROJECTS_INDEX:
					return "Project";

				case BUILDS_INDEX:
					return "Build";

				case RELEASES_INDEX:
					return "Release";

				case MODULES_INDEX:
					return "Module";

				case PERMISSIONS_INDEX:
					return "Permission";

				case USERS_INDEX:
					return "User";

				case GROUPS_INDEX:
					return "Group";

				case GROUPTYPES_INDEX:
					return "GroupType";

				case REQUIREMENTTYPE_INDEX:
					return "RequirementType";

				case TESTTYPE_INDEX:
					return "TestType";

				case ISSUETYPE_INDEX:
					return "IssueType";

				case PRIORITY_INDEX:
					return "Priority";

				case FREQUENCY_INDEX:
					return "Frequency";

				case SEVERITY_INDEX:
					return "Severity";

				case STATUS_INDEX:
					return "Status";

				case PLATFORM_INDEX:
					return "Platform";

				case TESTRESULT_INDEX:
					return "TestResult";

				case RESOLUTIONS_INDEX:
					return "Resolution";

				case SYSTEM_INDEX:
					return "System";

				case FILTERS_INDEX:
					return "Filter";


			}
			return "Unknown";
		}

		/// <summary>
		/// Appends a plain s, so 3 gives Issues, 16 gives Groups and an unlisted code gives
		/// Unknowns.
		/// </summary>
		public static string DecodeObjects(int objectType)
		{
			string ob;

			ob = DecodeObject(objectType) + "s";
			return ob;
		}

		/// <summary>
		/// Returns the culture the OS was installed with rather than the thread's culture, so
		/// DataItem.GetString ignores per-thread culture settings.
		/// </summary>
		public static CultureInfo GetCultureInfo()
		{
			return CultureInfo.InstalledUICulture;
		}

	#endregion VrUtils class
	}
}
