using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// A crusade (high duel) opponent's record: the standing of each of its avatars by id.
	/// </summary>
	public class st_crusader : IPacket
	{
		public class st_avatar_status : IPacket
		{
			public ulong _id;
			public int _hp;

			public void read(Dictionary<string, object> p_dic)
			{
				_id = (ulong)json_dic_parse.parse_int64("id", p_dic);
				_hp = json_dic_parse.parse_int("hp", p_dic);
			}
		}

		public Dictionary<ulong, st_avatar_status> _st_avatar_status_dic = new Dictionary<ulong, st_avatar_status>();

		public void read(Dictionary<string, object> p_dic)
		{
			_st_avatar_status_dic.Clear();
			foreach (st_avatar_status _status in json_dic_parse.parse_list<st_avatar_status>("avatar_status", p_dic))
			{
				_st_avatar_status_dic[_status._id] = _status;
			}
		}
	}
}
