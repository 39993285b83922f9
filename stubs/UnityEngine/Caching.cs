// Stand-in for the Unity engine's Caching: the asset-bundle cache, as the versions of the bundle
// files that have been downloaded into it (kept for the run; there is no disk cache here).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Caching
	{
		static Dictionary<string, int> s_versions = new Dictionary<string, int>();

		public static bool CleanCache()
		{
			s_versions.Clear();
			return true;
		}

		public static bool IsVersionCached(string p_url, int p_version)
		{
			int _version;
			return s_versions.TryGetValue(p_url, out _version) && _version == p_version;
		}

		// A bundle file downloaded from p_url at p_version is now in the cache.
		internal static void store(string p_url, int p_version) { s_versions[p_url] = p_version; }
	}
}
