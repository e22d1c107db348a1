/*
 * Wraps one TaskList, created by either constructor, and passes the target computer name straight
 * through to that list.
 */
using System.Web;
using System.Xml.Serialization;

namespace TaskScheduler {
	public class Scheduler {
		private readonly TaskList tasks;

		public Scheduler() {
			tasks = new TaskList();
		}

		public Scheduler(string computer) {
			tasks = new TaskList();
			TargetComputer = computer;
		}

		public string TargetComputer {
			get { return tasks.TargetComputer; }
			set { tasks.TargetComputer = value; }
		}

		public TaskList Tasks {
			get { return tasks; }
		}
	}
}
