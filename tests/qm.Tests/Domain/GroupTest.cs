using Xunit;

namespace qm.Tests.Domain
{
	/// <summary>
	/// Group permissions as PermissionManager checks them for each toolbar command: reads
	/// and writes per object kind, granted by the group's BTGROUPPERMISSION rows.
	/// </summary>
	public class GroupTest : DomainDb
	{
		private bool Allowed(User user, string command, int objectType)
		{
			return Item(new PermissionManager()).IsAuthorized(user, command, objectType);
		}

		private int PermissionId(string right)
		{
			return Item(new Permission()).Get(right).PermissionId;
		}

		[Fact]
		public void AdministratorsMayReadAndWrite()
		{
			User admin = Item(new User()).GetFromKey(1);
			Assert.True(Allowed(admin, "viewissues", 0));
			Assert.True(Allowed(admin, "actionsadd", 2));
			Assert.True(Allowed(admin, "reportsshow", 0));
		}

		[Fact]
		public void GroupHasOnlyTheRightsGranted()
		{
			// As EditAddAdmin adds a group (a project group, type 1): one row per right, none granted.
			int gid = Item(new Group(1, "Testers", "")).Add();
			Assert.True(gid > 0);
			Assert.Equal(48, Item(new Permission()).GetGroupPermissions(gid).Length);
			User tester = new User(gid, "t", "", "");
			Assert.False(Allowed(tester, "viewtests", 0));

			// As EditPermissions saves one ticked box.
			Assert.True(Item(new Permission()).SetGroupPermission(gid, PermissionId("Test.Read"), true));
			Assert.True(Allowed(tester, "viewtests", 0));
			Assert.False(Allowed(tester, "actionsadd", 2));
			Assert.False(Allowed(tester, "viewissues", 0));
		}
	}
}
