namespace TaskScheduler
{
	/// <summary>
	/// Provides a wrapper around the native task scheduler, to allow 
	/// manipulation of native scheduled tasks, and to retrieve
	/// the tasks and their triggers.
	/// </summary>
	public class Scheduler
	{
		/// <summary>
		/// Created once per instance and never replaced, so Tasks always returns the same list.
		/// </summary>
		private readonly TaskList tasks;
		
		/// <summary>
		/// Create an instance of the <see cref="Scheduler"/> class.
		/// </summary>
		public Scheduler()
		{
			tasks= new TaskList();
		}
		
		/// <summary>
		/// Create an instance of the <see cref="Scheduler"/> class for the
		/// specified target computer.
		/// </summary>
		/// <param name="computer"></param>
		public Scheduler(string computer)
		{
			// The task list must exist before TargetComputer is assigned, because the setter
			// writes straight through to it.
			tasks= new TaskList();
			TargetComputer= computer;
		}
		
		/// <summary>
		/// Gets/sets the name of the computer upon which the scheduler operates.
		/// </summary>
		/// <remarks>
		/// The default is to schedule locally.
		/// </remarks>
		public string  TargetComputer
		{
			get
			{
				return tasks.TargetComputer;
			}
			set
			{
				tasks.TargetComputer= value;
			}
		}
		
		/// <summary>
		/// Gets the list of scheduled tasks (read only).
		/// </summary>
		public TaskList Tasks
		{
			get
			{
				return tasks;
			}
		}
	}
}
