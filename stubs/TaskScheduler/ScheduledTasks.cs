// A stand-in for the Task Scheduler wrapper library's ScheduledTasks and TaskList (the Windows Task
// Scheduler is not on this machine). Each task is a file "<name>.job" in one folder of this machine:
// the folder named by the environment variable QM_TASK_FOLDER, else "qm-tasks" under the temp folder.
// Nothing fires a stored trigger by itself; Task.Run starts the task's program.
using System;
using System.IO;

namespace TaskScheduler
{
	/// <summary>
	/// The tasks of this machine, kept in the task folder.
	/// </summary>
	public class ScheduledTasks : IDisposable
	{
		private string folder;

		public ScheduledTasks()
		{
			folder = Environment.GetEnvironmentVariable("QM_TASK_FOLDER");
			if (folder == null || folder.Length == 0)
				folder = Path.Combine(Path.GetTempPath(), "qm-tasks");
			Directory.CreateDirectory(folder);
		}

		private string GetPath(string name)
		{
			if (!name.EndsWith(".job"))
				name += ".job";
			return Path.Combine(folder, name);
		}

		/// <summary>
		/// A new task, stored on Task.Save. Throws ArgumentException when the name is taken.
		/// </summary>
		public Task CreateTask(string name)
		{
			string path = GetPath(name);
			if (File.Exists(path))
				throw new ArgumentException("The task " + name + " already exists.", "name");
			return new Task(path);
		}

		/// <summary>
		/// The stored task, or null when there is none of that name.
		/// </summary>
		public Task OpenTask(string name)
		{
			string path = GetPath(name);
			if (!File.Exists(path))
				return null;
			return Task.Load(path);
		}

		/// <summary>
		/// The names ("<name>.job") of the stored tasks.
		/// </summary>
		public string[] GetTaskNames()
		{
			string[] names = Directory.GetFiles(folder, "*.job");
			for (int i = 0; i < names.Length; i++)
				names[i] = Path.GetFileName(names[i]);
			return names;
		}

		public bool DeleteTask(string name)
		{
			string path = GetPath(name);
			if (!File.Exists(path))
				return false;
			File.Delete(path);
			return true;
		}

		public void Dispose()
		{
		}
	}

	/// <summary>
	/// The tasks of a computer; only this machine's are kept, so the computer name is only held.
	/// </summary>
	public class TaskList
	{
		private string targetComputer;

		public string TargetComputer
		{
			get
			{
				return targetComputer;
			}
			set
			{
				targetComputer = value;
			}
		}
	}
}
