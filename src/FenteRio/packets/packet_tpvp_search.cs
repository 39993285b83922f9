using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_tpvp_search: New team arena opponents.
	/// </summary>
	public class packet_tpvp_search : packet
	{
		public class response : packet_response
		{
			public st_matched_user_list _opponents = new st_matched_user_list();

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				_opponents.read(json_dic_parse.parse_dic("opponents", p_dic));
			}
		}

		public response _response = new response();

		public packet_tpvp_search() : base("/on_tpvp_search")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
