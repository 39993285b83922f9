/*
 * Spends a number of coins of one coin type, sent as type and count. The reply's game_coin object
 * is read into _st_game_coin, which exists before any reply arrives.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_consume_game_coin: Spends game coins of a type.
	/// </summary>
	public class packet_consume_game_coin : packet
	{
		public class request
		{
			public string _type = string.Empty;
			public uint _count;
		}

		public class response : packet_response
		{
			public st_game_coin _st_game_coin = new st_game_coin();

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				// base.read runs first, so the user object is kept as well. When the reply has no
				// game_coin object, parse_dic gives null, and that null is what st_game_coin.read
				// receives.
				_st_game_coin.read(json_dic_parse.parse_dic("game_coin", p_dic));
			}
		}

		public request _request = new request();
		public response _response = new response();

		public packet_consume_game_coin() : base("/on_consume_game_coin")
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
