/*
 * Maps users in the BTUSER table to User objects. Each loader queries through the inherited comm
 * helper into one shared typed dataset, builds a User for each returned row and gives it the same
 * command object through SetDataCmd. Passwords are held as plain text in memory and stored
 * encrypted: loaders decrypt PASS with PasswordDecrypt, while Add, Edit and Authenticate encrypt
 * with PasswordEncrypt using the same key fields. Deletion is soft, setting ACTIVE to 0. Edit and
 * Delete act on the userId already held, so the object must first come from a loader or from Add.
 */
using System;
using Cylalio.Security;

namespace qm
{
	/* Class Name : User
	 *
	 * This class represents a user of the system. It is mapped to the BTUSER table in the
	 * database 
	 */
	public class User : qm.DataItem
	{
		#region Constructors
		/* Constructor 1: Empty constructor */
		public User(){
			// Null values
			userId = 0;
			groupId = 0;
			userName = "";
			password = "";
			email = "";
		}
		
		/* Constructor 2: This is mainly used for creating an object which will be inserted into the
		 * database table.
		 */
		public User(int gId, string uName, string pass, string eMail){
			// userId stays 0 until Add stores the inserted key or a loader sets it on the copy it
			// returns.
			userId = 0;
			groupId = gId;
			userName = uName;
			password = pass;
			email = eMail;
		}
		#endregion Constructors

		#region Methods
		/* Method GetFromKey(int id)
		 * Returns an instance of the user which has an userId of 'id'
		 */
		public User GetFromKey(int id){
			User ret = null;
			ds = this.comm.SelectDataSet(ds
				,false
				,new string[]{"UserId"
				,"GroupId"
				,"UName"
				,"Pass"
				,"Email"
				,"Active"}
				,new string[]{"BtUser"}
				,new string[]{" USERID =   "}
				,new string[]{Convert.ToString(id)} 
				,new string[]{}
				,"BTUSER",true,true); 
			// Reads only the first row, so an id with no match throws on the empty table. This is
			// the only loader that also copies ACTIVE; the other loaders leave Active at its
			// default of 0.
			ret = new User(ds.BTUSER[0].GROUPID 
				,ds.BTUSER[0].UNAME 
				,PasswordDecrypt(ds.BTUSER[0].PASS) 
				,ds.BTUSER[0].EMAIL); 
			ret.userId = ds.BTUSER[0].USERID;
			ret.Active = ds.BTUSER[0].ACTIVE;
			ret.SetDataCmd(this.comm);
			
			return ret;
		}

		/* Method : GetAll()
		 * will return an array of all users
		 */
		public User[] GetAll()
		{
			User[] ret = null;
			ds = this.comm.SelectDataSet(ds
				,false
				,new string[]{"UserId"
				,"GroupId"
				,"UName"
				,"Pass"
				,"Email"
				}
				,new string[]{"BtUser"}
				,new string[]{" USERID <> "}
				,new string[]{"-1"} 
				,new string[]{}
				,"BTUSER",true,true); 
			// Takes every row except USERID -1, whether or not the user is active; Get() below
			// keeps only ACTIVE = 1.
			ret = new User[ds.BTUSER.Rows.Count];
			for(int i = 0; i < ret.Length ; i++){
				ret[i] = new User(ds.BTUSER[i].GROUPID 
					, ds.BTUSER[i].UNAME 
					, PasswordDecrypt(ds.BTUSER[i].PASS) 
					, ds.BTUSER[i].EMAIL); 
				ret[i].userId = ds.BTUSER[i].USERID;
				ret[i].SetDataCmd(this.comm);
			}
			return ret;
		}
		public User[] Get(){
			User[] ret = null;
			ds = this.comm.SelectDataSet(ds
				,false
				,new string[]{"UserId"
				,"GroupId"
				,"UName"
				,"Pass"
				,"Email"
				}
				,new string[]{"BtUser"}
				,new string[]{"Active =   "
				,        " AND USERID <> "}
				,new string[]{"1", "-1"} 
				,new string[]{}
				,"BTUSER",true,true); 
			ret = new User[ds.BTUSER.Rows.Count];
			for(int i = 0; i < ret.Length ; i++){
				ret[i] = new User(ds.BTUSER[i].GROUPID 
					, ds.BTUSER[i].UNAME 
					, PasswordDecrypt(ds.BTUSER[i].PASS) 
					, ds.BTUSER[i].EMAIL); 
				ret[i].userId = ds.BTUSER[i].USERID;
				ret[i].SetDataCmd(this.comm);
			}
			return ret;
		}

