// Game server stand-in: the game's accounts and the answers to the game's pids: login (a new
// account registers its nickname, a taken one is refused), logout, the player's state for the
// lobby, and the chat channel. Each answer is computed from the account and the request; every
// pid but login needs the session's token.
using System;
using System.Collections.Generic;

public class game_state
{
	public const uint STAMINA_MAX = 10;
	public const uint STAMINA_CHARGE_SEC = 60;

	public class st_account
	{
		public string _acc_id;
		public string _nick = string.Empty;
		public string _token = string.Empty;
		public int _lv = 1;
		public long _exp;
		public long _coin = 1000;
		public long _cash = 50;
		public long _honor; // the arena's points
		public uint _stamina = 5;
		public long _stamina_unxs; // when _stamina was counted
	}

	Dictionary<string, st_account> m_account_dic = new Dictionary<string, st_account>();
	public int m_chat_port;
	public uint m_max_item_slot = 50;
	public avatar_state m_avatar_state = new avatar_state();

	/// <summary>
	/// Seeds one account with its nickname, and starts the chat server.
	/// </summary>
	public game_state()
	{
		add_account("seed")._nick = "Knight";
		m_chat_port = chat_service.start(this);
	}

	st_account add_account(string p_acc_id)
	{
		st_account account = new st_account();
		account._acc_id = p_acc_id;
		account._stamina_unxs = service_state.now_unxs();
		m_account_dic[p_acc_id] = account;
		return account;
	}

	/// <summary>
	/// The answer for a game pid, or null when the stand-in has none.
	/// </summary>
	public Dictionary<string, object> answer(string p_pid, Dictionary<string, object> p_args)
	{
		lock (this)
		{
			string acc_id = arg(p_args, "acc_id");
			if ("/on_login" == p_pid)
			{
				return login(acc_id, arg(p_args, "nick"));
			}
			if ("/on_logout" != p_pid && "/on_select_user_info_by_account_id" != p_pid && "/on_select_user_update_info" != p_pid && "/on_chat_channel_guide" != p_pid)
			{
				return null;
			}
			st_account account = find_by_token(arg(p_args, "token"));
			if (null == account || account._acc_id != acc_id)
			{
				return error("session_expired", "The session has expired. Please log in again.");
			}
			Dictionary<string, object> result = reply();
			if ("/on_logout" == p_pid)
			{
				account._token = string.Empty;
				Console.WriteLine("logout " + acc_id);
			}
			else if ("/on_chat_channel_guide" == p_pid)
			{
				Dictionary<string, object> access = new Dictionary<string, object>();
				access["host"] = "127.0.0.1";
				access["port"] = m_chat_port;
				access["name"] = "#lobby";
				result["access_info"] = access;
			}
			else
			{
				result["user"] = user(account);
			}
			return result;
		}
	}

	Dictionary<string, object> login(string p_acc_id, string p_nick)
	{
		st_account account;
		if (!m_account_dic.TryGetValue(p_acc_id, out account))
		{
			account = add_account(p_acc_id);
		}
		Dictionary<string, object> result = reply();
		if (string.Empty == account._nick)
		{
			if (string.Empty == p_nick)
			{
				result["result"] = "e_nickname_require";
				return result;
			}
			if (null != find_by_nick(p_nick))
			{
				result["result"] = "e_nickname_duplication";
				return result;
			}
			account._nick = p_nick;
		}
		account._token = Guid.NewGuid().ToString("N");
		result["result"] = "e_succeed";
		result["acc_id"] = account._acc_id;
		result["token"] = account._token;
		result["nick"] = account._nick;
		result["user"] = user(account);
		return result;
	}

	/// <summary>
	/// The player's state: nickname and level, event records, balances, slots, and stamina as
	/// charged by now.
	/// </summary>
	public Dictionary<string, object> user(st_account p_account)
	{
		long now = service_state.now_unxs();
		while (p_account._stamina < STAMINA_MAX && p_account._stamina_unxs + STAMINA_CHARGE_SEC <= now)
		{
			++p_account._stamina;
			p_account._stamina_unxs += STAMINA_CHARGE_SEC;
		}
		if (STAMINA_MAX <= p_account._stamina)
		{
			p_account._stamina_unxs = now;
		}
		Dictionary<string, object> player = new Dictionary<string, object>();
		player["acc_id"] = p_account._acc_id;
		player["nick"] = p_account._nick;
		player["lv"] = p_account._lv;
		player["event_info"] = trial_state.event_info(p_account._acc_id);
		Dictionary<string, object> stamina = new Dictionary<string, object>();
		stamina["type"] = "STAMINA";
		stamina["count"] = p_account._stamina;
		stamina["max"] = STAMINA_MAX;
		stamina["charge_sec"] = STAMINA_CHARGE_SEC;
		stamina["next_charge"] = p_account._stamina_unxs + STAMINA_CHARGE_SEC;
		Dictionary<string, object> result = new Dictionary<string, object>();
		result["player"] = player;
		result["coin"] = p_account._coin;
		result["cash"] = p_account._cash;
		result["honor"] = p_account._honor;
		m_avatar_state.fill_user(p_account._acc_id, result);
		result["max_item_slot"] = m_max_item_slot;
		result["game_coins"] = new List<object> { stamina };
		return result;
	}

	public st_account find_by_token(string p_token)
	{
		lock (this)
		{
			foreach (st_account account in m_account_dic.Values)
			{
				if (string.Empty != p_token && account._token == p_token)
				{
					return account;
				}
			}
			return null;
		}
	}

	st_account find_by_nick(string p_nick)
	{
		foreach (st_account account in m_account_dic.Values)
		{
			if (string.Equals(account._nick, p_nick, StringComparison.OrdinalIgnoreCase))
			{
				return account;
			}
		}
		return null;
	}

	public static Dictionary<string, object> reply()
	{
		Dictionary<string, object> result = new Dictionary<string, object>();
		result["server_time"] = service_state.now_unxs();
		return result;
	}

	public static Dictionary<string, object> error(string p_code, string p_msg)
	{
		Dictionary<string, object> err = new Dictionary<string, object>();
		err["code"] = p_code;
		err["msg"] = p_msg;
		Dictionary<string, object> result = new Dictionary<string, object>();
		result["err"] = err;
		return result;
	}

	public static string arg(Dictionary<string, object> p_args, string p_key)
	{
		object value;
		return p_args.TryGetValue(p_key, out value) && null != value ? value.ToString() : string.Empty;
	}
}
