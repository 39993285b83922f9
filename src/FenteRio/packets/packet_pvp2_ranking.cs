/*
 * Requests the arena ranking and reads the ranking entries and their expiry time from the reply's
 * ranking and expire keys.
 */
using System;
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_pvp2_ranking: The arena ranking and until when it holds.
	/// </summary>
	public class packet_pvp2_ranking : packet
	{
		public class response : packet_response
		{
			public List<st_pvp2_rankinfo> _ranking_list = new List<st_pvp2_rankinfo>();
			public DateTime _expire_time;

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				_ranking_list = json_dic_parse.parse_list<st_pvp2_rankinfo>("ranking", p_dic);
				_expire_time = json_dic_parse.parse_date("expire", p_dic);
			}
		}

		public response _response = new response();

		public packet_pvp2_ranking() : base("/on_pvp2_ranking")
		{
		}

		/// <summary>
		/// Used by packet_pvp2_ranking2 to send to /on_pvp2_ranking2 while reusing this response
		/// and its read.
		/// </summary>
		protected packet_pvp2_ranking(string p_pid) : base(p_pid)
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
