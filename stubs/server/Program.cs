// Game server stand-in: answers the game's HTTP requests on 127.0.0.1 from a state seeded at start.
//
// Usage: mono Server.exe PORT [--closed] [--min-version X] [--current-version X] [--account ID] [--item-slots N] [--arena-new]
//   PORT             the port on 127.0.0.1
//   --closed         seeds a CHK (maintenance) notice in its window, so the service reads closed
//   --min-version X  the minimum bundle version (the current version is raised to it if lower)
//   --current-version X  the current bundle version (the game's 1.0.0 below it but not below the minimum: the update is offered)
//   --account ID     the account whose last servers on_service_info_select returns (default: this machine's name, the device id the game sends before login)
//   --item-slots N   the item inventory's size (default 50)
//   --arena-new      accounts have not joined the arena yet (no defence team)
//
// Paths (GET or POST; arguments from the query and from a JSON or form body):
//   /service_info                 service info (the game's service-info URL)
//   /on_service_info_select       server status and the account's last servers (acc_id)
//   /terms/N  /notice/N  /store   plain text pages
//   /patch                        the bundle list;  /patch/NAME.assetBundle  a bundle file
//   /on_login ...                 the game's pids (game_state.cs, avatar_state.cs); the chat WebSocket /access
//   /on_point_shop_pd_list ...    the shop's pids (shop_state.cs)
//   /on_event_info_select         the events and the account's trial records (trial_state.cs)
//   /on_mail_select ...           the mailbox's pids (mail_state.cs)
//   /on_pvp2_info ...             the arena's pids (arena_state.cs)
//   /on_hidden_dungeon_end        a hidden-dungeon play's end (hidden_state.cs)
//   /on_quest_start /on_quest_end a quest's entry and end (quest_state.cs)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

public class Program
{
	static service_state m_state;
	static game_state m_game_state;
	static shop_state m_shop_state;
	static trial_state m_trial_state;
	static mail_state m_mail_state;
	static arena_state m_arena_state;
	static hidden_state m_hidden_state;
	static quest_state m_quest_state;

	public static int Main(string[] p_args)
	{
		int port;
		if (p_args.Length < 1 || !int.TryParse(p_args[0], out port))
		{
			Console.Error.WriteLine("usage: Server.exe PORT [--closed] [--min-version X] [--current-version X] [--account ID] [--item-slots N] [--arena-new]");
			return 2;
		}
		bool closed = false;
		string min_version = null;
		string current_version = null;
		string account_id = null;
		uint item_slots = 50;
		bool arena_new = false;
		for (int i = 1; i < p_args.Length; ++i)
		{
			if ("--closed" == p_args[i])
			{
				closed = true;
			}
			else if ("--min-version" == p_args[i] && i + 1 < p_args.Length)
			{
				min_version = p_args[++i];
			}
			else if ("--current-version" == p_args[i] && i + 1 < p_args.Length)
			{
				current_version = p_args[++i];
			}
			else if ("--account" == p_args[i] && i + 1 < p_args.Length)
			{
				account_id = p_args[++i];
			}
			else if ("--item-slots" == p_args[i] && i + 1 < p_args.Length)
			{
				item_slots = uint.Parse(p_args[++i]);
			}
			else if ("--arena-new" == p_args[i])
			{
				arena_new = true;
			}
			else
			{
				Console.Error.WriteLine("unknown option: " + p_args[i]);
				return 2;
			}
		}

		m_state = new service_state(port, closed, min_version, account_id);
		if (null != current_version)
		{
			m_state.m_ver_cur = current_version;
		}

		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(m_state.m_base_url + "/");
		listener.Start();
		m_game_state = new game_state();
		m_game_state.m_max_item_slot = item_slots;
		m_shop_state = new shop_state(m_game_state);
		m_trial_state = new trial_state(m_game_state);
		m_mail_state = new mail_state(m_game_state);
		m_arena_state = new arena_state(m_game_state, arena_new);
		m_hidden_state = new hidden_state(m_game_state);
		m_quest_state = new quest_state(m_game_state);
		Console.WriteLine("server stand-in listening on " + m_state.m_base_url);

		while (true)
		{
			HttpListenerContext ctx = listener.GetContext();
			try
			{
				handle(ctx);
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
				try
				{
					reply(ctx.Response, 500, "text/plain", e.Message);
				}
				catch (Exception)
				{
				}
			}
		}
	}

