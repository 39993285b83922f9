using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// The part every reply may carry: the player's changed state under "user", which the reply's
	/// handler applies to user_info.
	/// </summary>
	public class packet_response : IPacket
	{
		public Dictionary<string, object> _user;

		public virtual void read(Dictionary<string, object> p_dic)
		{
			_user = json_dic_parse.parse_dic("user", p_dic);
		}
	}
}
