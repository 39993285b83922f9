// Stand-in for the Unity engine's Caching: the asset-bundle cache, as the versions of the bundle
// files that have been downloaded into it, kept in the file that the host names (none in tests).
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Caching
	{
		static Dictionary<string, int> s_versions = new Dictionary<string, int>();
		static string s_file;

		// The cache kept in p_path (one "url<TAB>version" a line), or only for the run when null.
		public static void use_file(string p_path)
		{
			s_file = p_path;
			s_versions.Clear();
			if (p_path == null || !File.Exists(p_path)) return;
			foreach (string _line in File.ReadAllLines(p_path))
			{
				string[] _w = _line.Split('\t');
				if (_w.Length == 2) s_versions[_w[0]] = int.Parse(_w[1]);
			}
		}

		public static bool CleanCache()
		{
			s_versions.Clear();
			save();
			return true;
		}

		public static bool IsVersionCached(string p_url, int p_version)
		{
			int _version;
			return s_versions.TryGetValue(p_url, out _version) && _version == p_version;
		}

		// A bundle file downloaded from p_url at p_version is now in the cache.
		internal static void store(string p_url, int p_version)
		{
			s_versions[p_url] = p_version;
			save();
		}

		static void save()
		{
			if (s_file == null) return;
			List<string> _lines = new List<string>();
			foreach (KeyValuePair<string, int> _p in s_versions) _lines.Add(_p.Key + "\t" + _p.Value);
			File.WriteAllLines(s_file, _lines.ToArray());
		}
	}
}