	static void handle(HttpListenerContext p_ctx)
	{
		string path = p_ctx.Request.Url.AbsolutePath;
		Dictionary<string, object> args = read_args(p_ctx.Request);
		Console.WriteLine(p_ctx.Request.HttpMethod + " " + path + " " + json.write(args));

		string type;
		string body = dispatch(path, args, out type);
		if (null == body)
		{
			reply(p_ctx.Response, 404, "text/plain", "Not Found: " + path);
			return;
		}
		reply(p_ctx.Response, 200, type, body);
	}

	/// <summary>
	/// The answer for a path, or null (404) when there is none.
	/// </summary>
	static string dispatch(string p_path, Dictionary<string, object> p_args, out string r_type)
	{
		r_type = "application/json; charset=utf-8";
		if ("/service_info" == p_path)
		{
			return json.write(m_state.answer_service_info());
		}
		if ("/on_service_info_select" == p_path)
		{
			object acc_id;
			p_args.TryGetValue("acc_id", out acc_id);
			return json.write(m_state.answer_server_status(null == acc_id ? string.Empty : acc_id.ToString()));
		}
		Dictionary<string, object> game_answer = m_game_state.answer(p_path, p_args) ?? m_game_state.m_avatar_state.answer(p_path, p_args, m_game_state) ?? m_shop_state.answer(p_path, p_args) ?? m_mail_state.answer(p_path, p_args) ?? m_arena_state.answer(p_path, p_args) ?? m_hidden_state.answer(p_path, p_args) ?? m_quest_state.answer(p_path, p_args);
		if ("/on_shop_info_select" == p_path && null != game_answer && game_answer.ContainsKey("shop_basis"))
		{
			m_game_state.m_avatar_state.add_products(game_answer);
		}
		if (null != game_answer)
		{
			return json.write(game_answer);
		}
		Dictionary<string, object> trial_answer = m_trial_state.answer(p_path, p_args);
		if (null != trial_answer)
		{
			return json.write(trial_answer);
		}

		r_type = "text/plain; charset=utf-8";
		if ("/store" == p_path)
		{
			return m_state.get_store_page();
		}
		if ("/patch" == p_path || "/patch/" == p_path)
		{
			return m_state.get_bundle_list();
		}
		if (p_path.StartsWith("/patch/"))
		{
			return m_state.get_bundle(p_path.Substring("/patch/".Length));
		}
		int idx;
		if (p_path.StartsWith("/terms/") && int.TryParse(p_path.Substring("/terms/".Length), out idx))
		{
			return m_state.get_terms(idx);
		}
		if (p_path.StartsWith("/notice/") && int.TryParse(p_path.Substring("/notice/".Length), out idx))
		{
			return m_state.get_notice_page(idx);
		}
		return null;
	}

	/// <summary>
	/// The query's pairs, then the body's: a JSON object, or form pairs (a=1&amp;b=2).
	/// </summary>
	static Dictionary<string, object> read_args(HttpListenerRequest p_req)
	{
		Dictionary<string, object> args = new Dictionary<string, object>();
		read_pairs(p_req.Url.Query.TrimStart('?'), args);
		if (!p_req.HasEntityBody)
		{
			return args;
		}
		string body;
		using (StreamReader reader = new StreamReader(p_req.InputStream, Encoding.UTF8))
		{
			body = reader.ReadToEnd().Trim();
		}
		if (body.StartsWith("{"))
		{
			foreach (KeyValuePair<string, object> pair in (Dictionary<string, object>)json.read(body))
			{
				args[pair.Key] = pair.Value;
			}
		}
		else
		{
			read_pairs(body, args);
		}
		return args;
	}

	static void read_pairs(string p_text, Dictionary<string, object> r_args)
	{
		foreach (string pair in p_text.Split('&'))
		{
			if (string.Empty == pair)
			{
				continue;
			}
			int eq = pair.IndexOf('=');
			string key = 0 <= eq ? pair.Substring(0, eq) : pair;
			string value = 0 <= eq ? pair.Substring(eq + 1) : string.Empty;
			r_args[unescape(key)] = unescape(value);
		}
	}

	static string unescape(string p_str)
	{
		return Uri.UnescapeDataString(p_str.Replace('+', ' '));
	}

	static void reply(HttpListenerResponse p_res, int p_code, string p_type, string p_body)
	{
		byte[] data = Encoding.UTF8.GetBytes(p_body);
		p_res.StatusCode = p_code;
		p_res.ContentType = p_type;
		p_res.ContentLength64 = data.Length;
		p_res.OutputStream.Write(data, 0, data.Length);
		p_res.OutputStream.Close();
	}
}
