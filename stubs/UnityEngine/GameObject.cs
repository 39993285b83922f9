// Stand-in for the Unity engine's GameObject: name, layer, tag, active state cascading to
// activeInHierarchy, components by type or name, SendMessage, and the placeholder-prefab rule
// (an object made from a missing prefab adds the component asked of it).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal List<Component> m_components = new List<Component>();
		internal bool m_active_self = true;
		internal bool m_placeholder;
		internal bool m_is_asset;
		internal bool m_keep_on_load;
		Transform m_transform;

		public int layer;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string p_name) : this(p_name, true) { }

		public GameObject(string p_name, params Type[] p_components) : this(p_name, true)
		{
			foreach (Type _t in p_components) AddComponent(_t);
		}

		internal GameObject(string p_name, bool p_in_scene)
		{
			name = p_name;
			m_transform = new Transform();
			m_transform.m_game_object = this;
			m_components.Add(m_transform);
			if (p_in_scene) EngineLoop.register(this);
		}

		public Transform transform { get { return m_transform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return m_active_self; } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public bool activeInHierarchy
		{
			get
			{
				if (m_is_asset || m_destroyed || !m_active_self) return false;
				Transform _p = m_transform.parent;
				return _p == null || _p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool p_value)
		{
			if (m_active_self == p_value) return;
			if (!p_value)
			{
				bool _was = activeInHierarchy;
				if (_was) disable_tree();
				m_active_self = false;
				return;
			}
			m_active_self = true;
			if (activeInHierarchy) awake_tree();
		}

		public void SetActiveRecursively(bool p_value)
		{
			foreach (Transform _c in m_transform.m_children.ToArray()) _c.gameObject.SetActiveRecursively(p_value);
			SetActive(p_value);
		}

		// Awake and OnEnable for each component of an object that has just become active, then its
		// active children.
		internal void awake_tree()
		{
			if (!activeInHierarchy) return;
			foreach (Component _c in m_components.ToArray())
			{
				Behaviour _b = _c as Behaviour;
				if (_b != null) _b.on_activate();
			}
			foreach (Transform _child in m_transform.m_children.ToArray())
				if (_child.gameObject.m_active_self) _child.gameObject.awake_tree();
		}

		internal void disable_tree()
		{
			foreach (Transform _child in m_transform.m_children.ToArray())
				if (_child.gameObject.m_active_self) _child.gameObject.disable_tree();
			foreach (Component _c in m_components.ToArray())
			{
				Behaviour _b = _c as Behaviour;
				if (_b != null) _b.on_deactivate();
			}
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(string p_type_name)
		{
			Type _t = EngineLoop.find_type(p_type_name);
			return _t == null ? null : AddComponent(_t);
		}

		public Component AddComponent(Type p_type)
		{
			if (p_type == typeof(Transform)) return m_transform;
			Component _c = (Component)Activator.CreateInstance(p_type, true);
			_c.m_game_object = this;
			m_components.Add(_c);
			if (m_placeholder) Placeholder.fill(_c);
			Behaviour _b = _c as Behaviour;
			if (_b != null && activeInHierarchy) _b.on_activate();
			return _c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type p_type)
		{
			foreach (Component _c in m_components)
				if (!_c.m_destroyed && p_type.IsInstanceOfType(_c)) return _c;
			if (m_placeholder && typeof(Component).IsAssignableFrom(p_type) && !p_type.IsAbstract)
				return AddComponent(p_type);
			return null;
		}

		public Component GetComponent(string p_type_name)
		{
			foreach (Component _c in m_components)
				if (!_c.m_destroyed && _c.GetType().Name == p_type_name) return _c;
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> _lst = new List<T>();
			foreach (Component _c in m_components)
				if (!_c.m_destroyed && _c is T) _lst.Add((T)(object)_c);
			return _lst.ToArray();
		}

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

		public T GetComponentInChildren<T>(bool p_include_inactive)
		{
			T[] _all = GetComponentsInChildren<T>(p_include_inactive);
			return _all.Length > 0 ? _all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool p_include_inactive)
		{
			List<T> _lst = new List<T>();
			collect(this, p_include_inactive, _lst);
			return _lst.ToArray();
		}

		static void collect<T>(GameObject p_go, bool p_include_inactive, List<T> p_lst)
		{
			if (!p_include_inactive && !p_go.m_is_asset && !p_go.activeInHierarchy) return;
			p_lst.AddRange(p_go.GetComponents<T>());
			foreach (Transform _c in p_go.m_transform.m_children)
				collect(_c.gameObject, p_include_inactive, p_lst);
		}

		/// <summary>
		/// Components on inactive objects are found here too; Unity's GetComponentInParent skips
		/// inactive objects unless asked to include them.
		/// </summary>
		public T GetComponentInParent<T>()
		{
			for (Transform _t = m_transform; _t != null; _t = _t.parent)
			{
				T[] _c = _t.gameObject.GetComponents<T>();
				if (_c.Length > 0) return _c[0];
			}
			return default(T);
		}

		public void SendMessage(string p_method) { SendMessage(p_method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string p_method, object p_value) { SendMessage(p_method, p_value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string p_method, SendMessageOptions p_options) { SendMessage(p_method, null, p_options); }

		public void SendMessage(string p_method, object p_value, SendMessageOptions p_options)
		{
			bool _received = false;
			foreach (Component _c in m_components.ToArray())
			{
				if (_c is MonoBehaviour && EngineLoop.invoke(_c, p_method, p_value)) _received = true;
			}
			if (!_received && p_options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + p_method + " has no receiver! (" + name + ")");
		}

		/// <summary>
		/// p_options is ignored and each object is sent DontRequireReceiver, so no error is logged
		/// when nothing receives the message, unlike Unity with RequireReceiver.
		/// </summary>
		public void SendMessageUpwards(string p_method, object p_value, SendMessageOptions p_options)
		{
			for (Transform _t = m_transform; _t != null; _t = _t.parent)
				_t.gameObject.SendMessage(p_method, p_value, SendMessageOptions.DontRequireReceiver);
		}

		/// <summary>
		/// Every object, this one included, is sent DontRequireReceiver, so p_options never leads
		/// to an error, unlike Unity with RequireReceiver.
		/// </summary>
		public void BroadcastMessage(string p_method, object p_value, SendMessageOptions p_options)
		{
			SendMessage(p_method, p_value, SendMessageOptions.DontRequireReceiver);
			foreach (Transform _c in m_transform.m_children.ToArray())
				_c.gameObject.BroadcastMessage(p_method, p_value, p_options);
		}

		/// <summary>
		/// Any string is compared as it is; Unity logs an error for a tag that is not defined.
		/// </summary>
		public bool CompareTag(string p_tag) { return tag == p_tag; }

		public static GameObject Find(string p_name)
		{
			// A leading slash is trimmed and the first name is looked for among all active
			// objects; in Unity a leading slash limits that name to root objects.
			if (p_name.Contains("/"))
			{
				string[] _parts = p_name.Trim('/').Split(new char[] { '/' }, 2);
				GameObject _root = Find(_parts[0]);
				if (_root == null) return null;
				Transform _t = _root.transform.Find(_parts[1]);
				return _t == null ? null : _t.gameObject;
			}
			foreach (GameObject _go in EngineLoop.all_objects())
				if (_go.name == p_name && _go.activeInHierarchy) return _go;
			return null;
		}

		public static GameObject FindWithTag(string p_tag)
		{
			foreach (GameObject _go in EngineLoop.all_objects())
				if (_go.tag == p_tag && _go.activeInHierarchy) return _go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string p_tag)
		{
			List<GameObject> _lst = new List<GameObject>();
			foreach (GameObject _go in EngineLoop.all_objects())
				if (_go.tag == p_tag && _go.activeInHierarchy) _lst.Add(_go);
			return _lst.ToArray();
		}
	}
}
