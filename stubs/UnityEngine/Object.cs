// Stand-in for the Unity engine's Object: names, Instantiate (clones a hierarchy and remaps the
// fields that point inside it), Destroy at the end of the frame, DontDestroyOnLoad, and Unity's
// rule that a destroyed object compares equal to null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_destroyed;
		string m_name = string.Empty;

		public virtual string name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		/// <summary>
		/// Distinct objects can share this hash code, while Unity's instance IDs are unique.
		/// </summary>
		public int GetInstanceID() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static bool operator ==(Object a, Object b)
		{
			bool _a_null = ReferenceEquals(a, null) || a.m_destroyed;
			bool _b_null = ReferenceEquals(b, null) || b.m_destroyed;
			if (_a_null || _b_null) return _a_null && _b_null;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object p_obj) { return p_obj != null; }

		public override bool Equals(object p_other) { return p_other is Object ? this == (Object)p_other : p_other == null && m_destroyed; }

		public override int GetHashCode() { return GetInstanceID(); }

		public static void Destroy(Object p_obj) { EngineLoop.destroy_later(p_obj); }
		public static void Destroy(Object p_obj, float p_delay) { EngineLoop.destroy_later(p_obj, p_delay); }
		public static void DestroyObject(Object p_obj) { EngineLoop.destroy_later(p_obj); }
		public static void DestroyObject(Object p_obj, float p_delay) { EngineLoop.destroy_later(p_obj, p_delay); }
		public static void DestroyImmediate(Object p_obj) { EngineLoop.destroy_now(p_obj); }
		/// <summary>
		/// p_allow_assets is ignored here; Unity refuses to destroy an asset unless it is true.
		/// </summary>
		public static void DestroyImmediate(Object p_obj, bool p_allow_assets) { EngineLoop.destroy_now(p_obj); }

		public static void DontDestroyOnLoad(Object p_obj)
		{
			GameObject _go = p_obj as GameObject ?? (p_obj is Component ? ((Component)p_obj).gameObject : null);
			// The root of the tree is kept, whatever object is passed; Unity's DontDestroyOnLoad
			// works only on root objects and their components.
			if (_go != null) _go.transform.root.gameObject.m_keep_on_load = true;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		public static Object FindObjectOfType(Type p_type)
		{
			foreach (GameObject _go in EngineLoop.all_objects())
			{
				if (!_go.activeInHierarchy) continue;
				Component _c = _go.GetComponent(p_type);
				if (_c != null) return _c;
			}
			return null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> _lst = new List<T>();
			foreach (GameObject _go in EngineLoop.all_objects())
				if (_go.activeInHierarchy) _lst.AddRange(_go.GetComponents<T>());
			return _lst.ToArray();
		}

		public static T Instantiate<T>(T p_original) where T : Object { return (T)Instantiate((Object)p_original); }

		public static Object Instantiate(Object p_original, Vector3 p_pos, Quaternion p_rot)
		{
			Object _clone = Instantiate(p_original);
			Transform _tr = _clone is GameObject ? ((GameObject)_clone).transform : ((Component)_clone).transform;
			_tr.position = p_pos;
			_tr.rotation = p_rot;
			return _clone;
		}

		public static T Instantiate<T>(T p_original, Transform p_parent) where T : Object
		{
			T _clone = Instantiate(p_original);
			Transform _tr = _clone is GameObject ? ((GameObject)(Object)_clone).transform : ((Component)(Object)_clone).transform;
			_tr.SetParent(p_parent, false);
			return _clone;
		}

		public static Object Instantiate(Object p_original)
		{
			if (p_original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			// These are handed back uncopied, whereas Unity's Instantiate returns a new copy of
			// them.
			if (p_original is ScriptableObject || p_original is TextAsset) return p_original;
			GameObject _src = p_original is GameObject ? (GameObject)p_original : ((Component)p_original).gameObject;
			Dictionary<Object, Object> _map = new Dictionary<Object, Object>();
			GameObject _copy = clone_tree(_src, null, _map);
			foreach (KeyValuePair<Object, Object> _pair in _map)
				if (_pair.Value is Component && !(_pair.Value is Transform)) remap_fields(_pair.Value, _map);
			_copy.name = _src.name + "(Clone)";
			_copy.m_is_asset = false;
			EngineLoop.register_tree(_copy);
			_copy.awake_tree();
			if (p_original is GameObject) return _copy;
			return _map[p_original];
		}

		static GameObject clone_tree(GameObject p_src, Transform p_parent, Dictionary<Object, Object> p_map)
		{
			GameObject _go = new GameObject(p_src.name, false);
			_go.layer = p_src.layer;
			_go.tag = p_src.tag;
			_go.m_active_self = p_src.m_active_self;
			_go.m_placeholder = p_src.m_placeholder;
			_go.m_is_asset = false;
			p_map[p_src] = _go;
			p_map[p_src.transform] = _go.transform;
			_go.transform.copy_from(p_src.transform);
			if (p_parent != null) _go.transform.set_parent_raw(p_parent);
			foreach (Component _c in p_src.m_components)
			{
				if (_c is Transform) continue;
				Component _nc = _c.clone_for(_go);
				p_map[_c] = _nc;
			}
			foreach (Transform _child in p_src.transform.m_children.ToArray())
				clone_tree(_child.gameObject, _go.transform, p_map);
			return _go;
		}

		// A serialized class in a list (an NGUI EventDelegate, say) is copied with its references
		// remapped, as Unity's clone does; anything else stays as it is.
		static object copy_serialized(object p_obj, Dictionary<Object, Object> p_map)
		{
			if (p_obj == null || p_obj is Object || p_obj is string || !p_obj.GetType().IsClass || !p_obj.GetType().IsSerializable) return p_obj;
			object _copy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p_obj, null);
			remap_fields(_copy, p_map);
			return _copy;
		}

		static void remap_fields(object p_obj, Dictionary<Object, Object> p_map)
		{
			for (Type _t = p_obj.GetType(); _t != null && _t != typeof(MonoBehaviour) && _t != typeof(Behaviour) && _t != typeof(Component); _t = _t.BaseType)
			{
				foreach (FieldInfo _f in _t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object _v = _f.GetValue(p_obj);
					if (_v is Object)
					{
						Object _n;
						if (p_map.TryGetValue((Object)_v, out _n)) _f.SetValue(p_obj, _n);
					}
					else if (_v is Array)
					{
						Array _arr = (Array)((Array)_v).Clone();
						for (int _i = 0; _i < _arr.Length; ++_i)
						{
							Object _n;
							Object _o = _arr.GetValue(_i) as Object;
							if (!ReferenceEquals(_o, null) && p_map.TryGetValue(_o, out _n)) _arr.SetValue(_n, _i);
						}
						_f.SetValue(p_obj, _arr);
					}
					else if (_v is IList && _v.GetType().IsGenericType)
					{
						IList _lst = (IList)Activator.CreateInstance(_v.GetType());
						foreach (object _o in (IList)_v)
						{
							Object _n;
							_lst.Add(_o is Object && p_map.TryGetValue((Object)_o, out _n) ? _n : copy_serialized(_o, p_map));
						}
						_f.SetValue(p_obj, _lst);
					}
				}
			}
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	/// <summary>
	/// The type is ignored, so AddComponent adds no required component here, whereas Unity adds it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute { public RequireComponent(Type p_type) { } }

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute { public AddComponentMenu(string p_menu) { } }

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute { public HeaderAttribute(string p_header) { } }

	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : Attribute { public RangeAttribute(float p_min, float p_max) { } }
}
