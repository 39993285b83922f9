/*
 * Asks /on_tpvp_history for the player's past team arena matches, sending _special_code and a
 * count. It reads each entry of the history array as an st_tpvp_history row.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_tpvp_history: The player's last team arena matches.
	/// </summary>
	public class packet_tpvp_history : packet
	{
		public class request
		{
			public string _special_code = string.Empty;
			/// <summary>
			/// Unsigned, so the count sent is never negative.
			/// </summary>
			public uint _count;
		}

		public class response : packet_response
		{
			public List<st_tpvp_history> _history_list = new List<st_tpvp_history>();

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				// Replaces the list instead of adding to it, so after each read the list holds
				// only the latest reply's rows.
				_history_list = json_dic_parse.parse_list<st_tpvp_history>("history", p_dic);
			}
		}

		public request _request = new request();
		public response _response = new response();

		public packet_tpvp_history() : base("/on_tpvp_history")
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
