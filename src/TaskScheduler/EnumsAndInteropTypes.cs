using System;
using System.Runtime.InteropServices;

namespace TaskScheduler
{
    #region Enumerations

#pragma warning disable 1591
#if TASKSCHEDULER2_ENUMS // TaskStatus and WhichWeek are built from TaskScheduler/Task.cs

    // This enumeration indicates the current state of a scheduled task. 
    public enum TaskStatus
    {
        /// <summary>
        /// Running has no explicit value, so it takes the one after Ready, 0x41301. The others are
        /// set explicitly, so their declaration order does not matter.
        /// </summary>
        Ready       = 0x41300,
        Running,
        NotScheduled = 0x41305,
        NeverRun = 0x41303,
        Disabled = 0x41302,
        NoMoreRuns = 0x41304,
        Terminated = 0x41306,
        NoTriggers = 0x41307,
        NoTriggerTime = 0x41308
    }

    // This enumeration indicates which week of the month is meant.
    public enum WhichWeek : short
    {
        /// <summary>
        /// The following members count on from 1, so LastWeek is 5. The short base matches the
        /// UInt16 WhichWeek field of MonthlyDOW.
        /// </summary>
        FirstWeek =     1,
        SecondWeek,
        ThirdWeek,
        FourthWeek,
        LastWeek
    }

#endif
    #endregion
}

namespace TaskSchedulerInterop
{
    /////////////////////////////////////////////////////////////////////////////
    // The following structures are defined by the Task Scheduler API

    #region Structures

    [ StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
    internal struct Daily
    {
        /// <summary>
        /// With sequential layout, field order and widths must match the native structure.
        /// Reordering or resizing fields breaks marshalling.
        /// </summary>
        public ushort DaysInterval;
    }

    /// <summary>
    /// Days is 32 bits and Months 16, in this order, as the native layout requires.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
    internal struct MonthlyDate
    {
        public UInt32 Days;
        public UInt16 Months;
    }

    [ StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
    internal struct MonthlyDOW
    {
        /// <summary>
        /// Holds a WhichWeek value as a plain UInt16.
        /// </summary>
        public UInt16 WhichWeek;
        public UInt16 DaysOfTheWeek;
        public UInt16 Months;
    }
    #endregion

    #region Interfaces

    /// <summary>
    /// The GUID must match the native interface id. Methods are called by their slot order, so they
    /// must not be reordered or removed.
    /// </summary>
    [Guid( "148BD528-A2AB-11CE-B11F-00AA00530503" )]
    [InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
    internal interface IEnumWorkItems 
    {
        // This method retrieves the next tasks.
		[PreserveSig()]
		int Next(
            [ In ] UInt32 RequestCount,     // # of tasks to retrieve.
            out IntPtr Names,        // Pointer to an array of task names.
            out UInt32 Fetched );    // # of tasks retrieved.

        // This method skips a specified number of tasks
        void Skip(
            [ In ] UInt32 Count );          // # of tasks to skip.

        // This method resets the enumeration.
        void Reset();

        void Clone( [MarshalAs(UnmanagedType.Interface)]
                      out IEnumWorkItems EnumWorkItems);
    }

    // This interface gets the property page info from a Job object.
    [ Guid( "4086658a-cbbb-11cf-b604-00c04fd8d565" )]
    [ InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
    internal interface IProvideTaskPage
    {
        // Retrieves a task's property page
        void GetPage( [ In ] int tpType,            // Type of page.
                      [ In ] bool fPersistChanges,  // Flag to save changes.
                      out IntPtr phPage );          // Handle to property page.
    }
    #endregion
}
#pragma warning restore 1591
