// A stand-in for the Task Scheduler wrapper library's Task: one scheduled task, stored as an XML
// file (its settings and triggers) by Save; Run starts its program with its parameters. The
// account's password is not stored.
using System;
using System.Diagnostics;
using System.Xml;
using TaskSchedulerInterop;

namespace TaskScheduler
{
	public class Task
	{
		private string path;
		private string applicationName = "";
		private string workingDirectory = "";
		private string parameters = "";
		private string comment = "";
		private string accountName = "";
		private short idleWaitMinutes;
		private ProcessPriorityClass priority = ProcessPriorityClass.Normal;
		private TriggerList triggers = new TriggerList();

		internal Task(string path)
		{
			this.path = path;
		}

		public string ApplicationName
		{
			get { return applicationName; }
			set { applicationName = value; }
		}

		public string WorkingDirectory
		{
			get { return workingDirectory; }
			set { workingDirectory = value; }
		}

		public string Parameters
		{
			get { return parameters; }
			set { parameters = value; }
		}

		public string Comment
		{
			get { return comment; }
			set { comment = value; }
		}

		public short IdleWaitMinutes
		{
			get { return idleWaitMinutes; }
			set { idleWaitMinutes = value; }
		}

		public ProcessPriorityClass Priority
		{
			get { return priority; }
			set { priority = value; }
		}

		public TriggerList Triggers
		{
			get { return triggers; }
		}

		public void SetAccountInformation(string accountName, string password)
		{
			this.accountName = accountName;
		}

		/// <summary>
		/// Writes the task's settings and triggers to its file.
		/// </summary>
		public void Save()
		{
			XmlTextWriter writer = new XmlTextWriter(path, System.Text.Encoding.UTF8);
			writer.Formatting = Formatting.Indented;
			writer.WriteStartElement("Task");
			writer.WriteElementString("ApplicationName", applicationName);
			writer.WriteElementString("WorkingDirectory", workingDirectory);
			writer.WriteElementString("Parameters", parameters);
			writer.WriteElementString("Comment", comment);
			writer.WriteElementString("AccountName", accountName);
			writer.WriteElementString("IdleWaitMinutes", idleWaitMinutes.ToString());
			writer.WriteElementString("Priority", priority.ToString());
			foreach (Trigger trigger in triggers)
			{
				TaskTrigger data = trigger.taskTrigger;
				writer.WriteStartElement("Trigger");
				writer.WriteAttributeString("Type", data.Type.ToString());
				writer.WriteAttributeString("BeginYear", data.BeginYear.ToString());
				writer.WriteAttributeString("BeginMonth", data.BeginMonth.ToString());
				writer.WriteAttributeString("BeginDay", data.BeginDay.ToString());
				writer.WriteAttributeString("StartHour", data.StartHour.ToString());
				writer.WriteAttributeString("StartMinute", data.StartMinute.ToString());
				writer.WriteAttributeString("WhichWeek", data.Data.monthlyDOW.WhichWeek.ToString());
				writer.WriteAttributeString("DaysOfTheWeek", data.Data.monthlyDOW.DaysOfTheWeek.ToString());
				writer.WriteAttributeString("Months", data.Data.monthlyDOW.Months.ToString());
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.Close();
		}

		/// <summary>
		/// Reads a task saved by Save.
		/// </summary>
		internal static Task Load(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			XmlElement root = doc.DocumentElement;
			Task task = new Task(path);
			task.applicationName = root["ApplicationName"].InnerText;
			task.workingDirectory = root["WorkingDirectory"].InnerText;
			task.parameters = root["Parameters"].InnerText;
			task.comment = root["Comment"].InnerText;
			task.accountName = root["AccountName"].InnerText;
			task.idleWaitMinutes = short.Parse(root["IdleWaitMinutes"].InnerText);
			task.priority = (ProcessPriorityClass)Enum.Parse(typeof(ProcessPriorityClass), root["Priority"].InnerText);
			foreach (XmlElement node in root.GetElementsByTagName("Trigger"))
			{
				TaskTrigger data = new TaskTrigger();
				data.Type = (TaskTriggerType)Enum.Parse(typeof(TaskTriggerType), node.GetAttribute("Type"));
				data.BeginYear = ushort.Parse(node.GetAttribute("BeginYear"));
				data.BeginMonth = ushort.Parse(node.GetAttribute("BeginMonth"));
				data.BeginDay = ushort.Parse(node.GetAttribute("BeginDay"));
				data.StartHour = ushort.Parse(node.GetAttribute("StartHour"));
				data.StartMinute = ushort.Parse(node.GetAttribute("StartMinute"));
				data.Data.monthlyDOW.WhichWeek = ushort.Parse(node.GetAttribute("WhichWeek"));
				data.Data.monthlyDOW.DaysOfTheWeek = ushort.Parse(node.GetAttribute("DaysOfTheWeek"));
				data.Data.monthlyDOW.Months = ushort.Parse(node.GetAttribute("Months"));
				task.triggers.Add(Trigger.CreateTrigger(new StoredTrigger(data)));
			}
			return task;
		}

		/// <summary>
		/// Starts the task's program with its parameters now, without waiting for it. Its paths
		/// may be written the Windows way: backslashes become slashes (Mono does not map them here).
		/// </summary>
		public void Run()
		{
			ProcessStartInfo info = new ProcessStartInfo(applicationName.Replace('\\', '/'), parameters);
			info.UseShellExecute = false;
			if (workingDirectory != null && workingDirectory.Length > 0)
				info.WorkingDirectory = workingDirectory.Replace('\\', '/');
			Process.Start(info).Close();
		}

		/// <summary>
		/// Lets the task go; changes not saved are dropped.
		/// </summary>
		public void Close()
		{
		}

		/// <summary>
		/// A trigger read back from the task's file.
		/// </summary>
		private class StoredTrigger : ITaskTrigger
		{
			private TaskTrigger data;

			public StoredTrigger(TaskTrigger data)
			{
				this.data = data;
			}

			public void GetTrigger(ref TaskTrigger Trigger)
			{
				Trigger = data;
			}
		}
	}
}
