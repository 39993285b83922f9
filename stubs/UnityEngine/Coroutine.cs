// Stand-in for the Unity engine's coroutines: a stack of enumerators stepped by EngineLoop after
// Update, waiting on null (next frame), WaitForSeconds, WaitForEndOfFrame, a WWW, a nested
// enumerator or another Coroutine.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float m_seconds;
		public WaitForSeconds(float p_seconds) { m_seconds = p_seconds; }
	}

	public class WaitForEndOfFrame : YieldInstruction { }

	public class WaitForFixedUpdate : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_owner;
		internal IEnumerator m_root;
		internal string m_method;
		Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
		object m_wait;
		float m_wait_until;
		internal bool m_done;
		internal bool m_end_of_frame;

		internal Coroutine(MonoBehaviour p_owner, IEnumerator p_routine, string p_method)
		{
			m_owner = p_owner;
			m_root = p_routine;
			m_method = p_method;
			m_stack.Push(p_routine);
		}

		internal void stop()
		{
			m_done = true;
			m_owner.m_coroutines.Remove(this);
		}

		internal bool ready()
		{
			if (m_done) return false;
			if (m_wait == null) return true;
			if (m_wait is WaitForSeconds) return Time.time >= m_wait_until;
			if (m_wait is WWW) return ((WWW)m_wait).wait_done();
			if (m_wait is Coroutine) return ((Coroutine)m_wait).m_done;
			return true;
		}

		// Runs the routine until its next wait; nested enumerators run at once, as in Unity.
		internal void step()
		{
			m_wait = null;
			m_end_of_frame = false;
			while (!m_done && m_stack.Count > 0)
			{
				IEnumerator _top = m_stack.Peek();
				if (!_top.MoveNext())
				{
					m_stack.Pop();
					continue;
				}
				object _cur = _top.Current;
				if (m_done) return;
				if (_cur is IEnumerator) { m_stack.Push((IEnumerator)_cur); continue; }
				if (_cur is Coroutine && ((Coroutine)_cur).m_done) continue;
				if (_cur is WaitForSeconds) m_wait_until = Time.time + ((WaitForSeconds)_cur).m_seconds;
				if (_cur is WaitForEndOfFrame) m_end_of_frame = true;
				m_wait = _cur;
				return;
			}
			stop();
		}
	}
}
