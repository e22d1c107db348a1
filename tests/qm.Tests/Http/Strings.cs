using System.Globalization;
using System.Resources;

namespace qm.Tests.Http
{
	/// <summary>The site's texts, read from the string table built into qm.dll.</summary>
	internal static class Strings
	{
		private static readonly ResourceManager res =
			new ResourceManager("dormetro.Common.App", typeof(dormetro.WebPages.VrPage).Assembly);

		public static string Get(string key)
		{
			string s = res.GetString(key, CultureInfo.InvariantCulture);
			if (s == null)
			{
				throw new MissingManifestResourceException("no string " + key);
			}
			return s;
		}
	}
}
