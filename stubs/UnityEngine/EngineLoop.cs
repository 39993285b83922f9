// Stand-in for the Unity engine's player loop. The host calls tick() once a frame: Start before an
// object's first Update, Update, coroutines, Invoke, the trigger step, LateUpdate, end-of-frame coroutines, then the
// destroys of the frame. Scripts' messages (Awake, Start, ...) are called by name as Unity does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		static List<GameObject> s_objects = new List<GameObject>();
		static List<KeyValuePair<Object, float>> s_destroys = new List<KeyValuePair<Object, float>>();
		static Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();
		static Dictionary<string, Type> s_types = new Dictionary<string, Type>();

		// Clears every object and the clock: a fresh start for the host or a test.
		public static void reset()
		{
			s_objects.Clear();
			s_destroys.Clear();
			s_scenes.Clear();
			Time.reset();
			Input.reset();
			Application.s_quit = false;
		}

		internal static void register(GameObject p_go) { if (!s_objects.Contains(p_go)) s_objects.Add(p_go); }

		internal static void register_tree(GameObject p_go)
		{
			register(p_go);
			foreach (Transform _c in p_go.transform.m_children) register_tree(_c.gameObject);
		}

		public static List<GameObject> all_objects() { return new List<GameObject>(s_objects); }

		public static void tick(float p_delta)
		{
			Time.advance(p_delta);
			List<MonoBehaviour> _live = live_behaviours();
			foreach (MonoBehaviour _b in _live)
			{
				if (_b.m_started || !_b.isActiveAndEnabled || _b.m_destroyed) continue;
				_b.m_started = true;
				object _r = invoke_result(_b, "Start");
				if (_r is System.Collections.IEnumerator) _b.StartCoroutine((System.Collections.IEnumerator)_r);
			}
			run(_live, "Update");
			foreach (MonoBehaviour _b in live_behaviours())
			{
				foreach (Coroutine _co in _b.m_coroutines.ToArray())
					if (!_co.m_end_of_frame && _co.ready()) _co.step();
				foreach (KeyValuePair<string, float> _inv in _b.m_invokes.ToArray())
				{
					if (_inv.Value > Time.time || !_b.m_invokes.Remove(_inv)) continue;
					invoke(_b, _inv.Key, null);
				}
			}
			// Trigger messages come after Update and coroutines here; Unity runs its physics step
			// and trigger messages before Update in each frame.
			Physics.step();
			run(live_behaviours(), "LateUpdate");
			foreach (MonoBehaviour _b in live_behaviours())
				foreach (Coroutine _co in _b.m_coroutines.ToArray())
					if (_co.m_end_of_frame) _co.step();
			flush_destroys();
		}

		static void run(List<MonoBehaviour> p_lst, string p_message)
		{
			foreach (MonoBehaviour _b in p_lst)
				if (_b.m_started && _b.isActiveAndEnabled && !_b.m_destroyed) invoke(_b, p_message, null);
		}

		internal static void send_quit()
		{
			foreach (MonoBehaviour _b in live_behaviours())
				if (_b.isActiveAndEnabled && !_b.m_destroyed) invoke(_b, "OnApplicationQuit", null);
		}

		static List<MonoBehaviour> live_behaviours()
		{
			List<MonoBehaviour> _lst = new List<MonoBehaviour>();
			foreach (GameObject _go in s_objects.ToArray())
			{
				if (!_go.activeInHierarchy) continue;
				foreach (Component _c in _go.m_components)
					if (_c is MonoBehaviour) _lst.Add((MonoBehaviour)_c);
			}
			return _lst;
		}

		internal static void destroy_later(Object p_obj) { destroy_later(p_obj, 0f); }

		internal static void destroy_later(Object p_obj, float p_delay)
		{
			if (ReferenceEquals(p_obj, null)) return;
			s_destroys.Add(new KeyValuePair<Object, float>(p_obj, Time.time + p_delay));
		}

		static void flush_destroys()
		{
			foreach (KeyValuePair<Object, float> _d in s_destroys.ToArray())
			{
				if (_d.Value > Time.time) continue;
				s_destroys.Remove(_d);
				destroy_now(_d.Key);
			}
		}

		internal static void destroy_now(Object p_obj)
		{
			if (ReferenceEquals(p_obj, null) || p_obj.m_destroyed) return;
			// Destroying a Transform destroys its whole object here; Unity refuses to destroy a
			// Transform and logs an error instead.
			if (p_obj is Transform) p_obj = ((Transform)p_obj).gameObject;
			GameObject _go = p_obj as GameObject;
			if (_go == null)
			{
				Component _c = (Component)p_obj;
				destroy_component(_c, _c.gameObject.activeInHierarchy);
				_c.gameObject.m_components.Remove(_c);
				return;
			}
			bool _active = _go.activeInHierarchy;
			destroy_tree(_go, _active);
			_go.transform.set_parent_raw(null);
		}

		static void destroy_tree(GameObject p_go, bool p_active)
		{
			foreach (Transform _child in p_go.transform.m_children.ToArray())
				destroy_tree(_child.gameObject, p_active && _child.gameObject.m_active_self);
			foreach (Component _c in p_go.m_components.ToArray()) destroy_component(_c, p_active);
			p_go.m_destroyed = true;
			s_objects.Remove(p_go);
		}

		static void destroy_component(Component p_c, bool p_active)
		{
			Behaviour _b = p_c as Behaviour;
			if (_b != null)
			{
				if (p_active) _b.on_deactivate();
				if (_b.m_awoken) invoke(_b, "OnDestroy", null);
				if (_b is MonoBehaviour) ((MonoBehaviour)_b).StopAllCoroutines();
			}
			p_c.m_destroyed = true;
		}

		static List<Action> s_scenes = new List<Action>();
		internal static int s_level;

		// The host names its scenes: each builds its objects when loaded.
		public static void add_scene(Action p_build) { s_scenes.Add(p_build); }

		public static void load_scene(int p_level)
		{
			unload_scene();
			s_level = p_level;
			Time.timeSinceLevelLoad = 0f;
			s_scenes[p_level]();
		}

		// Unity's scene load: every root object not kept by DontDestroyOnLoad is destroyed.
		public static void unload_scene()
		{
			foreach (GameObject _go in s_objects.ToArray())
				if (_go.transform.parent == null && !_go.m_keep_on_load && !_go.m_destroyed) destroy_now(_go);
		}

		internal static MethodInfo find_method(Type p_type, string p_name, bool p_with_arg)
		{
			string _key = p_type.FullName + ":" + p_name + ":" + p_with_arg;
			MethodInfo _m;
			if (s_methods.TryGetValue(_key, out _m)) return _m;
			for (Type _t = p_type; _t != null && _m == null; _t = _t.BaseType)
			{
				foreach (MethodInfo _cand in _t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (_cand.Name != p_name) continue;
					int _n = _cand.GetParameters().Length;
					if (_n == 0 || (_n == 1 && p_with_arg)) { _m = _cand; if (_n == (p_with_arg ? 1 : 0)) break; }
				}
			}
			s_methods[_key] = _m;
			return _m;
		}

		internal static bool invoke(Object p_target, string p_name, object p_value)
		{
			MethodInfo _m = find_method(p_target.GetType(), p_name, p_value != null);
			if (_m == null && p_value == null) _m = find_method(p_target.GetType(), p_name, true);
			if (_m == null) return false;
			call(p_target, _m, p_value);
			return true;
		}

		static object invoke_result(Object p_target, string p_name)
		{
			MethodInfo _m = find_method(p_target.GetType(), p_name, false);
			return _m == null ? null : call(p_target, _m, null);
		}

		static object call(Object p_target, MethodInfo p_m, object p_value)
		{
			try
			{
				return p_m.Invoke(p_target, p_m.GetParameters().Length == 0 ? null : new object[] { p_value });
			}
			catch (TargetInvocationException _e)
			{
				// Unity logs a script's exception and goes on with the frame.
				Debug.LogException(_e.InnerException);
				return null;
			}
		}

		public static Type find_type(string p_name)
		{
			Type _t;
			if (s_types.TryGetValue(p_name, out _t)) return _t;
			foreach (Assembly _a in AppDomain.CurrentDomain.GetAssemblies())
			{
				_t = _a.GetType(p_name) ?? _a.GetType("UnityEngine." + p_name);
				if (_t != null) break;
			}
			s_types[p_name] = _t;
			return _t;
		}
	}

	// The placeholder-prefab rule: a component added to an object made from a missing prefab gets
	// blank children for its null serialized fields of engine or NGUI types; arrays and lists empty.
	internal static class Placeholder
	{
		internal static void fill(Component p_c)
		{
			int _depth = 0;
			for (Transform _t = p_c.transform; _t != null; _t = _t.parent) ++_depth;
			for (Type _t = p_c.GetType(); _t != null && _t != typeof(MonoBehaviour) && _t != typeof(Component); _t = _t.BaseType)
			{
				foreach (FieldInfo _f in _t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!_f.IsPublic && _f.GetCustomAttributes(typeof(SerializeField), true).Length == 0) continue;
					if (_f.IsNotSerialized || _f.IsInitOnly || _f.GetValue(p_c) != null) continue;
					Type _ft = _f.FieldType;
					if (_ft.IsArray) { _f.SetValue(p_c, Array.CreateInstance(_ft.GetElementType(), 0)); continue; }
					if (_ft.IsGenericType && _ft.GetGenericTypeDefinition() == typeof(List<>)) { _f.SetValue(p_c, Activator.CreateInstance(_ft)); continue; }
					if (_depth > 6 || _ft.Assembly != typeof(GameObject).Assembly) continue;
					if (_ft != typeof(GameObject) && (!typeof(Component).IsAssignableFrom(_ft) || _ft.IsAbstract)) continue;
					GameObject _child = new GameObject(_f.Name, !p_c.gameObject.m_is_asset);
					_child.m_placeholder = true;
					_child.m_is_asset = p_c.gameObject.m_is_asset;
					_child.transform.set_parent_raw(p_c.transform);
					_f.SetValue(p_c, _ft == typeof(GameObject) ? (object)_child : _ft == typeof(Transform) ? _child.transform : _child.AddComponent(_ft));
				}
			}
		}
	}
}
