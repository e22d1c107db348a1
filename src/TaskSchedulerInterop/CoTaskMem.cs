using System;
using System.Runtime.InteropServices;

namespace TaskSchedulerInterop
{
	/// <summary>
	/// Manages Marshaling from COM String and clean it
	/// </summary>
	internal class CoTaskMem
	{
		/// <summary>
		/// LPWSTR String Marshaling
		/// </summary>
		/// <param name="lpwstr">LPWSTR String</param>
		/// <returns>string</returns>
		public static string LPWStrToString(IntPtr lpwstr)
		{
			string s = Marshal.PtrToStringUni(lpwstr);
			// The buffer is freed right after copying, so the caller must not use or free the
			// pointer again.
			Marshal.FreeCoTaskMem(lpwstr);
			return(s);
		}
	}
}
