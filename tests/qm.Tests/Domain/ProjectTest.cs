using qm.Tests.Data;
using Xunit;

namespace qm.Tests.Domain
{
	/// <summary>Project creation (A2): Project.Save with its Unspecified module, release and build.</summary>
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
				new string[] {Single(modules).ModuleName, Single(releases).ReleaseName, Single(builds).BuildName});
			Assert.Equal(releases[0].ReleaseId, builds[0].ReleaseId);
		}

		[Fact]
		public void SaveRefusesATakenName()
		{
			NewProject("Alpha");
			Assert.Equal(-1, NewProject("Alpha"));
		}

		private static T Single<T>(T[] items)
		{
			Assert.Single(items);
			return items[0];
		}
	}
}
