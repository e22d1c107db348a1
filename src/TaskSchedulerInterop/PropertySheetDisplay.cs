/*
 * Exposes the comctl32 PropertySheet function to managed code through platform invoke; instances
 * hold no state.
 */
using System.Runtime.InteropServices;
namespace TaskSchedulerInterop
{
	/// <summary>
	/// Summary description for PropertySheet.
	/// </summary>
	internal class PropertySheetDisplay
	{

		/// <summary>
		/// The header is marshaled as a struct by reference, and the native int result is returned
		/// unchanged.
		/// </summary>
		[DllImport("comctl32.dll")] 
		public static extern int PropertySheet([In, MarshalAs(UnmanagedType.Struct)]ref PropSheetHeader psh);

		public PropertySheetDisplay()
		{
		}
	}
}
