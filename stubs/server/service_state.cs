// Game server stand-in: the service state seeded at start (service status, bundle versions, notices,
// game servers, the account's last servers, terms, patch bundles) and the answers built from it.
// Every URL it hands out points back at the stand-in (http://127.0.0.1:PORT).
using System;
using System.Collections.Generic;
using System.Text;

public class service_state
{
	public class st_notice
	{
		public string _type; // CHK (maintenance), EMG (urgent), NORM (normal, shown as a web page)
		public long _start_unxs;
		public long _end_unxs;
		public string _title;
		public string _msg;
		public bool _has_page; // its url is the stand-in's /notice/N page
	}

	public class st_gsg
	{
		public uint _code;
		public string _name;
		public string _status; // FULL, NEW or GOOD
		public uint _ccu;
		public uint _tcu;
	}

	public class st_last_server
	{
		public uint _gsgc;
		public string _nick;
		public int _lv;
		public long _last_time;
	}

	public class st_bundle
	{
		public string _name;
		public int _version;
	}

	public string m_base_url;
	public string m_name = "stand-in service";
	public string m_ver_min = "1.0.0";
	public string m_ver_cur = "1.0.0";
	public string m_account_id = Environment.MachineName.ToLowerInvariant();
	public List<st_notice> m_notice_list = new List<st_notice>();
	public List<st_gsg> m_gsg_list = new List<st_gsg>();
	public List<st_last_server> m_last_server_list = new List<st_last_server>();
	public List<string> m_terms_list = new List<string>();
	public List<st_bundle> m_bundle_list = new List<st_bundle>();

	/// <summary>
	/// Seeds the normal open state: a past EMG notice, a NORM notice in its window, three game
	/// servers, two last servers of the account, two terms texts, the "ui" and "game_data" bundles.
	/// p_closed adds a CHK notice in its window; p_min_version raises the minimum (and the current
	/// when it is lower).
	/// </summary>
	public service_state(int p_port, bool p_closed, string p_min_version, string p_account_id)
	{
		m_base_url = "http://127.0.0.1:" + p_port;
		long now = now_unxs();

		if (!string.IsNullOrEmpty(p_min_version))
		{
			m_ver_min = p_min_version;
			if (compare_version(m_ver_cur, m_ver_min) < 0)
			{
				m_ver_cur = m_ver_min;
			}
		}
		if (!string.IsNullOrEmpty(p_account_id))
		{
			m_account_id = p_account_id;
		}

		if (p_closed)
		{
			add_notice("CHK", now - 600, now + 7200, "Maintenance", "The servers are under maintenance.", false);
		}
		add_notice("EMG", now - 2 * 86400, now - 86400, "Urgent notice", "Yesterday's urgent notice.", false);
		add_notice("NORM", now - 3600, now + 86400, "Notice", "Welcome to the stand-in service.", true);

		add_gsg(1, "Server 1", "GOOD", 120, 500);
		add_gsg(2, "Server 2", "FULL", 500, 500);
		add_gsg(3, "Server 3", "NEW", 15, 300);

		add_last_server(1, "hero", 12, now - 3 * 86400);
		add_last_server(2, "hero", 30, now - 3600);

		m_terms_list.Add("Terms of service\n\n1. The stand-in service is for local runs only.");
		m_terms_list.Add("Privacy policy\n\n1. The stand-in service keeps nothing after it stops.");

		add_bundle("ui", 1);
		add_bundle("game_data", 1);
	}

	void add_notice(string p_type, long p_start, long p_end, string p_title, string p_msg, bool p_has_page)
	{
		st_notice n = new st_notice();
		n._type = p_type;
		n._start_unxs = p_start;
		n._end_unxs = p_end;
		n._title = p_title;
		n._msg = p_msg;
		n._has_page = p_has_page;
		m_notice_list.Add(n);
	}

	void add_gsg(uint p_code, string p_name, string p_status, uint p_ccu, uint p_tcu)
	{
		st_gsg g = new st_gsg();
		g._code = p_code;
		g._name = p_name;
		g._status = p_status;
		g._ccu = p_ccu;
		g._tcu = p_tcu;
		m_gsg_list.Add(g);
	}

	void add_last_server(uint p_gsgc, string p_nick, int p_lv, long p_last_time)
	{
		st_last_server s = new st_last_server();
		s._gsgc = p_gsgc;
		s._nick = p_nick;
		s._lv = p_lv;
		s._last_time = p_last_time;
		m_last_server_list.Add(s);
	}

	void add_bundle(string p_name, int p_version)
	{
		st_bundle b = new st_bundle();
		b._name = p_name;
		b._version = p_version;
		m_bundle_list.Add(b);
	}

	public static long now_unxs()
	{
		return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
	}

	/// <summary>
	/// Dotted numeric versions, part by part ("1.2" &lt; "1.10"); a missing part counts as 0.
	/// </summary>
	public static int compare_version(string p_a, string p_b)
	{
		string[] a = p_a.Split('.');
		string[] b = p_b.Split('.');
		for (int i = 0; i < Math.Max(a.Length, b.Length); ++i)
		{
			int x = 0;
			int y = 0;
			if (i < a.Length)
			{
				int.TryParse(a[i], out x);
			}
			if (i < b.Length)
			{
				int.TryParse(b[i], out y);
			}
			if (x != y)
			{
				return x < y ? -1 : 1;
			}
		}
		return 0;
	}

