using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// One team arena match of the player.
	/// </summary>
	public class st_tpvp_history : IPacket
	{
		public string _nick = string.Empty;
		public e_pvp_result _result;

		public void read(Dictionary<string, object> p_dic)
		{
			_nick = json_dic_parse.parse_str("nick", p_dic);
			_result = json_dic_parse.parse_enum("result", p_dic, default(e_pvp_result));
		}
	}
}
