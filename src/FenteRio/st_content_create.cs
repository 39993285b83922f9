using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// Content that a reply gives the player: its type (CASH, COIN, STAMINA, EXP, PP, PASS_TICKET,
	/// AVATAR, ITEM, CONSUME) and its code, the amount for a currency, else the table id.
	/// </summary>
	public class st_content_create : IPacket
	{
		public string _type = string.Empty;
		public uint _code;

		public void read(Dictionary<string, object> p_dic)
		{
			_type = json_dic_parse.parse_str("type", p_dic);
			_code = json_dic_parse.parse_uint("code", p_dic);
		}
	}
}
