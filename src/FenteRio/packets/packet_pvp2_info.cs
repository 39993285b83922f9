/*
 * Requests the player's arena state, optionally refreshed per _b_refresh, and reads rank, rank
 * change, arena info and opponents from the reply.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_pvp2_info: The player's arena state: rank and its change, record and opponents.
	/// </summary>
	public class packet_pvp2_info : packet
	{
		public class request
		{
			public bool _b_refresh;
		}

		public class response : packet_response
		{
			public int _rank;
			/// <summary>
			/// Signed, so a rank change can be negative as well as positive.
			/// </summary>
			public int _changed_rank_value;
			public st_pvp2_info _st_pvp2_info = new st_pvp2_info();
			public st_matched_user_list _opponents = new st_matched_user_list();

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				_rank = json_dic_parse.parse_int("rank", p_dic);
				_changed_rank_value = json_dic_parse.parse_int("changed_rank", p_dic);
				// Both nested objects are read in place through their own read methods rather than
				// being replaced.
				_st_pvp2_info.read(json_dic_parse.parse_dic("pvp2_info", p_dic));
				_opponents.read(json_dic_parse.parse_dic("opponents", p_dic));
			}
		}

		public request _request = new request();
		public response _response = new response();

		public packet_pvp2_info() : base("/on_pvp2_info")
		{
		}

		protected override object get_request()
		{
			return _request;
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
