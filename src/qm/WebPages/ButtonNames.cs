/*
 * Gives each admin toolbar command one string constant whose value is the same as its identifier.
 * AdminPagesTests finds the same literals at the end of the pages' postback targets.
 */
namespace qm.WebPages
{
	/// <summary>
	/// Command names of the admin toolbar buttons, as ExecuteCommand compares them.
	/// </summary>
	public class ButtonNames
	{
		/// <summary>
		/// The view commands choose which catalogue the admin page lists. There is no constant here
		/// for viewissues or viewtests, which the permission checks also accept.
		/// </summary>
		public const string viewprojects			= "viewprojects";
		public const string viewmodules				= "viewmodules";
		public const string viewbuilds				= "viewbuilds";
		public const string viewreleases			= "viewreleases";
		public const string viewrequirementtypes	= "viewrequirementtypes";
		public const string viewissuetypes			= "viewissuetypes";
		public const string viewpriority			= "viewpriority";
		public const string viewfrequency			= "viewfrequency";
		public const string viewseverity			= "viewseverity";
		public const string viewplatforms			= "viewplatforms";
		public const string viewusers				= "viewusers";
		public const string viewgroups				= "viewgroups";
		public const string viewpermissions			= "viewpermissions";
		/// <summary>
		/// The actions commands work on the catalogue a view command chose last; actionsadd opens
		/// that catalogue's add form.
		/// </summary>
		public const string actionsadd				= "actionsadd";
		public const string actionsedit				= "actionsedit";
		public const string actionsdelete			= "actionsdelete";
		public const string toolsconfigure			= "toolsconfigure";
		public const string toolsoptions			= "toolsoptions";
		public const string logout					= "logout";
		public const string help					= "help";
		public const string demo					= "demo";
	}
}
