using System;
namespace qm
{
	/// <summary>
	///		Summary description for UserManager.
	/// </summary>
	/// 
	namespace user{
		public class UserManager: DataItem
		{
			/// <summary>
			///		Default constructor
			/// </summary>
			public UserManager()
			{
			}

			/// <summary>
			///		Authenticates the username and password and returns a User object
			///     uName	String	Username.
			///     pass	String	Password.
			/// </summary>
			/// <param name="uName"></param>
			/// <param name="pass"></param>
			/// <returns></returns>
			public User AuthenticateUser(String uName, String pass)
			{
				// The User is built from the supplied credentials only, with id 0, and given this
				// manager's command so that Authenticate can query the database.
				User usr = new User( 0, uName, pass, "");
				usr.SetDataCmd( this.comm );
				User returnUser = usr.Authenticate();
				return returnUser;
			}
		}
	}
}
