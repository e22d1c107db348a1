// A stand-in for the interop part (TaskSchedulerInterop) of the Task Scheduler wrapper library: only
// the trigger data the library pieces in src/TaskScheduler use. No COM is called; the data is kept in a file
// by Task.Save (see ScheduledTasks.cs).
using System;

namespace TaskSchedulerInterop
{
	/// <summary>
	/// The kinds of trigger the library pieces build (same values as the native ones).
	/// </summary>
	internal enum TaskTriggerType
	{
		TIME_TRIGGER_ONCE = 0,
		TIME_TRIGGER_MONTHLYDOW = 4,
		EVENT_TRIGGER_ON_IDLE = 5,
		EVENT_TRIGGER_AT_SYSTEMSTART = 6,
		EVENT_TRIGGER_AT_LOGON = 7
	}

	/// <summary>
	/// The data of the trigger types that have any.
	/// </summary>
	internal struct TriggerTypeData
	{
		public MonthlyDOW monthlyDOW;
	}

	/// <summary>
	/// One trigger: its type, the day it begins and its time of day.
	/// </summary>
	internal struct TaskTrigger
	{
		public TaskTriggerType Type;
		public TriggerTypeData Data;
		public ushort BeginYear;
		public ushort BeginMonth;
		public ushort BeginDay;
		public ushort StartHour;
		public ushort StartMinute;
	}

	/// <summary>
	/// A trigger kept by a task (here: read back from the task's file).
	/// </summary>
	internal interface ITaskTrigger
	{
		void GetTrigger(ref TaskTrigger Trigger);
	}

	/// <summary>
	/// The header PropertySheetDisplay passes to comctl32 (not called on this machine).
	/// </summary>
	internal struct PropSheetHeader
	{
	}
}
