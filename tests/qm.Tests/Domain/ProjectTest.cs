using Xunit;

namespace qm.Tests.Domain
{
	/// <summary>
	/// Project creation: Project.Save with its Unspecified module, release and build, and the
	/// members' project list that OpenProject shows.
	/// </summary>
	public class ProjectTest : DomainDb
	{
		[Fact]
		public void SaveAddsTheUnspecifiedModuleReleaseAndBuild()
		{
			int id = NewProject("Alpha");
			Assert.True(id > 0);

			Module[] modules = Item(new Module()).Get(id);
			Release[] releases = Item(new Release()).Get(id);
			Build[] builds = Item(new Build()).Get((long)id);
			Assert.Equal(new string[] {"Unspecified", "Unspecified", "Unspecified"},
				new string[] {Single(modules).ModuleName, Single(releases).Name, Single(builds).BuildName});
			Assert.Equal(releases[0].ReleaseId, builds[0].ReleaseId);
		}

		[Fact]
		public void SaveRefusesATakenName()
		{
			NewProject("Alpha");
			Assert.Equal(-1, NewProject("Alpha"));
		}

		[Fact]
		public void MembersSeeTheirProjectsOnly()
		{
			int mine = NewProject("Alpha");
			NewProject("Beta");
			// As EditAddAdmin stores the selected users of a project.
			Assert.True(Item(new ProjectUser()).Update(mine, new int[] {1}));

			Project[] projects = Item(new Project()).Get(1L);
			Assert.Equal("Alpha", Single(projects).Name);
			Assert.Equal(mine, projects[0].ProjecId);
		}

		private static T Single<T>(T[] items)
		{
			Assert.Single(items);
			return items[0];
		}
	}
}
