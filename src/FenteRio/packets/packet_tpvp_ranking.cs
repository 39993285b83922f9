/*
 * Fetches the team arena ranking from /on_tpvp_ranking. The reply holds rows read as
 * st_tpvp_rankinfo from the ranking array, plus the time until which the ranking holds.
 */
using System;
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_tpvp_ranking: The team arena ranking and until when it holds.
	/// </summary>
	public class packet_tpvp_ranking : packet
	{
		public class response : packet_response
		{
			public List<st_tpvp_rankinfo> _ranking_list = new List<st_tpvp_rankinfo>();
			public DateTime _expire_time;

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				_ranking_list = json_dic_parse.parse_list<st_tpvp_rankinfo>("ranking", p_dic);
				// The expire field is read through parse_date as a DateTime, like the other time
				// fields that replies carry.
				_expire_time = json_dic_parse.parse_date("expire", p_dic);
			}
		}

		public response _response = new response();

		public packet_tpvp_ranking() : base("/on_tpvp_ranking")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
