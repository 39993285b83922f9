using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// The error a reply carries instead of its data: a code name and the text to show.
	/// </summary>
	public class st_error
	{
		public string _code = string.Empty;
		public string _msg = string.Empty;

		public void read(Dictionary<string, object> p_dic)
		{
			_code = json_dic_parse.parse_str("code", p_dic);
			_msg = json_dic_parse.parse_str("msg", p_dic);
		}
	}
}
