/*
 * Builds typed wrappers around a task-scheduler trigger record. Each class fixes the record's Type
 * in its public constructor, while its internal constructor hands an existing ITaskTrigger to the
 * base class instead. The monthly day-of-week class also fills the week, weekday and month bit
 * masks in taskTrigger.Data.monthlyDOW. It exposes those masks as properties whose setters call
 * SyncTrigger after each write, while the getters read straight from taskTrigger.
 */
using System;
using ComTypes = System.Runtime.InteropServices.ComTypes;
using TaskSchedulerInterop;

namespace TaskScheduler {
	public class MonthlyDOWTrigger : StartableTrigger {
		/// <summary>
		/// The short hour and minutes are cast to ushort unchecked, so an hour of -1 would reach
		/// SetStartTime as 65535; the three masks are narrowed to ushort the same way.
		/// </summary>
		public MonthlyDOWTrigger(short hour, short minutes, DaysOfTheWeek daysOfTheWeek, WhichWeek whichWeeks, MonthsOfTheYear months) {
			SetStartTime((ushort)hour, (ushort)minutes);
			taskTrigger.Type = TaskSchedulerInterop.TaskTriggerType.TIME_TRIGGER_MONTHLYDOW;
			taskTrigger.Data.monthlyDOW.WhichWeek = (ushort)whichWeeks;
			taskTrigger.Data.monthlyDOW.DaysOfTheWeek = (ushort)daysOfTheWeek;
			taskTrigger.Data.monthlyDOW.Months = (ushort)months;
		}

		/// <summary>
		/// Defaults the month mask to all twelve months ORed together, so every month is selected.
		/// </summary>
		public MonthlyDOWTrigger(short hour, short minutes, DaysOfTheWeek daysOfTheWeek, WhichWeek whichWeeks)
			: this(hour, minutes, daysOfTheWeek, whichWeeks,
				MonthsOfTheYear.January | MonthsOfTheYear.February | MonthsOfTheYear.March |
				MonthsOfTheYear.April | MonthsOfTheYear.May | MonthsOfTheYear.June |
				MonthsOfTheYear.July | MonthsOfTheYear.August | MonthsOfTheYear.September |
				MonthsOfTheYear.October | MonthsOfTheYear.November | MonthsOfTheYear.December) {
		}

		internal MonthlyDOWTrigger(TaskSchedulerInterop.ITaskTrigger iTrigger) : base(iTrigger) {
		}

		/// <summary>
		/// Exposed as a raw short rather than WhichWeek, so any bit pattern round-trips through the
		/// short and ushort casts unchecked.
		/// </summary>
		public short WhichWeeks {
			get {
				return (short)taskTrigger.Data.monthlyDOW.WhichWeek;
			}
			set {
				taskTrigger.Data.monthlyDOW.WhichWeek = (ushort)value;
				SyncTrigger();
			}
		}

		public DaysOfTheWeek WeekDays {
			get {
				return (DaysOfTheWeek)taskTrigger.Data.monthlyDOW.DaysOfTheWeek;
			}
			set {
				taskTrigger.Data.monthlyDOW.DaysOfTheWeek = (ushort)value;
				SyncTrigger();
			}
		}

		public MonthsOfTheYear Months {
			get {
				return (MonthsOfTheYear)taskTrigger.Data.monthlyDOW.Months;
			}
			set {
				taskTrigger.Data.monthlyDOW.Months = (ushort)value;
				SyncTrigger();
			}
		}
	}

	/// <summary>
	/// The idle, system-start and logon triggers set no schedule data; only the Type assigned in
	/// each constructor tells them apart.
	/// </summary>
	public class OnIdleTrigger : Trigger {
		public OnIdleTrigger() {
			taskTrigger.Type = TaskSchedulerInterop.TaskTriggerType.EVENT_TRIGGER_ON_IDLE;
		}

		internal OnIdleTrigger(TaskSchedulerInterop.ITaskTrigger iTrigger) : base(iTrigger) {
		}
	}

	public class OnSystemStartTrigger : Trigger {
		public OnSystemStartTrigger() {
			taskTrigger.Type = TaskSchedulerInterop.TaskTriggerType.EVENT_TRIGGER_AT_SYSTEMSTART;
		}

		internal OnSystemStartTrigger(TaskSchedulerInterop.ITaskTrigger iTrigger) : base(iTrigger) {
		}
	}

	public class OnLogonTrigger : Trigger {
		public OnLogonTrigger() {
			taskTrigger.Type = TaskSchedulerInterop.TaskTriggerType.EVENT_TRIGGER_AT_LOGON;
		}

		internal OnLogonTrigger(TaskSchedulerInterop.ITaskTrigger iTrigger) : base(iTrigger) {
		}
	}
}
