/*
 * Serves strings and objects from one shared resource set whose base name is the entry assembly's
 * name plus .QM, looked up in the executing assembly; an entry assembly named qm gives qm.QM.
 */
using System.Reflection;
using System.Resources;

namespace qm.resources
	{
	public class ResourcesManager
		{
		/// <summary>
		/// Private, so mgr below is the only instance.
		/// </summary>
		private ResourcesManager( string baseName )
			{
			resourceManager = new ResourceManager(baseName,Assembly.GetExecutingAssembly());
			}

		public static string GetString( string key  )
			{
			return mgr.resourceManager.GetString(key);
			}

		public static object GetObject( string key )
			{
			return mgr.resourceManager.GetObject(key);
			}

		private static		ResourcesManager	mgr				= new ResourcesManager( Assembly.GetEntryAssembly().GetName().Name + ".QM" );

		private				ResourceManager		resourceManager;
		}
	}
