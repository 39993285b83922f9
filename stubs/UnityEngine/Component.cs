// Stand-in for the Unity engine's Component and Behaviour: the owning object, component look-ups
// forwarded to it, and enabled with OnEnable/OnDisable.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_game_object;

		public GameObject gameObject { get { return m_game_object; } }
		public Transform transform { get { return m_game_object.transform; } }
		public override string name { get { return m_game_object.name; } set { m_game_object.name = value; } }
		public string tag { get { return m_game_object.tag; } set { m_game_object.tag = value; } }

		public T GetComponent<T>() { return m_game_object.GetComponent<T>(); }
		public Component GetComponent(Type p_type) { return m_game_object.GetComponent(p_type); }
		public Component GetComponent(string p_type) { return m_game_object.GetComponent(p_type); }
		public T[] GetComponents<T>() { return m_game_object.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return m_game_object.GetComponentInChildren<T>(); }
		public T GetComponentInChildren<T>(bool p_include_inactive) { return m_game_object.GetComponentInChildren<T>(p_include_inactive); }
		public T[] GetComponentsInChildren<T>() { return m_game_object.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool p_include_inactive) { return m_game_object.GetComponentsInChildren<T>(p_include_inactive); }
		public T GetComponentInParent<T>() { return m_game_object.GetComponentInParent<T>(); }
		public void SendMessage(string p_method) { m_game_object.SendMessage(p_method); }
		public void SendMessage(string p_method, object p_value) { m_game_object.SendMessage(p_method, p_value); }
		public void SendMessage(string p_method, object p_value, SendMessageOptions p_options) { m_game_object.SendMessage(p_method, p_value, p_options); }
		public void SendMessage(string p_method, SendMessageOptions p_options) { m_game_object.SendMessage(p_method, p_options); }
		public void BroadcastMessage(string p_method, object p_value, SendMessageOptions p_options) { m_game_object.BroadcastMessage(p_method, p_value, p_options); }
		public bool CompareTag(string p_tag) { return m_game_object.tag == p_tag; }

		internal virtual Component clone_for(GameObject p_go)
		{
			// MemberwiseClone copies each field as it is, so a list or other reference on the
			// source is shared with the clone, unlike Unity's Instantiate, which gives serialized
			// fields their own copies.
			Component _c = (Component)MemberwiseClone();
			_c.m_game_object = p_go;
			p_go.m_components.Add(_c);
			return _c;
		}
	}

	public class Behaviour : Component
	{
		bool m_enabled = true;
		internal bool m_awoken;
		internal bool m_started;
		internal bool m_enable_called;

		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if (m_enabled == value) return;
				m_enabled = value;
				if (!m_awoken || !gameObject.activeInHierarchy) return;
				if (value) { m_enable_called = true; EngineLoop.invoke(this, "OnEnable", null); }
				else if (m_enable_called) { m_enable_called = false; EngineLoop.invoke(this, "OnDisable", null); }
			}
		}

		public bool isActiveAndEnabled { get { return m_enabled && gameObject.activeInHierarchy; } }

		internal void on_activate()
		{
			if (m_destroyed) return;
			if (!m_awoken)
			{
				m_awoken = true;
				EngineLoop.invoke(this, "Awake", null);
			}
			if (m_enabled && !m_enable_called && !m_destroyed && gameObject.activeInHierarchy)
			{
				m_enable_called = true;
				EngineLoop.invoke(this, "OnEnable", null);
			}
		}

		internal virtual void on_deactivate()
		{
			if (m_enable_called)
			{
				m_enable_called = false;
				EngineLoop.invoke(this, "OnDisable", null);
			}
		}

		internal override Component clone_for(GameObject p_go)
		{
			Behaviour _b = (Behaviour)base.clone_for(p_go);
			_b.m_awoken = false;
			_b.m_started = false;
			_b.m_enable_called = false;
			return _b;
		}
	}
}
