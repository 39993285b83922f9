// Stand-in for the Unity engine's PlayerPrefs: in memory, saved to the file that the host names
// (none in tests, which start empty).
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> s_values = new Dictionary<string, string>();
		static string s_file;

		public static void use_file(string p_path)
		{
			s_file = p_path;
			s_values.Clear();
			if (p_path == null || !File.Exists(p_path)) return;
			foreach (string _line in File.ReadAllLines(p_path))
			{
				int _tab = _line.IndexOf('\t');
				if (_tab > 0) s_values[_line.Substring(0, _tab)] = _line.Substring(_tab + 1);
			}
		}

		public static bool HasKey(string p_key) { return s_values.ContainsKey(p_key); }
		public static void DeleteKey(string p_key) { s_values.Remove(p_key); }
		public static void DeleteAll() { s_values.Clear(); }
		public static void SetInt(string p_key, int p_value) { s_values[p_key] = p_value.ToString(); }
		public static void SetFloat(string p_key, float p_value) { s_values[p_key] = p_value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static void SetString(string p_key, string p_value) { s_values[p_key] = p_value; }
		public static int GetInt(string p_key) { return GetInt(p_key, 0); }
		public static float GetFloat(string p_key) { return GetFloat(p_key, 0f); }
		public static string GetString(string p_key) { return GetString(p_key, string.Empty); }

		public static int GetInt(string p_key, int p_default)
		{
			string _v;
			int _r;
			return s_values.TryGetValue(p_key, out _v) && int.TryParse(_v, out _r) ? _r : p_default;
		}

		public static float GetFloat(string p_key, float p_default)
		{
			string _v;
			float _r;
			return s_values.TryGetValue(p_key, out _v) && float.TryParse(_v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _r) ? _r : p_default;
		}

		public static string GetString(string p_key, string p_default)
		{
			string _v;
			return s_values.TryGetValue(p_key, out _v) ? _v : p_default;
		}

		public static void Save()
		{
			// Prefs reach the file only through Save after use_file; Unity also writes them when
			// the application quits.
			if (s_file == null) return;
			List<string> _lines = new List<string>();
			// Newlines become spaces, so a string reloaded from the file can differ from the one
			// set, unlike Unity.
			foreach (KeyValuePair<string, string> _p in s_values) _lines.Add(_p.Key + "\t" + _p.Value.Replace("\n", " "));
			File.WriteAllLines(s_file, _lines.ToArray());
		}
	}
}
