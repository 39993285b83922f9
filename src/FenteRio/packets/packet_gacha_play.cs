/*
 * Sends a gacha draw with its id, cost type, cost and balance, and reads back which kind of drop
 * came out and its index.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_gacha_play: Draws a gacha for its cost.
	/// </summary>
	public class packet_gacha_play : packet
	{
		public class request
		{
			public ulong _gacha_id;
			public e_cost_type _cost_type;
			public uint _cost;
			public ulong _balance;
		}

		public class response : packet_response
		{
			public e_gacha_drop_type _drop_type;
			public uint _drop_index;

			/// <summary>
			/// Runs base.read first, then fills the two drop fields from the drop_type and
			/// drop_index keys.
			/// </summary>
			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				// default(e_gacha_drop_type), the enum's zero value, is passed as parse_enum's
				// default argument.
				_drop_type = json_dic_parse.parse_enum("drop_type", p_dic, default(e_gacha_drop_type));
				_drop_index = json_dic_parse.parse_uint("drop_index", p_dic);
			}
		}

		public request _request = new request();
		public response _response = new response();

		public packet_gacha_play() : base("/on_gacha_play")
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
