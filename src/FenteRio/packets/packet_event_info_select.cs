using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_event_info_select: The events the server runs, and the player's records of them.
	/// </summary>
	public class packet_event_info_select : packet
	{
		public class response : packet_response
		{
			public List<info_event> _info_event_list = new List<info_event>();

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				_info_event_list = json_dic_parse.parse_list<info_event>("events", p_dic);
			}
		}

		public response _response = new response();

		public packet_event_info_select() : base("/on_event_info_select")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