		/// <summary>
		/// The overload chosen depends on the argument type: Get(5) binds to Get(int) and filters
		/// by group, while Get(5L) binds here and looks up one user id.
		/// </summary>
		public User Get(long id){
			User ret = null;
			ds = this.comm.SelectDataSet(ds
				,false
				,new string[]{"UserId"
				,"GroupId"
				,"UName"
				,"Pass"
				,"Email"
				}
				,new string[]{"BtUser"}
				,new string[]{" USERID =   "}
				,new string[]{id + ""} 
				,new string[]{}
				,"BTUSER",true,true); 
			// As in GetFromKey, an unknown id leaves the table empty and indexing row 0 throws.
			ret = new User(ds.BTUSER[0].GROUPID 
				, ds.BTUSER[0].UNAME 
				, PasswordDecrypt(ds.BTUSER[0].PASS) 
				, ds.BTUSER[0].EMAIL); 
			ret.userId = ds.BTUSER[0].USERID;
			ret.SetDataCmd(this.comm);
			
			return ret;
		}

		public User[] Get(int groupId){
			User[] ret = null;
			ds = this.comm.SelectDataSet(ds
				,false
				,new string[]{"UserId"
				,"GroupId"
				,"UName"
				,"Pass"
				,"Email"
				}
				,new string[]{"BTUSER"}
				,new string[]{" GROUPID =   "}
				,new string[]{groupId  + ""} 
				,new string[]{}
				,"BTUSER",true,true);
			ret = new User[ds.BTUSER.Rows.Count] ; 
			for(int i = 0; i < ds.BTUSER.Rows.Count;i ++){
				ret[i] = new User(ds.BTUSER[i].GROUPID 
					,ds.BTUSER[i].UNAME 
					,PasswordDecrypt(ds.BTUSER[i].PASS) 
					,ds.BTUSER[i].EMAIL); 
				ret[i].userId = ds.BTUSER[i].USERID;
				ret[i].SetDataCmd(this.comm);
			}
			return ret;
		}

		/* Method Authenticate() 
		 * Checks with user name and password against 
		 * the database; returns the matching user 
		 * if user name and password match, otherwise null 
		 */ 
		public User Authenticate(){
			User ret = null ;
			// The return value is ignored and ds is read afterwards, so this relies on
			// SelectDataSet filling the dataset it is passed. The stored PASS is matched by
			// encrypting the candidate password with the same fields.
			this.comm.SelectDataSet(ds, false
				, new string[]{"UserId"
				,"GroupId"
				,"UName"
				,"Pass"
				,"Email"
				}
				, new string[]{"BtUser  "}
				, new string[]{" UNAME =   "
				,       " AND PASS =  "
				,       " AND ACTIVE =  "}
				, new string[]{this.UserName
				,this.PasswordEncrypt(this.Password)
				,"1"} 
				, new string[]{}
				,"BTUSER",true,true);
			// Needs exactly one match; zero matches or duplicate active rows with the same name
			// and password both give null.
			if( ds.BTUSER.Rows.Count == 1 ){
				ret = new User(ds.BTUSER[0].GROUPID 
					,ds.BTUSER[0].UNAME 
					,PasswordDecrypt(ds.BTUSER[0].PASS) 
					,ds.BTUSER[0].EMAIL); 
				ret.userId = ds.BTUSER[0].USERID;
				ret.SetDataCmd(this.comm);
				return ret;
			}
			else
				return null;
		}
		
		/* Method Add()
		 * will add the user to the database
		 * assumes user has already been validated
		 */
		public int Add(){
			// need to check if the user name already exists
			QM t1 = this.comm.SelectDataSet(ds, false, new string[]{"*"}
				,new string[]{"BTUSER"}
				,new string[]{"GROUPID = "
				,           " AND UNAME = "
				,           " AND ACTIVE   = "}
				,new string[]{groupId + ""
				, userName
				, "1"}
				,new string[]{},"BTUSER",true,true);
			// A clash is checked only within the same group among active users, so the same name
			// may exist in another group or as an inactive row. Any clash returns -1.
			if(t1.BTUSER.Rows.Count == 0){
				this.ds.BTUSER.AddBTUSERRow( 0,
					groupId,
					userName,
					this.PasswordEncrypt(password), email,
					1);
				// PasswordEncrypt is called a second time here, so the local row and the inserted
				// values each get their own encrypted copy.
				this.userId = (int)this.comm.Insert(this.ds, "BTUSER", new string[]{
					"USERID",
					"GROUPID",
					"UNAME",
					"PASS",
					"EMAIL",
					"ACTIVE" }, new string[]{ 
					0 + "",
					groupId + "",
					userName  + "",
					PasswordEncrypt(password) ,
					email + "" ,
			"1"}, null);
				return userId;
			}
			else{
				// user had the same information in the
				// the database, so return with -1
				return -1;
			}
		}
			
