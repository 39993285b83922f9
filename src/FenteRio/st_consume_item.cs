using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// A consumable item the player holds, by its table index.
	/// </summary>
	public class st_consume_item : IPacket
	{
		public uint _index;
		public uint _count;

		public void read(Dictionary<string, object> p_dic)
		{
			_index = json_dic_parse.parse_uint("index", p_dic);
			_count = json_dic_parse.parse_uint("count", p_dic);
		}
	}
}
