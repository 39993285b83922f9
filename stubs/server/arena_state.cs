// Game server stand-in: each account's arena, seeded when it first asks: its rank, record,
// entries left today, the next entry's time, when the reward can be claimed, its defence team
// (the account's first three avatars; none while it has not joined, with --arena-new), the
// opponents matched from a pool of players (a search takes the next three, then waits
// SEARCH_COOL_SEC), and its last matches in the arena and the team arena.
using System;
using System.Collections.Generic;

public class arena_state
{
	public const int SEARCH_COOL_SEC = 300; // the game's CONSTANT_PVP_REFRESH_COOLTIME, 5 minutes
	public const int REWARD_PERIOD_SEC = 86400;

	class st_arena
	{
		public int _rank = 42;
		public int _changed_rank = 3;
		public uint _win = 7;
		public uint _lose = 3;
		public uint _remain = 3;
		public long _next_play;
		public long _reward;
		public long _next_search;
		public int _pool_index; // the first of the three matched opponents
		public List<long> _defense = new List<long>();
		public List<object[]> _history = new List<object[]>(); // nick, result; the newest last
		public List<object[]> _history_tpvp = new List<object[]>();
	}

	static readonly object[][] s_pool = new object[][]
	{
		new object[] { "p1", "Valkyrie", 12, 38 },
		new object[] { "p2", "Ronin", 10, 40 },
		new object[] { "p3", "Seraph", 11, 45 },
		new object[] { "p4", "Drake", 9, 47 },
		new object[] { "p5", "Nomad", 13, 36 },
		new object[] { "p6", "Warden", 8, 50 },
	};

	game_state m_game_state;
	bool m_b_new;
	Dictionary<string, st_arena> m_arena_dic = new Dictionary<string, st_arena>();

	public arena_state(game_state p_game_state, bool p_b_new)
	{
		m_game_state = p_game_state;
		m_b_new = p_b_new;
	}

	/// <summary>
	/// Entries open and the reward claimable now; three wins and a loss in the arena, a win and a
	/// loss in the team arena.
	/// </summary>
	st_arena get_arena(string p_acc_id)
	{
		st_arena arena;
		if (m_arena_dic.TryGetValue(p_acc_id, out arena))
		{
			return arena;
		}
		long now = service_state.now_unxs();
		arena = new st_arena();
		arena._next_play = now - 60;
		arena._reward = now - 60;
		if (!m_b_new)
		{
			arena._defense.AddRange(new long[] { 1, 2, 3 });
		}
		arena._history.Add(new object[] { "Drake", "e_win" });
		arena._history.Add(new object[] { "Ronin", "e_lose" });
		arena._history.Add(new object[] { "Nomad", "e_win" });
		arena._history.Add(new object[] { "Seraph", "e_win" });
		arena._history_tpvp.Add(new object[] { "Warden", "e_lose" });
		arena._history_tpvp.Add(new object[] { "Valkyrie", "e_win" });
		m_arena_dic[p_acc_id] = arena;
		return arena;
	}

	/// <summary>
	/// The answer for an arena pid, or null when it is not one.
	/// </summary>
	public Dictionary<string, object> answer(string p_pid, Dictionary<string, object> p_args)
	{
		if ("/on_pvp2_info" != p_pid && "/on_pvp2_search" != p_pid && "/on_pvp2_get_reward" != p_pid && "/on_pvp2_history" != p_pid && "/on_tpvp_history" != p_pid)
		{
			return null;
		}
		game_state.st_account account = m_game_state.find_by_token(arg(p_args, "token"));
		if (null == account || account._acc_id != arg(p_args, "acc_id"))
		{
			return game_state.error("session_expired", "The session has expired. Please log in again.");
		}
		lock (m_game_state)
		{
			st_arena arena = get_arena(account._acc_id);
			long now = service_state.now_unxs();
			Dictionary<string, object> result = game_state.reply();
			switch (p_pid)
			{
				case "/on_pvp2_info":
					result["rank"] = arena._rank;
					result["changed_rank"] = arena._changed_rank;
					result["pvp2_info"] = info(arena);
					result["opponents"] = opponents(arena);
					break;
				case "/on_pvp2_search":
					if (now < arena._next_search)
					{
						return game_state.error("search_cooltime", "You can search again in " + (arena._next_search - now) + "s.");
					}
					arena._pool_index = (arena._pool_index + 3) % s_pool.Length;
					arena._next_search = now + SEARCH_COOL_SEC;
					result["opponents"] = opponents(arena);
					break;
				case "/on_pvp2_get_reward":
					if (0 == arena._defense.Count || now < arena._reward)
					{
						return game_state.error("reward_not_ready", "The arena reward is not ready yet.");
					}
					// The reward grows with the rank: 100 points at rank 1, 1 fewer a place.
					long points = Math.Max(10, 101 - arena._rank);
					account._honor += points;
					account._cash += 10;
					account._coin += 500;
					arena._reward = now + REWARD_PERIOD_SEC;
					Dictionary<string, object> reward = new Dictionary<string, object>();
					reward["pvp_point"] = points;
					reward["cash"] = 10;
					reward["coin"] = 500;
					result["reward"] = reward;
					break;
				default:
					result["history"] = history("/on_pvp2_history" == p_pid ? arena._history : arena._history_tpvp, arg(p_args, "count"));
					break;
			}
			Dictionary<string, object> user = m_game_state.user(account);
			user["pvp2_info"] = info(arena);
			List<object> parties = new List<object>();
			if (0 < arena._defense.Count)
			{
				Dictionary<string, object> party = new Dictionary<string, object>();
				party["type"] = "pvp";
				party["avatars"] = new List<object>(arena._defense.ConvertAll(delegate (long id) { return (object)id; }));
				parties.Add(party);
			}
			user["parties"] = parties;
			result["user"] = user;
			return result;
		}
	}

	static Dictionary<string, object> info(st_arena p_arena)
	{
		Dictionary<string, object> info = new Dictionary<string, object>();
		info["win_cnt"] = p_arena._win;
		info["lose_cnt"] = p_arena._lose;
		info["remain_cnt"] = p_arena._remain;
		info["next_play"] = p_arena._next_play;
		info["reward"] = p_arena._reward;
		return info;
	}

	static Dictionary<string, object> opponents(st_arena p_arena)
	{
		List<object> list = new List<object>();
		for (int i = 0; i < 3; ++i)
		{
			object[] row = s_pool[(p_arena._pool_index + i) % s_pool.Length];
			Dictionary<string, object> opponent = new Dictionary<string, object>();
			opponent["acc_id"] = row[0];
			opponent["nick"] = row[1];
			opponent["lv"] = row[2];
			opponent["rank"] = row[3];
			list.Add(opponent);
		}
		Dictionary<string, object> result = new Dictionary<string, object>();
		result["opponents"] = list;
		return result;
	}

	/// <summary>
	/// The last p_count matches, the newest first.
	/// </summary>
	static List<object> history(List<object[]> p_history, string p_count)
	{
		int count;
		if (!int.TryParse(p_count, out count))
		{
			count = p_history.Count;
		}
		List<object> list = new List<object>();
		for (int i = p_history.Count - 1; 0 <= i && list.Count < count; --i)
		{
			Dictionary<string, object> entry = new Dictionary<string, object>();
			entry["nick"] = p_history[i][0];
			entry["result"] = p_history[i][1];
			list.Add(entry);
		}
		return list;
	}

	static string arg(Dictionary<string, object> p_args, string p_key)
	{
		object value;
		return p_args.TryGetValue(p_key, out value) && null != value ? value.ToString() : string.Empty;
	}
}
