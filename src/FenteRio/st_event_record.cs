using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// A purchase event the player took part in.
	/// </summary>
	public class st_event_record : IPacket
	{
		public uint _info_id;
		public uint _cnt;
		public uint _latest_unxs;

		public void read(Dictionary<string, object> p_dic)
		{
			_info_id = json_dic_parse.parse_uint("info_id", p_dic);
			_cnt = json_dic_parse.parse_uint("cnt", p_dic);
			_latest_unxs = json_dic_parse.parse_uint("latest", p_dic);
		}
	}
}
