/*
 * Reads an owned item from its JSON object: the string id the server gave it, its table index and
 * how many are held.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// An item the player owns.
	/// </summary>
	public class st_item : IPacket
	{
		public string _id = string.Empty;
		public int _index;
		public uint _count;

		public void read(Dictionary<string, object> p_dic)
		{
			_id = json_dic_parse.parse_str("id", p_dic);
			_index = json_dic_parse.parse_int("index", p_dic);
			_count = json_dic_parse.parse_uint("count", p_dic);
		}
	}
}
