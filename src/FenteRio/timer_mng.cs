using System;
using System.Collections.Generic;
using UnityEngine;

namespace FenteRio
{
	/// <summary>
	/// Timers on the game's real-time clock. process(), called each frame, runs every timer that
	/// is due, in the order they fall due; each runs once.
	/// </summary>
	public class timer_mng
	{
		class timer
		{
			public int _id;
			public float _due;
			public Action _callback;
		}

		List<timer> m_timer_list = new List<timer>();
		int m_next_id;
		bool m_b_running;

		/// <summary>
		/// Starts running timers; p_b_clear drops the ones added before.
		/// </summary>
		public void begin(bool p_b_clear)
		{
			if (p_b_clear)
			{
				m_timer_list.Clear();
			}
			m_b_running = true;
		}

		public int add_timer(float p_sec, Action p_callback)
		{
			timer _timer = new timer();
			_timer._id = ++m_next_id;
			_timer._due = Time.realtimeSinceStartup + p_sec;
			_timer._callback = p_callback;
			m_timer_list.Add(_timer);
			return _timer._id;
		}

		public void remove_timer(int p_id)
		{
			m_timer_list.RemoveAll(delegate (timer _t) { return _t._id == p_id; });
		}

		public void process()
		{
			while (m_b_running)
			{
				timer _first = null;
				foreach (timer _t in m_timer_list)
				{
					if (_t._due <= Time.realtimeSinceStartup && (null == _first || _t._due < _first._due))
					{
						_first = _t;
					}
				}
				if (null == _first)
				{
					return;
				}
				m_timer_list.Remove(_first);
				_first._callback();
			}
		}
	}
}