		/* Method Edit(...)
		 * will edit the user to the database
		 * assumes user has already been validated
		 */
		public bool Edit(string uName, string password, int gId, string eMail, int active){
			this.comm.SelectDataSet(this.ds, true, new string[]{"*"}
				,new string[]{"BTUSER"}
				,new string[]{" USERID = "}
				,new string[]{userId + ""} 
				,new string[]{},"BTUSER",true,true);

			// FindByUSERID returns null when the select found no row, and BeginEdit then throws.
			// The password argument must be plain text because it is encrypted again.
			System.Data.DataRow row = this.ds.BTUSER.FindByUSERID(userId);
			row.BeginEdit();
			row["GROUPID"]   = gId;
			row["UNAME"]     = uName;
			row["PASS"]      = this.PasswordEncrypt(password);
			row["EMAIL"]     = eMail;
			row["ACTIVE"]    = active;
			row.EndEdit();
			
			// Returns true only when Update reports exactly one affected row.
			if(
				comm.Update(		this.ds
				, "BTUSER"
				, new string[]{"GROUPID",
				"UNAME",
				"PASS",
				"EMAIL",
				"ACTIVE"}
				, new string[]{"", "", "", "", ""}
				, new string[]{"USERID = "}
				, new string[]{userId +""}
				,true, true ) == 1) return true;
			else
				return false;
		}
		
		/* Method : Delete()
		 * will 'delete' the user with user id 'userId' from the database
		 */
		public bool Delete(){
			// Only active rows are loaded, so for a user who is already inactive FindByUSERID
			// finds nothing and the indexer throws.
			this.ds = this.comm.SelectDataSet(ds, true, new string[]{"*"}
				,new string[]{"BTUSER"}
				,new string[]{" Active   = "}
				,new string[]{"1"} 
				,new string[]{},"BTUSER",true,true);
			this.ds.BTUSER.FindByUSERID(userId)["Active"]    = 0;
			if(
				comm.Update(		this.ds
				, "BTUSER"
				, new string[]{"ACTIVE"}
				, new string[]{"0"}
				, new string[]{" USERID = "}
				, new string[]{userId +""} 
				,true, true ) == 1) return true;
			else
				return false;
		}
		#endregion Methods

		#region Helper_methods
		/// <summary>
		/// These two helpers must share identical key, salt, IV, hash, iteration and size fields;
		/// otherwise stored passwords neither decrypt nor match in Authenticate.
		/// </summary>
		private string PasswordEncrypt(string plainText){
			string ret = RijndaelSimple.Encrypt( plainText,passPhrase, saltValue, hashAlgorithm,passwordIterations, initVector,keySize);
			return ret;
		}
		private string PasswordDecrypt(string cipherText){
			string ret = RijndaelSimple.Decrypt( cipherText,passPhrase, saltValue, hashAlgorithm,passwordIterations, initVector,keySize); 
			return ret;
		}

		/// <summary>
		/// Lets lists and controls show users by name.
		/// </summary>
		public override string ToString()
		{
			return userName;
		}
		#endregion Helper_methods
		
		#region Attributes
		private int userId;
		private int groupId;
		private string userName;
		private string password;
		private string email;
		private int active;	

		/// <summary>
		/// One dataset is shared by every query this instance makes, so each call refills or
		/// replaces what the previous call left in it.
		/// </summary>
		private QM ds = new QM();
		
		/// <summary>
		/// Changing any of these six values after users are stored makes their existing PASS values
		/// unreadable.
		/// </summary>
		private string passPhrase = "PASSPHRASE_PLACEHOLDER";        // can be any string
		private string saltValue = "SALT_PLACEHOLDER";        // can be any string
		private string hashAlgorithm = "SHA1";
		private int passwordIterations = 2;                  // can be any number
		private string initVector = "PLACEHOLDER_IV16"; // must be 16 bytes
		private int keySize = 256;                          // can be 192 or 128
	
		#endregion Attributes
		#region Methods
	
		#region Properties
		public int UserId{
			get{   return this.userId;}
			set{   this.userId = value;}
		}
		public string UserName{
			get{   return this.userName;}
			set{   this.userName = value;}
		}
		public int GroupId{
			get{   return this.groupId;}
			set{   this.groupId = value;}
		}
		/// <summary>
		/// Holds plain text; encryption happens only at the moment of storing or comparing.
		/// </summary>
		public string Password{
			get{   return this.password;}
			set{   this.password = value;}
		}
		
		public string Email{
			get{   return this.email;}
			set{   this.email = value;}
		}
		public int Active{
			get{   return this.active;}
			set{   this.active = value;}
		}
		#endregion Properties

		#endregion Methods

		#region Helper

		/// <summary>
		/// Six display labels, one per user column.
		/// </summary>
		public static string[] userFields = {
												"ID",
												"User Name",
												"Password",
												"Email",
												"Group",
												"Active"
									};
		#endregion Helper
	}
}
