/*
 * Requests the player's last arena matches, with _special_code and _count in the request, and
 * parses the reply's history key into st_pvp2_history entries.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_pvp2_history: The player's last arena matches.
	/// </summary>
	public class packet_pvp2_history : packet
	{
		public class request
		{
			public string _special_code = string.Empty;
			public uint _count;
		}

		public class response : packet_response
		{
			public List<st_pvp2_history> _history_list = new List<st_pvp2_history>();

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				// Assigned, not appended, so each read leaves only the entries from the latest
				// reply.
				_history_list = json_dic_parse.parse_list<st_pvp2_history>("history", p_dic);
			}
		}

		public request _request = new request();
		public response _response = new response();

		public packet_pvp2_history() : base("/on_pvp2_history")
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
