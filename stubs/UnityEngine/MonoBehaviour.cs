// Stand-in for the Unity engine's MonoBehaviour: coroutines (by enumerator or by name), Invoke,
// and the scripts' life-cycle messages, which EngineLoop calls by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal List<Coroutine> m_coroutines = new List<Coroutine>();
		internal List<KeyValuePair<string, float>> m_invokes = new List<KeyValuePair<string, float>>();

		/// <summary>
		/// Starts even on an inactive object; Unity logs an error and starts no coroutine there.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator p_routine)
		{
			Coroutine _co = new Coroutine(this, p_routine, null);
			m_coroutines.Add(_co);
			_co.step();
			return _co;
		}

		public Coroutine StartCoroutine(string p_method) { return StartCoroutine(p_method, null); }

		public Coroutine StartCoroutine(string p_method, object p_value)
		{
			MethodInfo _m = EngineLoop.find_method(GetType(), p_method, p_value != null);
			if (_m == null) { Debug.LogError("Coroutine '" + p_method + "' couldn't be started!"); return null; }
			IEnumerator _routine = (IEnumerator)_m.Invoke(this, _m.GetParameters().Length == 0 ? null : new object[] { p_value });
			Coroutine _co = new Coroutine(this, _routine, p_method);
			m_coroutines.Add(_co);
			_co.step();
			return _co;
		}

		public Coroutine StartCoroutine_Auto(IEnumerator p_routine) { return StartCoroutine(p_routine); }

		public void StopCoroutine(IEnumerator p_routine)
		{
			foreach (Coroutine _co in m_coroutines.ToArray())
				if (_co.m_root == p_routine) _co.stop();
		}

		public void StopCoroutine(Coroutine p_co) { if (p_co != null) p_co.stop(); }

		public void StopCoroutine(string p_method)
		{
			foreach (Coroutine _co in m_coroutines.ToArray())
				if (_co.m_method == p_method) _co.stop();
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine _co in m_coroutines.ToArray()) _co.stop();
		}

		public void Invoke(string p_method, float p_time) { m_invokes.Add(new KeyValuePair<string, float>(p_method, Time.time + p_time)); }

		public void CancelInvoke() { m_invokes.Clear(); }

		public void CancelInvoke(string p_method) { m_invokes.RemoveAll(x => x.Key == p_method); }

		public bool IsInvoking(string p_method) { return m_invokes.Exists(x => x.Key == p_method); }

		public static void print(object p_message) { Debug.Log(p_message); }

		internal override void on_deactivate()
		{
			base.on_deactivate();
			StopAllCoroutines();
		}

		internal override Component clone_for(GameObject p_go)
		{
			MonoBehaviour _m = (MonoBehaviour)base.clone_for(p_go);
			_m.m_coroutines = new List<Coroutine>();
			_m.m_invokes = new List<KeyValuePair<string, float>>();
			return _m;
		}
	}
}