	/// <summary>
	/// 0 (closed) while a CHK notice is in its window, else 1 (open).
	/// </summary>
	public int get_status()
	{
		long now = now_unxs();
		foreach (st_notice n in m_notice_list)
		{
			if ("CHK" == n._type && n._start_unxs <= now && now <= n._end_unxs)
			{
				return 0;
			}
		}
		return 1;
	}

	public string get_patch_url()
	{
		return m_base_url + "/patch";
	}

	/// <summary>
	/// The service-info answer, read by service_info.read_service_info (a top-level "name" marks it).
	/// </summary>
	public Dictionary<string, object> answer_service_info()
	{
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic["name"] = m_name;
		dic["status"] = get_status();
		dic["patch_url"] = get_patch_url();

		Dictionary<string, object> ver = new Dictionary<string, object>();
		ver["min"] = m_ver_min;
		ver["cur"] = m_ver_cur;
		ver["google_url"] = m_base_url + "/store";
		dic["bundle_ver"] = ver;

		List<object> popup_list = new List<object>();
		for (int i = 0; i < m_notice_list.Count; ++i)
		{
			st_notice n = m_notice_list[i];
			Dictionary<string, object> popup = new Dictionary<string, object>();
			popup["type"] = n._type;
			popup["start_unxs"] = n._start_unxs;
			popup["end_unxs"] = n._end_unxs;
			popup["title"] = n._title;
			popup["msg"] = n._msg;
			popup["url"] = n._has_page ? m_base_url + "/notice/" + i : string.Empty;
			popup_list.Add(popup);
		}
		dic["popup_list"] = popup_list;

		dic["server_addr"] = m_base_url;
		dic["select_account_url"] = m_base_url;

		List<object> gsg_list = new List<object>();
		foreach (st_gsg g in m_gsg_list)
		{
			Dictionary<string, object> gsg = new Dictionary<string, object>();
			gsg["code"] = g._code;
			gsg["url"] = m_base_url;
			gsg["name"] = g._name;
			gsg["status"] = g._status;
			gsg_list.Add(gsg);
		}
		dic["gsg_list"] = gsg_list;

		List<object> terms_url_list = new List<object>();
		for (int i = 0; i < m_terms_list.Count; ++i)
		{
			terms_url_list.Add(m_base_url + "/terms/" + i);
		}
		dic["terms_url_list"] = terms_url_list;
		return dic;
	}

	/// <summary>
	/// The server-status answer (on_service_info_select): each server's status, ccu and tcu keyed
	/// by its code, and the asking account's last servers (none for another account).
	/// </summary>
	public Dictionary<string, object> answer_server_status(string p_acc_id)
	{
		Dictionary<string, object> status = new Dictionary<string, object>();
		Dictionary<string, object> ccu = new Dictionary<string, object>();
		Dictionary<string, object> tcu = new Dictionary<string, object>();
		foreach (st_gsg g in m_gsg_list)
		{
			string code = g._code.ToString();
			status[code] = g._status;
			ccu[code] = g._ccu;
			tcu[code] = g._tcu;
		}
		Dictionary<string, object> server_status = new Dictionary<string, object>();
		server_status["status"] = status;
		server_status["ccu"] = ccu;
		server_status["tcu"] = tcu;

		List<object> players = new List<object>();
		if (p_acc_id == m_account_id)
		{
			foreach (st_last_server s in m_last_server_list)
			{
				Dictionary<string, object> player = new Dictionary<string, object>();
				player["gsgc"] = s._gsgc;
				player["acc_id"] = m_account_id;
				player["nick"] = s._nick;
				player["lv"] = s._lv;
				player["last_time"] = s._last_time;
				players.Add(player);
			}
		}

		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic["server_status"] = server_status;
		dic["players"] = players;
		return dic;
	}

	/// <summary>
	/// Terms text N, or null when there is none.
	/// </summary>
	public string get_terms(int p_idx)
	{
		if (p_idx < 0 || p_idx >= m_terms_list.Count)
		{
			return null;
		}
		return m_terms_list[p_idx];
	}

	/// <summary>
	/// The page of notice N (its title and message), or null when it has no page.
	/// </summary>
	public string get_notice_page(int p_idx)
	{
		if (p_idx < 0 || p_idx >= m_notice_list.Count || !m_notice_list[p_idx]._has_page)
		{
			return null;
		}
		return m_notice_list[p_idx]._title + "\n\n" + m_notice_list[p_idx]._msg;
	}

	public string get_store_page()
	{
		return "Store page: the current version is " + m_ver_cur + ".";
	}

	// The bundle list served at the patch URL, plain UTF-8 text, one line per bundle:
	//   name<TAB>version<TAB>size\n
	// name without ".assetBundle", version an integer, size the file's length in bytes. Each
	// bundle's file is at patch URL + "/" + name + ".assetBundle".
	public string get_bundle_list()
	{
		StringBuilder sb = new StringBuilder();
		foreach (st_bundle b in m_bundle_list)
		{
			sb.Append(b._name).Append('\t').Append(b._version).Append('\t');
			sb.Append(Encoding.UTF8.GetByteCount(get_bundle_text(b))).Append('\n');
		}
		return sb.ToString();
	}

	/// <summary>
	/// A bundle's file ("NAME.assetBundle"): a short text naming the bundle and its version, or
	/// null for an unknown name.
	/// </summary>
	public string get_bundle(string p_file)
	{
		foreach (st_bundle b in m_bundle_list)
		{
			if (b._name + ".assetBundle" == p_file)
			{
				return get_bundle_text(b);
			}
		}
		return null;
	}

	string get_bundle_text(st_bundle p_bundle)
	{
		return "bundle\t" + p_bundle._name + "\nversion\t" + p_bundle._version + "\n";
	}
}
