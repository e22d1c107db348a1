using dormetro.db;

namespace qm.user 
{
	/// <summary>
	/// Summary description for UserManager.
	/// </summary>
	public class UserManager:DataItem
	{
		public UserManager( )
		{
		}

		public User AuthenticateUser( string uName, string pass )
		{
			// The result comes from Authenticate; this probe object is not returned.
			User u = new User( 0, uName, pass, "" );
			u.SetDataCmd( comm );
			User ur = u.Authenticate();
			return ur;
		}
	}


}
