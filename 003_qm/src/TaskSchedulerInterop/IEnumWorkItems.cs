/*
 * Declares a COM enumerator interface. Next returns its HRESULT directly and passes back an
 * unmanaged pointer to up to RequestCount names, along with the count fetched. Skip, Reset and
 * Clone throw on a failing HRESULT.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using TaskScheduler;

namespace TaskSchedulerInterop
{
	[ComImport]
	[Guid("148BD528-A2AB-11CE-B11F-00AA00530503")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IEnumWorkItems
	{
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int Next([In]uint RequestCount,
			out IntPtr Names,
			out uint Fetched);
		void Skip([In] uint Count);
		void Reset();
		void Clone([MarshalAs(UnmanagedType.Interface)]
					out IEnumWorkItems EnumWorkItems);
	}
}
