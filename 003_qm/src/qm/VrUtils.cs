/*
 * Static helpers that append timestamped lines to a log file, convert between DateTime and whole
 * seconds counted from new DateTime(1970, 1, 1), turn object type codes into names and pick the
 * culture used for resources. The log path and a mutex named from the process id are set once by
 * static field initializers. Every LogMessage overload ends in DebugOutput, which holds that mutex
 * while it appends one line, so threads of the process take turns writing.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Globalization;
using System.Management;
using System.IO;
using qm.config;
using System.Web;
using qm.db;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace qm
{
  public class VrUtils
  {
    /// <summary>
    /// Object type codes that match the cases in DecodeObject; 5, 6 and 101 to 103 have no case
    /// there and decode as Unknown.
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
    /// This is computed once when the class is first used, and if GetLogPath throws, every later
    /// use of VrUtils throws TypeInitializationException.
    /// </summary>
    private static String m_logPath = GetLogPath();
    /// <summary>
    /// The name includes the process id, so writers are ordered only within one process, and each
    /// other process gets its own mutex.
    /// </summary>
    private static Mutex m_mutex = new Mutex(false, 
      Convert.ToString( Process.GetCurrentProcess().Id ) + ".VrLog");

    /// <summary>
    /// Writes a separator line, then one line from WMI Win32_OperatingSystem with the caption plus
    /// service pack and the total and free memory in megabytes.
    /// </summary>
    public static void LogMessage()
    {
      String strLog = "**************************************************";
      LogMessage(strLog);

      strLog = String.Empty;
      ManagementScope mScope =
        new ManagementScope("\\\\.\\root\\cimv2");
      ObjectQuery oQuery = new
        ObjectQuery("SELECT * FROM Win32_OperatingSystem");
      ManagementObjectSearcher mSearcher =
        new ManagementObjectSearcher(mScope, oQuery);
      ManagementObjectCollection col = mSearcher.Get();
      foreach (ManagementObject mo in col)
      {
        // CSDVersion is null when no service pack is reported, so the space separator is added
        // only when there is one.
        string sp = (string)mo["CSDVersion"];
        if (sp == null)
          sp = "";
        else
          sp = " " + sp;

        strLog += String.Format("OS Name: {0}, ",
          (string)mo["Caption"] + sp);
        // WMI reports these in kilobytes; 8388608 divided by 1024 gives 8192 MB, and
        // Convert.ToInt32 rounds to the nearest integer.
        strLog += String.Format("Total Physical Memory: {0} MB, ",
          Convert.ToInt32(float.Parse(mo["TotalVisibleMemorySize"]
          .ToString()) / 1024));
        strLog += String.Format("Free Physical Memory: {0} MB.",
          Convert.ToInt32(float.Parse(mo["FreePhysicalMemory"]
          .ToString()) / 1024));
      }
      LogMessage(strLog);
    }

    public static void LogMessage(Exception e)
    {
      String strLog = e.Message;
      strLog += e.StackTrace;

      LogMessage(strLog);
    }

    public static void LogMessage(String sMessage)
    {
      // The local time is formatted with the current culture's default pattern.
      String sLog = System.DateTime.Now.ToString() + ": ";
      sLog += sMessage;

      DebugOutput(sLog);
    }

    public static String GetLogPath()
    {
      // Drops the last two backslash-separated parts of the registered path; for C:\A\B\app.exe
      // the first cut gives C:\A\B, the second keeps C:\A\, and the result is
      // C:\A\log\VrInternal.log. With no backslash, LastIndexOf returns -1 and Substring throws.
      String sPath = RegistryAccess.GetAppPath("vManage");

      int i = sPath.LastIndexOf("\\");
      sPath = sPath.Substring(0, i);
      i = sPath.LastIndexOf("\\");

      String sLogFile = sPath.Substring(0, i + 1) + "log\\VrInternal.log";

      return sLogFile;
    }

    public static void DebugOutput(String sMessage)
    {
      // The mutex is released whether or not opening or writing the file throws.
      m_mutex.WaitOne();
      try
      {
        // FileMode.Append creates the file if it is missing but not the log folder, and closing
        // the writer also closes the stream.
        FileStream fsTemp = new FileStream(m_logPath, FileMode.Append);
        StreamWriter swWriter = new StreamWriter(fsTemp);
        swWriter.WriteLine(sMessage);
        swWriter.Close();
      }
      finally
      {
        m_mutex.ReleaseMutex();
      }
    }

    public static int GetCurrentTimeSeconds()
    {
      // Local time is counted, not UTC, so the result includes the local offset; Convert.ToInt32
      // rounds to the nearest second and throws OverflowException beyond Int32.MaxValue.
      TimeSpan tSpan = DateTime.Now - new DateTime(1970, 1, 1);
      int iSeconds = Convert.ToInt32(tSpan.TotalSeconds);
      return iSeconds;
    }

    public static int GetTimeSeconds(DateTime date)
    {
      TimeSpan tSpan = date - new DateTime(1970, 1, 1);
      int iSeconds = Convert.ToInt32(tSpan.TotalSeconds);
      return iSeconds;
    }

    public static DateTime GetDate(int secs)
    {
      // Inverse of GetTimeSeconds; 86400 gives one day after the base date, and negative values go
      // before it.
      DateTime date = new DateTime(1970, 1, 1) + new TimeSpan(0, 0, secs);

      return date;
    }

    public static String DecodeObject(int objectType)
    {
      String objType;

      switch (objectType)
      {
        case 1:
          objType = "Requirement";
          break;
        case 2:
          objType = "Test";
          break;
        case 3:
          objType = "Issue";
          break;
        case 4:
          objType = "Schedule";
          break;
        case 11:
          objType = "Project";
          break;
        case 13:
          objType = "Build";
          break;
        case 14:
          objType = "Release";
          break;
        case 12:
          objType = "Module";
          break;
        case 18:
          objType = "Permission";
          break;
        case 15:
          objType = "User";
          break;
        case 16:
          objType = "Group";
          break;
        case 17:
          objType = "GroupType";
          break;
        case 19:
          objType = "RequirementType";
          break;
        case 20:
          objType = "TestType";
          break;
        case 21:
          objType = "IssueType";
          break;
        case 22:
          objType = "Priority";
          break;
        case 23:
          objType = "Frequency";
          break;
        case 24:
          objType = "Severity";
          break;
        case 25:
          objType = "Status";
          break;
        case 26:
          objType = "Platform";
          break;
        case 27:
          objType = "TestResult";
          break;
        case 28:
          objType = "Resolution";
          break;
        case 40:
          objType = "System";
          break;
        case 41:
          objType = "Filter";
          break;
        default:
          objType = "Unknown";
          break;
      }

      return objType;
    }

    public static String DecodeObjects(int objectType)
    {
      // Appends a plain s, so 3 gives Issues, 27 gives TestResults and an unknown code gives
      // Unknowns.
      String objTypes = DecodeObject(objectType) + "s";
      return objTypes;
    }

    public static CultureInfo GetCultureInfo()
    {
      // Uses the culture of the installed operating system UI rather than the current thread's
      // culture, and DataItem.GetString passes it to the ResourceManager.
      return CultureInfo.InstalledUICulture;
    }
  }
}
