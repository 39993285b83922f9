/*
 * Asks for new arena opponents and reads them into _opponents from the reply's opponents key.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_pvp2_search: New arena opponents.
	/// </summary>
	public class packet_pvp2_search : packet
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

		public packet_pvp2_search() : base("/on_pvp2_search")
		{
		}

		/// <summary>
		/// Lets a derived class send to another path while keeping this response and its read.
		/// </summary>
		protected packet_pvp2_search(string p_pid) : base(p_pid)
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
