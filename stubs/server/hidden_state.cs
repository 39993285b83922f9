// Game server stand-in: the ends of each account's hidden-dungeon plays. /on_hidden_dungeon_end
// (hd_idx: the hidden dungeon, score: 1 cleared, 0 failed) records the play's end and answers
// with the server time.
using System;
using System.Collections.Generic;

public class hidden_state
{
	game_state m_game_state;
	Dictionary<string, Dictionary<uint, uint>> m_ends = new Dictionary<string, Dictionary<uint, uint>>();	// by account: hd_idx to its last score

	public hidden_state(game_state p_game_state)
	{
		m_game_state = p_game_state;
	}

	/// <summary>
	/// The answer for a hidden-dungeon pid, or null when it is not one.
	/// </summary>
	public Dictionary<string, object> answer(string p_pid, Dictionary<string, object> p_args)
	{
		if ("/on_hidden_dungeon_end" != p_pid)
		{
			return null;
		}
		lock (m_game_state)
		{
			game_state.st_account account = m_game_state.find_by_token(arg(p_args, "token"));
			if (null == account || account._acc_id != arg(p_args, "acc_id"))
			{
				return game_state.error("session_expired", "The session has expired. Please log in again.");
			}
			Dictionary<uint, uint> ends;
			if (!m_ends.TryGetValue(account._acc_id, out ends))
			{
				ends = new Dictionary<uint, uint>();
				m_ends[account._acc_id] = ends;
			}
			uint hd_idx, score;
			uint.TryParse(arg(p_args, "hd_idx"), out hd_idx);
			uint.TryParse(arg(p_args, "score"), out score);
			ends[hd_idx] = score;
			Console.WriteLine("hidden dungeon end " + account._acc_id + " " + hd_idx + (0 < score ? " cleared" : " failed"));
			return game_state.reply();
		}
	}

	static string arg(Dictionary<string, object> p_args, string p_key)
	{
		object value;
		return p_args.TryGetValue(p_key, out value) && null != value ? value.ToString() : string.Empty;
	}
}
