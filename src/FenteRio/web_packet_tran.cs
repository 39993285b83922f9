using System;
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// HTTP requests in flight, one per pid, and the protocol each pid goes out with when the
	/// server address has none: the account's sign-in pids over https, the rest over http.
	/// </summary>
	public class web_packet_tran
	{
		HashSet<string> m_pid_set = new HashSet<string>();
		Dictionary<string, e_url_protocol_type> m_protocol_dic = new Dictionary<string, e_url_protocol_type>()
		{
			{ "/on_login", e_url_protocol_type.e_https },
			{ "/on_relogin", e_url_protocol_type.e_https },
			{ "/on_idp_change", e_url_protocol_type.e_https },
		};

		public bool is_blocked(string p_pid)
		{
			return m_pid_set.Contains(p_pid);
		}

		public void begin_tran(string p_pid)
		{
			m_pid_set.Add(p_pid);
		}

		public void end_tran(string p_pid, packet p_packet)
		{
			m_pid_set.Remove(p_pid);
		}

		public string get_url_protocol_str(string p_pid)
		{
			e_url_protocol_type _type;
			m_protocol_dic.TryGetValue(p_pid, out _type);
			return e_url_protocol_type.e_https == _type ? "https://" : "http://";
		}
	}
}
