using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// A party of the player for a mode (the arena's defence team): its avatars' ids by slot.
	/// </summary>
	public class st_party : IPacket
	{
		public e_mode_party_type _type;
		public List<ulong> _avatar_id_list = new List<ulong>();

		public void read(Dictionary<string, object> p_dic)
		{
			_type = json_dic_parse.parse_enum("type", p_dic, e_mode_party_type.e_none);
			_avatar_id_list.Clear();
			foreach (object _id in json_dic_parse.parse_list("avatars", p_dic))
			{
				_avatar_id_list.Add(System.Convert.ToUInt64(_id));
			}
		}
	}
}
