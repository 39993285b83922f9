using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// Socket sends in flight, one per pid. A send ends on a socket thread, so each call locks.
	/// </summary>
	public class ws_packet_tran
	{
		HashSet<string> m_pid_set = new HashSet<string>();

		public bool is_blocked(string p_pid)
		{
			lock (m_pid_set)
			{
				return m_pid_set.Contains(p_pid);
			}
		}

		public void begin_tran(string p_pid)
		{
			lock (m_pid_set)
			{
				m_pid_set.Add(p_pid);
			}
		}

		public void end_tran(string p_pid)
		{
			lock (m_pid_set)
			{
				m_pid_set.Remove(p_pid);
			}
		}
	}
}
