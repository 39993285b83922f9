using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// An arena reward: honour points, cash and coin.
	/// </summary>
	public class st_pvp2_reward : IPacket
	{
		public uint _pvp_point;
		public uint _cash;
		public uint _coin;

		public void read(Dictionary<string, object> p_dic)
		{
			_pvp_point = json_dic_parse.parse_uint("pvp_point", p_dic);
			_cash = json_dic_parse.parse_uint("cash", p_dic);
			_coin = json_dic_parse.parse_uint("coin", p_dic);
		}
	}
}
