/*
 * Checks sign-in through UserManager.AuthenticateUser, which returns the user or null. The cases
 * are the seeded admin, a password with different letter case, a deleted user and a changed
 * password. One test reads PASS straight from BTUSER through the base's cmd to show that the
 * stored text is not the plain password, while GetFromKey gives the plain password back.
 */
using qm.user;
using Xunit;

namespace qm.Tests.Domain
{
	/// <summary>Sign-in through UserManager and users kept with encrypted passwords.</summary>
	public class UserTest : DomainDb
	{
		private User SignIn(string name, string password)
		{
			return Item(new UserManager()).AuthenticateUser(name, password);
		}

		[Fact]
		public void SeededAdminSignsIn()
		{
			User admin = SignIn("admin", "admin");
			Assert.NotNull(admin);
			Assert.Equal("1 1 admin", admin.UserId + " " + admin.GroupId + " " + admin.UserName);
		}

		[Fact]
		public void WrongPasswordIsRefused()
		{
			// Only the case of one letter differs, so the password comparison is case-sensitive.
			Assert.Null(SignIn("admin", "Admin"));
		}

		[Fact]
		public void AddedUserIsStoredEncryptedAndSignsIn()
		{
			int id = Item(new User(1, "tester", "s3cret", "t@example.org")).Add();
			Assert.True(id > 0);
			string stored = (string)((System.Collections.ArrayList)cmd.SelectArrayList(new string[] { "PASS" },
				new string[] { "BTUSER" }, new string[] { "USERID = " }, new string[] { id.ToString() })[0])[0];
			Assert.NotEqual("s3cret", stored);
			Assert.Equal(id, SignIn("tester", "s3cret").UserId);
			Assert.Equal("s3cret", Item(new User()).GetFromKey(id).Password);
		}

		[Fact]
		public void DeletedUserIsRefused()
		{
			User user = Item(new User(1, "tester", "s3cret", ""));
			user.Add();
			Assert.True(user.Delete());
			Assert.Null(SignIn("tester", "s3cret"));
		}

		[Fact]
		public void ChangedPasswordReplacesTheOld()
		{
			// As ChangePassword edits the signed-in user.
			User admin = SignIn("admin", "admin");
			// After the edit, the new password signs in and the old one is refused.
			Assert.True(admin.Edit(admin.UserName, "n3w", admin.GroupId, admin.Email, 1));
			Assert.NotNull(SignIn("admin", "n3w"));
			Assert.Null(SignIn("admin", "admin"));
		}
	}
}
