/*
 * Asks where to chat, with no request fields. The reply's access_info object is read into an
 * st_cs_access_info that exists from construction.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_chat_channel_guide: The chat channel to join and its server.
	/// </summary>
	public class packet_chat_channel_guide : packet
	{
		public class response : packet_response
		{
			public st_cs_access_info _st_cs_access_info = new st_cs_access_info();

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				// parse_dic gives null when access_info is missing or is not an object, and that
				// null is what read receives.
				_st_cs_access_info.read(json_dic_parse.parse_dic("access_info", p_dic));
			}
		}

		public response _response = new response();

		public packet_chat_channel_guide() : base("/on_chat_channel_guide")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
