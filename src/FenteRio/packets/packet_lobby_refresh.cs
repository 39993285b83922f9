/*
 * Requests the lobby's marks and reads back one flag, whether unread mail is waiting, from the
 * new_mail key.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_lobby_refresh: The lobby's marks: whether unread mail waits.
	/// </summary>
	public class packet_lobby_refresh : packet
	{
		public class response : packet_response
		{
			public bool _b_new_mail;

			/// <summary>
			/// Calls base.read first so packet_response's own fields are read before new_mail.
			/// </summary>
			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				_b_new_mail = json_dic_parse.parse_bool("new_mail", p_dic);
			}
		}

		public response _response = new response();

		public packet_lobby_refresh() : base("/on_lobby_refresh")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
