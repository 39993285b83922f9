using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// The player's records of the events, by event id.
	/// </summary>
	public class st_event_info
	{
		public List<st_event> _st_event_list = new List<st_event>();

		public void read(Dictionary<string, object> p_dic)
		{
			_st_event_list = json_dic_parse.parse_list<st_event>("event_info", p_dic);
		}

		/// <summary>
		/// Null when the player has no record of the event yet.
		/// </summary>
		public st_event get_st_event(uint p_info_id)
		{
			return _st_event_list.Find(delegate (st_event _st_event) { return _st_event._info_id == p_info_id; });
		}
	}
}
