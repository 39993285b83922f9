// Stand-in for NGUI's EventDelegate: a callback, or a method named on a target script that is
// found by reflection when run (parameters, if the method has any, get their default values).
// Execute(list) runs each one; an exception is logged and the rest still run, as in NGUI.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
	public delegate void Callback();

	MonoBehaviour m_target;
	string m_method_name;
	Callback m_callback;

	public EventDelegate() { }

	public EventDelegate(Callback p_call) { Set(p_call); }

	public EventDelegate(MonoBehaviour p_target, string p_method_name) { Set(p_target, p_method_name); }

	public void Set(Callback p_call)
	{
		m_callback = p_call;
		m_target = null;
		m_method_name = null;
	}

	public void Set(MonoBehaviour p_target, string p_method_name)
	{
		m_callback = null;
		m_target = p_target;
		m_method_name = p_method_name;
	}

	public bool Execute()
	{
		if (m_callback != null)
		{
			m_callback();
			return true;
		}
		if (m_target == null || string.IsNullOrEmpty(m_method_name)) return false;
		for (Type _t = m_target.GetType(); _t != null; _t = _t.BaseType)
		{
			foreach (MethodInfo _m in _t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (_m.Name != m_method_name) continue;
				_m.Invoke(m_target, new object[_m.GetParameters().Length]);
				return true;
			}
		}
		Debug.LogError("Could not find method '" + m_method_name + "' on " + m_target.GetType());
		return false;
	}

	public static void Execute(List<EventDelegate> p_list)
	{
		if (p_list == null) return;
		foreach (EventDelegate _del in p_list.ToArray())
		{
			if (_del == null) continue;
			try
			{
				_del.Execute();
			}
			catch (Exception _e)
			{
				Debug.LogException(_e.InnerException ?? _e);
			}
		}
	}
}
