#region References
using System;
using TaskSchedulerInterop;
#endregion

namespace TaskScheduler
{
  /// <summary>A trigger which executes monthly on specific days of specific weeks at a specific time.</summary>
  public class MonthlyDOWTrigger : StartableTrigger
  {
    public MonthlyDOWTrigger(short hour, short minutes, DaysOfTheWeek daysOfTheWeek, WhichWeek whichWeeks, MonthsOfTheYear months)
    {
      SetStartTime((ushort)hour, (ushort)minutes);
      taskTrigger.Type = TaskTriggerType.TIME_TRIGGER_MONTHLYDOW;
      // The flags go through short before ushort so they land in the 16-bit native fields with
      // their bit pattern kept.
      taskTrigger.Data.monthlyDOW.WhichWeek = (ushort)(short)whichWeeks;
      taskTrigger.Data.monthlyDOW.DaysOfTheWeek = (ushort)(short)daysOfTheWeek;
      taskTrigger.Data.monthlyDOW.Months = (ushort)(short)months;
    }
    /// <summary>
    /// 0xfff sets the low twelve bits (4095), one per month, so this overload runs the task in
    /// every month of the year.
    /// </summary>
    public MonthlyDOWTrigger(short hour, short minutes, DaysOfTheWeek daysOfTheWeek, WhichWeek whichWeeks) :
      this(hour, minutes, daysOfTheWeek, whichWeeks, (MonthsOfTheYear)(short)0xfff)
    {
    }
    /// <summary>
    /// Wraps an existing native trigger and sets no type or data, so those come from iTrigger as
    /// they stand.
    /// </summary>
    internal MonthlyDOWTrigger(ITaskTrigger iTrigger) : base(iTrigger) { }

    /// <summary>Gets or sets a value that indicates the weeks during the month to run the task.</summary>
    public short WhichWeeks { get { return (short)taskTrigger.Data.monthlyDOW.WhichWeek; } set { taskTrigger.Data.monthlyDOW.WhichWeek = (ushort)value; SyncTrigger(); } }
    /// <summary>Gets or sets a value that indicates the days during the week to run the task.</summary>
    public DaysOfTheWeek WeekDays { get { return (DaysOfTheWeek)(short)taskTrigger.Data.monthlyDOW.DaysOfTheWeek; } set { taskTrigger.Data.monthlyDOW.DaysOfTheWeek = (ushort)(short)value; SyncTrigger(); } }
    /// <summary>Gets or sets a value that indicates the months during the year to run the task.</summary>
    public MonthsOfTheYear Months { get { return (MonthsOfTheYear)(short)taskTrigger.Data.monthlyDOW.Months; } set { taskTrigger.Data.monthlyDOW.Months = (ushort)(short)value; SyncTrigger(); } }
  }

  /// <summary>A trigger which executes whenever the task's computer goes into an idle state.</summary>
  public class OnIdleTrigger : Trigger
  {
    /// <summary>Initializes a new instance of the <see cref="OnIdleTrigger"/> class.</summary>
    public OnIdleTrigger()
    {
      // An idle trigger sets only its type and takes no start time, unlike the monthly trigger.
      taskTrigger.Type = TaskTriggerType.EVENT_TRIGGER_ON_IDLE;
    }
    internal OnIdleTrigger(ITaskTrigger iTrigger) : base(iTrigger) {}
  }

  /// <summary>A trigger which executes whenever the system is started.</summary>
  public class OnSystemStartTrigger : Trigger
  {
    /// <summary>Initializes a new instance of the <see cref="OnSystemStartTrigger"/> class.</summary>
    public OnSystemStartTrigger()
    {
      // Only the type is set; a system start trigger has no time of day.
      taskTrigger.Type = TaskTriggerType.EVENT_TRIGGER_AT_SYSTEMSTART;
    }
    internal OnSystemStartTrigger(ITaskTrigger iTrigger) : base(iTrigger) { }
  }
}
