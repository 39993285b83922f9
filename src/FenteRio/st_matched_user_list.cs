using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// The opponents of an arena search.
	/// </summary>
	public class st_matched_user_list : IPacket
	{
		public List<st_opponent> _opponent_list = new List<st_opponent>();

		public void read(Dictionary<string, object> p_dic)
		{
			_opponent_list = json_dic_parse.parse_list<st_opponent>("opponents", p_dic);
		}
	}
}
