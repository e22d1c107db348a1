/*
 * Decides whether a user's group may run a named command. The command is turned into an object
 * type and a read or write operation, and ConstructRight formats these as a right string ending in
 * ".Read" or ".Write". The group's HasAccess then checks that string. IsAuthorized loads the group
 * through a Group object that uses this instance's comm. A few commands are allowed without any
 * check, while reports and the filter view need the same right on three object types at once.
 */
namespace qm
{
	/// <summary>
	/// Summary description for PermissionManager.
	/// </summary>
	public class PermissionManager : DataItem
	{
		/// <summary>
		/// Operation codes: ConstructRight turns 1 into "Read" and 2 into "Write".
		/// </summary>
		public const int PERMISSION_READ	= 1;
		public const int PERMISSION_WRITE	= 2;
		
		public PermissionManager()
		{
		}
		
		/// <summary>
		/// Checks permissions of a given user for a given command
		/// </summary> 
		/// <param name="user">User</param>
		/// <param name="cmdName">Command</param>
		/// <returns>True if authorized</returns>
		public bool IsAuthorized(User user, string cmdName, int activeObjectType)
		{	
			//Get permissions for the given group.
			Group g = new Group();
			g.SetDataCmd(comm);
			// The group is read from the database on every call, including calls for commands that
			// are later allowed without a check.
			Group userGroup = g.GetFromKey(user.GroupId);
			// The caller's active object type and a Read operation are the defaults, and the chain
			// below can change either one. For example, "actionsedit" keeps the active type but
			// needs Write, while "viewtests" switches the type to 2 and stays Read.
			int objType  = activeObjectType;
			int action = PERMISSION_READ;
			
			//Determine Type fo Permission
			if(cmdName.Equals("fileopen") || cmdName.Equals("filenew") || cmdName.Equals("toolschangepassword") || cmdName.Equals("logout") || cmdName.Equals("help") || cmdName.Equals("demo") || cmdName.Equals("actionsattachments"))
			{
				// These commands return true without consulting the group's rights.
				return(true);
			}
			if(cmdName.Equals("viewrequirements"))
			{
				// The view commands only change the object type, so they still need Read.
				objType = 1;
			}
			else if(cmdName.Equals("viewissues"))
			{
				objType = 3;
			}
			else if(cmdName.Equals("viewtests"))
			{
				objType = 2;
			}
			else if(cmdName.Equals("viewschedules"))
			{
				objType = 4;
			}
			else if(cmdName.Equals("viewprojects"))
			{
				objType = 11;
			}		
			else if(cmdName.Equals("viewmodules"))
			{
				objType = 12;
			}
			else if(cmdName.Equals("viewbuilds"))
			{
				objType = 13;
			}		
			else if(cmdName.Equals("viewreleases"))
			{
				objType = 14;
			}			
			else if(cmdName.Equals("viewusers") || cmdName.Equals("viewroles"))
			{
				objType = 15;
			}		
			else if(cmdName.Equals("viewgroups"))
			{
				objType = 16;
			}					
			else if(cmdName.Equals("viewgrouptypes"))
			{
				objType = 17;
			}		
			else if(cmdName.Equals("viewpermissions"))
			{
				objType = 18;
			}		
			else if(cmdName.Equals("viewrequirementtypes"))
			{
				objType = 19;
			}		
			else if(cmdName.Equals("viewtesttypes"))
			{
				objType = 20;
			}			
			else if(cmdName.Equals("viewissuetypes"))
			{
				objType = 21;
			}						
			else if(cmdName.Equals("viewpriority"))
			{
				objType = 22;
			}		
			else if(cmdName.Equals("viewfrequency"))
			{
				objType = 23;
			}		
			else if(cmdName.Equals("viewseverity"))
			{
				objType = 24;
			}	
			else if(cmdName.Equals("viewstatus"))
			{
				objType = 25;
			}		
			else if(cmdName.Equals("viewplatforms"))
			{
				objType = 26;
			}		
			else if(cmdName.Equals("viewtestresults"))
			{
				objType = 27;
			}		
			else if(cmdName.Equals("viewresolutions"))
			{
				objType = 28;
			}				
			else if(cmdName.Equals("actionsadd") ||	
					cmdName.Equals("actionsedit")||	
					cmdName.Equals("actionsdelete") ||
					cmdName.Equals("actionsimport"))
			{
				// Generic edit actions apply to whatever object type is active and need Write.
				action = PERMISSION_WRITE;  
			}
			else if(cmdName.Equals("actionsissueassign") ||
					cmdName.Equals("actionsissuefix") ||
					cmdName.Equals("actionsissueverifyfix") ||
					cmdName.Equals("actionsissueclose") ||
					cmdName.Equals("actionsissuereopen") ||
					cmdName.Equals("actionsissueaddcomment"))
			{
				objType = 3;
				action = PERMISSION_WRITE;  
			}
			else if(cmdName.Equals("actionsaddstep") ||
					cmdName.Equals("actionstestrun"))
			{
				objType = 2;
				action = PERMISSION_WRITE;  
			}
			else if(cmdName.Equals("fileuserroles"))
			{
				objType = 15;
				action = PERMISSION_WRITE;  
			}
			else if(cmdName.Equals("actionslink"))
			{
				objType = 11;
				action = PERMISSION_WRITE;  
			}
			else if(cmdName.Equals("toolschangepassword") ||
					cmdName.Equals("toolsconfigure") ||
					cmdName.Equals("toolsoptions"))
			{
				objType = 40;
				action = PERMISSION_WRITE;  
			}
					
			
			//Determine Permission & Isauthorized
			if(cmdName.Equals("reportsshow") || cmdName.Equals("viewfilters") || objType == 41)
			{
				// All Reports and Managing Filters is for all permissions
				string permReadReq = ConstructRight(	1, 
														action);
				// The operation is checked on object types 1, 3 and 2 together, and a missing
				// right on any one of them denies the command. The non-short-circuit & still calls
				// HasAccess for all three.
				string permReadIssue = ConstructRight(	3, 
														action);
				string permReadTest = ConstructRight(	2, 
														action);
				bool authReq = (userGroup.HasAccess(permReadReq) & userGroup.HasAccess(permReadIssue) &
								userGroup.HasAccess(permReadTest));
				return(authReq);
			}
			else
			{
				//For all other types, just check permissions for the given objects
				string userPermission = ConstructRight(objType, action);
				// Every other command needs a single right for its resolved object type and
				// operation.
				return(userGroup.HasAccess(userPermission));
			}
			
		}
				
		
		/// <summary>
		/// An operation other than 1 or 2 leaves authOp empty, so the right ends in a bare dot. For
		/// example, (3, 2) gives DecodeObject(3) followed by ".Write".
		/// </summary>
		public string ConstructRight(int objectType, int operation)
		{
			string authOp = "";
			if(operation == PERMISSION_READ)
			{
				authOp = "Read";
			}
			else if(operation == PERMISSION_WRITE)
			{
				authOp = "Write";
			}
			string right = VrUtils.DecodeObject(objectType) + "." + authOp;
			return(right);
		}
		
	}
}
