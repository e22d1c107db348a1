/*
 * Defines the public enums that describe task schedules, status and settings, plus one internal
 * trigger kind. The Flags enums are bit masks meant to be combined, while WhichWeek and
 * TriggerType are plain ordinals.
 */
using System;
using System.Runtime.CompilerServices;
using TaskSchedulerInterop;

namespace TaskScheduler
{
	/// <summary>
	/// Days combine by OR: Monday | Friday is 0x2 | 0x20 = 0x22.
	/// </summary>
	[Flags()]
	public enum DaysOfTheWeek:short
	{
		Sunday    = 0x1,
		Monday    = 0x2,
		Tuesday   = 0x4,
		Wednesday = 0x8,
		Thursday  = 0x10,
		Friday    = 0x20,
		Saturday  = 0x40
	}

	[Flags()]
	public enum MonthsOfTheYear:short
	{
		January   = 0x1,
		February  = 0x2,
		March     = 0x4,
		April     = 0x8,
		May       = 0x10,
		June      = 0x20,
		July      = 0x40,
		August    = 0x80,
		September = 0x100,
		October   = 0x200,
		November   = 0x400,
		December  = 0x800
	}

	/// <summary>
	/// Numbered 1 to 5 with no zero member, so default(WhichWeek) names no week.
	/// </summary>
	public enum WhichWeek:short
	{
		FirstWeek  = 1,
		SecondWeek = 2,
		ThirdWeek  = 3,
		FourthWeek = 4,
		LastWeek   = 5
	}

	public enum TaskStatus:int		
	{
		Ready = 0x00041300,
		Running = 0x00041301,
		NotScheduled = 0x00041305,
		NeverRun = 0x00041303,
		Disabled = 0x00041302,
		NoMoreRuns = 0x00041304,
		Terminated = 0x00041306,
		NoTriggers = 0x00041307,
		NoTriggerTime = 0x00041308
	}		

	/// <summary>
	/// Members after RunOnce take the implicit values 1 to 7 in order, so inserting or reordering a
	/// member changes every later value.
	/// </summary>
	internal enum TriggerType:int
	{
		RunOnce = 0,
		RunDaily,
		RunWeekly,
		RunMonthly,
		RunMonthlyDOW,
		OnIdle,
		OnSystemStart,
		OnLogon			
	}

	[Flags()]
	public enum TaskFlags:int
	{
		Interactive = 0x1,
		DeleteWhenDone = 0x2,
		Disabled = 0x4,
		StartOnlyIfIdle = 0x10,
		KillOnIdleEnd = 0x20,
		DontStartIfOnBatteries = 0x40,
		KillIfGoingOnBatteries = 0x80,
		RunOnlyIfDocked = 0x100,
		Hidden = 0x200,
		RunIfConnectedToInternet = 0x400,
		RestartOnIdleResume = 0x800,
		SystemRequired = 0x1000,
		RunOnlyIfLoggedOn = 0x2000
	}
}
