/*
 * Reads a COM-allocated UTF-16 string pointer into a managed string, then frees the native buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace TaskSchedulerInterop
{
	internal class CoTaskMem
	{
		public static string LPWStrToString(IntPtr lpwstr)
		{
      string result = Marshal.PtrToStringUni(lpwstr);
      Marshal.FreeCoTaskMem(lpwstr);
			return result;
		}
	}
}
