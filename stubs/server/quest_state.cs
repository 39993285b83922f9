// Game server stand-in: each account's quests. /on_quest_start (quest_idx) takes the quest's
// stamina and, for a trial's quest, one of its event's tries of the day (trial_state.cs), or
// refuses when either is short; /on_quest_end (quest_idx, end_type) records the end: a cleared
// quest joins the account's completed quests, which the reply's player state carries under
// "quest" with their grades.
using System;
using System.Collections.Generic;

public class quest_state
{
	game_state m_game_state;
	Dictionary<string, List<object>> m_cleared = new Dictionary<string, List<object>>();	// by account: its cleared quests in order

	public quest_state(game_state p_game_state)
	{
		m_game_state = p_game_state;
	}

	// The stand-in's own cost table, as table_quest has it: a trial's three difficulties (its
	// quests 20X0, 20X1, ... by tens) cost 2, 3 and 4 stamina, every other quest 1.
	static uint stamina_of(uint p_quest)
	{
		return 2000 <= p_quest && p_quest < 2100 ? 2 + p_quest / 10 % 10 : 1;
	}

	/// <summary>
	/// The answer for a quest pid, or null when it is not one.
	/// </summary>
	public Dictionary<string, object> answer(string p_pid, Dictionary<string, object> p_args)
	{
		if ("/on_quest_start" != p_pid && "/on_quest_end" != p_pid)
		{
			return null;
		}
		lock (m_game_state)
		{
			game_state.st_account account = m_game_state.find_by_token(game_state.arg(p_args, "token"));
			if (null == account || account._acc_id != game_state.arg(p_args, "acc_id"))
			{
				return game_state.error("session_expired", "The session has expired. Please log in again.");
			}
			uint quest;
			uint.TryParse(game_state.arg(p_args, "quest_idx"), out quest);
			Dictionary<string, object> result = game_state.reply();
			if ("/on_quest_start" == p_pid)
			{
				m_game_state.user(account);	// the stamina charged by now
				if (account._stamina < stamina_of(quest))
				{
					return game_state.error("stamina_short", "Not enough stamina.");
				}
				if (!trial_state.take_try(account._acc_id, quest))
				{
					return game_state.error("no_entries", "No entries are left today.");
				}
				account._stamina -= stamina_of(quest);
				Console.WriteLine("quest start " + account._acc_id + " " + quest);
				result["user"] = m_game_state.user(account);
				return result;
			}
			List<object> cleared;
			if (!m_cleared.TryGetValue(account._acc_id, out cleared))
			{
				cleared = new List<object>();
				m_cleared[account._acc_id] = cleared;
			}
			string end_type = game_state.arg(p_args, "end_type");
			if ("e_succeed" == end_type && !cleared.Contains(quest))
			{
				cleared.Add(quest);
			}
			Console.WriteLine("quest end " + account._acc_id + " " + quest + " " + end_type);
			Dictionary<string, object> quest_info = new Dictionary<string, object>();
			quest_info["cmpl_idxs"] = cleared;
			quest_info["cmpl_grades"] = cleared.ConvertAll(delegate (object p_quest) { return (object)1; });	// every clear graded low
			Dictionary<string, object> user = m_game_state.user(account);
			user["quest"] = quest_info;
			result["user"] = user;
			return result;
		}
	}
}
