using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// Mission progress riding on a reply: the missions this request completed.
	/// </summary>
	public class st_mission_prog_info
	{
		public List<uint> _complete_idx_list = new List<uint>();

		public void read(Dictionary<string, object> p_dic)
		{
			List<object> _list = json_dic_parse.parse_list("complete_idxs", p_dic);
			if (null != _list)
			{
				foreach (object _o in _list)
				{
					_complete_idx_list.Add(uint.Parse(_o.ToString()));
				}
			}
		}
	}
}
