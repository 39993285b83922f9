/*
 * Asks /on_stamina_charge for a stamina refill and reads the coin's new state from game_coin. The
 * st_game_coin is created up front, so read refills the same object each time.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_stamina_charge: Refills stamina for cash.
	/// </summary>
	public class packet_stamina_charge : packet
	{
		public class response : packet_response
		{
			public st_game_coin _st_game_coin = new st_game_coin();

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				_st_game_coin.read(json_dic_parse.parse_dic("game_coin", p_dic));
			}
		}

		public response _response = new response();

		public packet_stamina_charge() : base("/on_stamina_charge")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
