using System;
using System.Data;
using dormetro.db;
using qm.Tests.Data;

namespace qm.Tests.Domain
{
	/// <summary>
	/// A fresh copy of the Default database (made by the InstallConfig program from site/resources) for each test, used
	/// through the domain classes the way the pages use them: new object, SetDataCmd, call.
	/// </summary>
	public abstract class DomainDb : IDisposable
	{
		protected readonly DataCmd cmd = DataSite.OpenCopy();

		public void Dispose()
		{
			cmd.Close();
		}

		protected T Item<T>(T item) where T : DataItem
		{
			item.SetDataCmd(cmd);
			return item;
		}

		/// <summary>Project.Save as EditAddAdmin calls it, by the seeded admin (user 1).</summary>
		protected int NewProject(string name)
		{
			return (int)Item(new Project(name, "", 1)).Save();
		}

		/// <summary>An issue as EditAddIssue files it (status 2, the admin reporting).</summary>
		protected Issue NewIssue(string name, int projectId, int priority, int moduleId)
		{
			return Item(new Issue(1, name, "", "Description", "Steps", 1, 1, "Config", 2, priority, 1, -1,
				1, 1, projectId, 1, 1, "", "", 1, moduleId, 2));
		}
	}
}
