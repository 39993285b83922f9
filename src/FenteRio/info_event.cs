using System;
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// An event the server runs: its type (for example TRIAL_OPEN_QUEST, which opens a trial of
	/// the training area), its key (the trial's first scene), the tries a player has a day, and
	/// the time it runs.
	/// </summary>
	public class info_event : IPacket
	{
		public int info_id;
		public string info_type = string.Empty;
		public long info_key1;
		public uint info_daily_max_try_count;
		public DateTime info_start_time;
		public DateTime info_end_time;

		public void read(Dictionary<string, object> p_dic)
		{
			info_id = json_dic_parse.parse_int("id", p_dic);
			info_type = json_dic_parse.parse_str("type", p_dic);
			info_key1 = json_dic_parse.parse_int64("key1", p_dic);
			info_daily_max_try_count = json_dic_parse.parse_uint("daily_max", p_dic);
			info_start_time = json_dic_parse.parse_date("start", p_dic);
			info_end_time = json_dic_parse.parse_date("end", p_dic);
		}
	}
}
