/*
 * Asks /on_tpvp_info for the player's team arena standing, with _b_refresh set when a refresh is
 * wanted. It reads back the current rank and how much the rank changed.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_tpvp_info: The player's team arena state: rank and its change.
	/// </summary>
	public class packet_tpvp_info : packet
	{
		public class request
		{
			public bool _b_refresh;
		}

		public class response : packet_response
		{
			public int _rank;
			public int _changed_rank_value;

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				_rank = json_dic_parse.parse_int("rank", p_dic);
				// The wire key is changed_rank. The value is a signed int, so it can carry a rise
				// or a fall.
				_changed_rank_value = json_dic_parse.parse_int("changed_rank", p_dic);
			}
		}

		public request _request = new request();
		public response _response = new response();

		public packet_tpvp_info() : base("/on_tpvp_info")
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
