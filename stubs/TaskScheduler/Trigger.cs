// A stand-in for the triggers of the Task Scheduler wrapper library: the base classes the library
// pieces in src/TaskScheduler derive from, RunOnceTrigger and the trigger list of a task.
using System;
using System.Collections;
using TaskSchedulerInterop;

namespace TaskScheduler
{
	/// <summary>
	/// A trigger of a task; its data is written with the task on Task.Save.
	/// </summary>
	public abstract class Trigger
	{
		internal TaskTrigger taskTrigger;

		internal Trigger()
		{
		}

		internal Trigger(ITaskTrigger iTrigger)
		{
			iTrigger.GetTrigger(ref taskTrigger);
		}

		/// <summary>
		/// Nothing to pass on: the data is stored with its task on Task.Save.
		/// </summary>
		internal void SyncTrigger()
		{
		}

		/// <summary>
		/// Builds the trigger class of a stored trigger's type.
		/// </summary>
		internal static Trigger CreateTrigger(ITaskTrigger iTrigger)
		{
			TaskTrigger data = new TaskTrigger();
			iTrigger.GetTrigger(ref data);
			switch (data.Type)
			{
				case TaskTriggerType.TIME_TRIGGER_ONCE:
					return new RunOnceTrigger(iTrigger);
				case TaskTriggerType.TIME_TRIGGER_MONTHLYDOW:
					return new MonthlyDOWTrigger(iTrigger);
				case TaskTriggerType.EVENT_TRIGGER_ON_IDLE:
					return new OnIdleTrigger(iTrigger);
				case TaskTriggerType.EVENT_TRIGGER_AT_SYSTEMSTART:
					return new OnSystemStartTrigger(iTrigger);
				default:
					return new OnLogonTrigger(iTrigger);
			}
		}
	}

	/// <summary>
	/// A trigger that fires at a time of day, beginning on a day (today unless set).
	/// </summary>
	public abstract class StartableTrigger : Trigger
	{
		internal StartableTrigger()
		{
			SetBeginDate(DateTime.Today);
		}

		internal StartableTrigger(ITaskTrigger iTrigger) : base(iTrigger)
		{
		}

		internal void SetBeginDate(DateTime date)
		{
			taskTrigger.BeginYear = (ushort)date.Year;
			taskTrigger.BeginMonth = (ushort)date.Month;
			taskTrigger.BeginDay = (ushort)date.Day;
		}

		internal void SetStartTime(ushort hour, ushort minute)
		{
			taskTrigger.StartHour = hour;
			taskTrigger.StartMinute = minute;
		}
	}

	/// <summary>
	/// A trigger that fires once, at the given day and minute.
	/// </summary>
	public class RunOnceTrigger : StartableTrigger
	{
		public RunOnceTrigger(DateTime runDateTime)
		{
			taskTrigger.Type = TaskTriggerType.TIME_TRIGGER_ONCE;
			SetBeginDate(runDateTime);
			SetStartTime((ushort)runDateTime.Hour, (ushort)runDateTime.Minute);
		}

		internal RunOnceTrigger(ITaskTrigger iTrigger) : base(iTrigger)
		{
		}
	}

	/// <summary>
	/// The triggers of a task.
	/// </summary>
	public class TriggerList : CollectionBase
	{
		public int Add(Trigger trigger)
		{
			return List.Add(trigger);
		}
	}
}
