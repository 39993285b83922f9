using System;

namespace FenteRio.schedule
{
	/// <summary>
	/// Events at a time of the server's clock, run through the timer manager.
	/// </summary>
	public class event_scheduler
	{
		timer_mng m_timer_mng;

		public event_scheduler(timer_mng p_timer_mng)
		{
			m_timer_mng = p_timer_mng;
		}

		/// <summary>
		/// A time already past runs on the next process().
		/// </summary>
		public int add_event(DateTime p_time, Action p_callback)
		{
			float _sec = (float)(p_time - util.server_now()).TotalSeconds;
			return m_timer_mng.add_timer(Math.Max(0f, _sec), p_callback);
		}

		public void remove_event(int p_id)
		{
			m_timer_mng.remove_timer(p_id);
		}
	}
}
