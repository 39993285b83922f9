// Stand-in for the Unity engine's Resources, TextAsset and AssetBundle. Data files (TextAsset)
// are read from the Resources folder copied next to the binaries; any other asset is missing art,
// and a missing prefab loads as a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public byte[] bytes;

		public TextAsset() { }
		public TextAsset(string p_text) { bytes = System.Text.Encoding.UTF8.GetBytes(p_text); }

		public string text { get { return bytes == null ? string.Empty : System.Text.Encoding.UTF8.GetString(bytes); } }
	}

	public static class Resources
	{
		public static string s_root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
		static Dictionary<string, GameObject> s_prefabs = new Dictionary<string, GameObject>();

		public static Object Load(string p_path) { return Load(p_path, typeof(Object)); }

		public static T Load<T>(string p_path) where T : Object { return (T)Load(p_path, typeof(T)); }

		public static Object Load(string p_path, Type p_type)
		{
			string _file = find_file(p_path);
			if (_file != null && (p_type == typeof(Object) || p_type == typeof(TextAsset)))
			{
				TextAsset _ta = new TextAsset();
				_ta.name = Path.GetFileNameWithoutExtension(_file);
				_ta.bytes = File.ReadAllBytes(_file);
				return _ta;
			}
			if (p_type == typeof(Object) || p_type == typeof(GameObject)) return placeholder(p_path);
			return null;
		}

		// A prefab asset that has no file: one blank object a path, not in the scene.
		public static GameObject placeholder(string p_path)
		{
			GameObject _go;
			if (s_prefabs.TryGetValue(p_path, out _go)) return _go;
			_go = new GameObject(Path.GetFileName(p_path), false);
			_go.m_placeholder = true;
			_go.m_is_asset = true;
			s_prefabs[p_path] = _go;
			return _go;
		}

		static string find_file(string p_path)
		{
			string _base = Path.Combine(s_root, p_path.Replace('\\', '/'));
			foreach (string _ext in new string[] { "", ".bytes", ".txt", ".json", ".csv" })
				if (File.Exists(_base + _ext)) return _base + _ext;
			return null;
		}

		public static void UnloadUnusedAssets() { }
	}

	public class AssetBundle : Object
	{
		public string m_bundle_name;

		public static AssetBundle CreateFromMemoryImmediate(byte[] p_bytes) { return new AssetBundle(); }

		public Object Load(string p_name) { return Resources.Load(p_name); }
		public Object Load(string p_name, Type p_type) { return Resources.Load(p_name, p_type); }
		public Object LoadAsset(string p_name) { return Resources.Load(p_name); }
		public T LoadAsset<T>(string p_name) where T : Object { return Resources.Load<T>(p_name); }
		public bool Contains(string p_name) { return true; }
		public void Unload(bool p_all) { }
	}
}
