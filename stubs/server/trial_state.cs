// Game server stand-in: the events it runs (a TRIAL_OPEN_QUEST event opens one trial of the
// training area, keyed by the trial's first scene) and each account's records of them: the tries
// made today and the end of the cooldown after the last one. /on_event_info_select answers the
// events with the player's state, which carries the records.
using System;
using System.Collections.Generic;

public class trial_state
{
	public const int COOL_SEC = 600;

	class st_record
	{
		public int _info_id;
		public uint _cnt;
		public long _cool_end;
	}

	static List<Dictionary<string, object>> s_events = new List<Dictionary<string, object>>();
	static Dictionary<string, List<st_record>> s_records = new Dictionary<string, List<st_record>>();

	game_state m_game_state;

	/// <summary>
	/// Seeds five events of three tries a day: the trials of scenes 2000 to 2003 run for a week,
	/// the one of 2004 ended yesterday.
	/// </summary>
	public trial_state(game_state p_game_state)
	{
		m_game_state = p_game_state;
		long now = service_state.now_unxs();
		for (int i = 0; i < 5; ++i)
		{
			Dictionary<string, object> info = new Dictionary<string, object>();
			info["id"] = i + 1;
			info["type"] = "TRIAL_OPEN_QUEST";
			info["key1"] = 2000 + i;
			info["daily_max"] = 3;
			info["start"] = i < 4 ? now - 3600 : now - 2 * 86400;
			info["end"] = i < 4 ? now + 7 * 86400 : now - 86400;
			s_events.Add(info);
		}
	}

	/// <summary>
	/// An account's records, seeded on first sight: every try of the second trial made today and
	/// one of the third, both cooling down.
	/// </summary>
	public static List<object> event_info(string p_acc_id)
	{
		List<st_record> records;
		if (!s_records.TryGetValue(p_acc_id, out records))
		{
			long now = service_state.now_unxs();
			records = new List<st_record>();
			records.Add(new st_record { _info_id = 2, _cnt = 3, _cool_end = now + COOL_SEC });
			records.Add(new st_record { _info_id = 3, _cnt = 1, _cool_end = now + COOL_SEC });
			s_records[p_acc_id] = records;
		}
		List<object> result = new List<object>();
		foreach (st_record record in records)
		{
			Dictionary<string, object> item = new Dictionary<string, object>();
			item["info_id"] = record._info_id;
			item["cnt"] = record._cnt;
			item["cool_end"] = record._cool_end;
			result.Add(item);
		}
		return result;
	}

	/// <summary>
	/// A trial's quest (quest 20DT: difficulty D of the trial whose event's first scene is 200T)
	/// takes one of its event's tries of the day and starts the cooldown; false when its tries are
	/// used up. Other quests take none.
	/// </summary>
	public static bool take_try(string p_acc_id, uint p_quest)
	{
		Dictionary<string, object> info = s_events.Find(delegate (Dictionary<string, object> p_info) { return p_quest / 100 == 20 && (int)p_info["key1"] == 2000 + (int)(p_quest % 10); });
		if (null == info)
		{
			return true;
		}
		event_info(p_acc_id);
		st_record record = s_records[p_acc_id].Find(delegate (st_record p_record) { return p_record._info_id == (int)info["id"]; });
		if (null == record)
		{
			record = new st_record { _info_id = (int)info["id"] };
			s_records[p_acc_id].Add(record);
		}
		if ((int)info["daily_max"] <= record._cnt)
		{
			return false;
		}
		++record._cnt;
		record._cool_end = service_state.now_unxs() + COOL_SEC;
		return true;
	}

	/// <summary>
	/// The answer for an event pid, or null when it is not one.
	/// </summary>
	public Dictionary<string, object> answer(string p_pid, Dictionary<string, object> p_args)
	{
		if ("/on_event_info_select" != p_pid)
		{
			return null;
		}
		lock (m_game_state)
		{
			object acc_id;
			object token;
			p_args.TryGetValue("acc_id", out acc_id);
			p_args.TryGetValue("token", out token);
			game_state.st_account account = m_game_state.find_by_token(null == token ? string.Empty : token.ToString());
			Dictionary<string, object> result = new Dictionary<string, object>();
			if (null == account || null == acc_id || account._acc_id != acc_id.ToString())
			{
				Dictionary<string, object> err = new Dictionary<string, object>();
				err["code"] = "session_expired";
				err["msg"] = "The session has expired. Please log in again.";
				result["err"] = err;
				return result;
			}
			result["server_time"] = service_state.now_unxs();
			result["events"] = new List<object>(s_events.ToArray());
			result["user"] = m_game_state.user(account);
			return result;
		}
	}
}
