/*
 * Gives static access to one ResourceManager, created when the class is first used. Its base name
 * is the entry assembly's name followed by .QM, and it reads resources embedded in the executing
 * assembly.
 */
using System.Resources;
using System.Reflection;

namespace qm.resources
{
	public class ResourcesManager
	{
		private static ResourcesManager mgr	= new ResourcesManager(Assembly.GetEntryAssembly().GetName().Name + ".QM");

		private ResourcesManager(string baseName)
		{
			resourceManager	= new ResourceManager(baseName, Assembly.GetExecutingAssembly());
		}

		public static string GetString(string key)
		{
			// ResourceManager returns null for a key it cannot find.
			return mgr.resourceManager.GetString(key);
		}

		public static object GetObject(string key)
		{
			return mgr.resourceManager.GetObject(key);
		}

		private ResourceManager resourceManager;
	}
}
