/*
 * Checks that Requirement.Get and Test.Get return a project's items depth first, with each parent
 * directly before its children and before later top-level items. It also checks that
 * GetCategoryCount counts requirements per type and tests per priority. Every test builds a small
 * tree in a new project, using -1 as the parent of top-level items, and compares names through
 * ToString. Counts turns the two parallel lists into name=count pairs, so one string comparison
 * covers both.
 */
using System.Collections;
using Xunit;

namespace qm.Tests.Domain
{
	/// <summary>
	/// Requirement and test trees read parents before their children, and the state
	/// reports count active items per category of the project.
	/// </summary>
	public class TreeTest : DomainDb
	{
		private readonly int project;

		public TreeTest()
		{
			project = NewProject("Tree");
		}

		/// <summary>
		/// Only the type, name and parent change; every other field is the same for every
		/// requirement.
		/// </summary>
		private int AddRequirement(string name, int type, int parent)
		{
			return Item(new Requirement(type, 1, name, 2, 1, "", parent, project, "2024-01-01")).Add();
		}

		private int AddTest(string name, int priority, int parent)
		{
			return Item(new Test(1, 1, name, 2, priority, "", "", "", "", "", 0, parent, project)).Add();
		}

		[Fact]
		public void RequirementsComeParentFirst()
		{
			int top = AddRequirement("Top", 1, -1);
			int child = AddRequirement("Child", 1, top);
			AddRequirement("Grandchild", 2, child);
			AddRequirement("Second", 2, -1);

			Requirement[] tree = Item(new Requirement()).Get(project);
			Assert.Equal(new string[] {"Top", "Child", "Grandchild", "Second"}, Names(tree));
			// Child's ParentId is the id that Add returned for Top.
			Assert.Equal(top, tree[1].ParentId);
		}

		[Fact]
		public void TestsComeParentFirst()
		{
			int top = AddTest("Top", 1, -1);
			AddTest("Second", 1, -1);
			// Child is added last but is read right after its parent Top, ahead of Second.
			AddTest("Child", 1, top);

			Assert.Equal(new string[] {"Top", "Child", "Second"}, Names(Item(new Test()).Get((long)project)));
		}

		[Fact]
		public void RequirementsAreCountedPerType()
		{
			int top = AddRequirement("Top", 1, -1);
			AddRequirement("Child", 2, top);
			AddRequirement("Second", 2, -1);

			// Top is type 1 and the other two are type 2, so a nested item and a top-level item
			// are counted alike.
			Assert.Equal("Functional=1 Non-functional=2", Counts(Item(new Requirement()), "RequirementTypes"));
		}

		[Fact]
		public void TestsAreCountedPerPriority()
		{
			AddTest("One", 1, -1);
			AddTest("Two", 3, -1);
			// Three is deleted, so Low counts only Two; deleted tests are left out of the report.
			Item(new Test()).Get(AddTest("Three", 3, -1)).Delete();

			Assert.Equal("High=1 Low=1", Counts(Item(new Test()), "Priority"));
		}

		/// <summary>
		/// Relies on ToString giving each item's name.
		/// </summary>
		private static string[] Names(object[] items)
		{
			string[] names = new string[items.Length];
			for (int i = 0; i < items.Length; i++)
				names[i] = items[i].ToString();
			return names;
		}

		private string Counts(DataItem item, string category)
		{
			ArrayList names = new ArrayList();
			ArrayList counts = new ArrayList();
			if (item is Requirement)
				((Requirement)item).GetCategoryCount(project, "", category, names, counts);
			else
				((Test)item).GetCategoryCount(project, "", category, names, counts);
			string text = "";
			for (int i = 0; i < names.Count; i++)
				text += (i > 0 ? " " : "") + names[i] + "=" + counts[i];
			return text;
		}
	}
}
