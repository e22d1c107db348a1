/*
 * Imports the comctl32 PropertySheet function, passing the header structure by reference.
 */
using System.Runtime.InteropServices;

namespace TaskSchedulerInterop
{
	internal class PropertySheetDisplay
	{
		[DllImport("comctl32.dll")]
		public static extern int PropertySheet([In, MarshalAs(UnmanagedType.Struct)] ref PropSheetHeader psh);
	}
}
