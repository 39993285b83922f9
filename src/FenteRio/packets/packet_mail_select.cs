/*
 * Requests the player's mails with no request class and parses the reply's mails key into st_mail
 * entries.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_mail_select: The player's mails.
	/// </summary>
	public class packet_mail_select : packet
	{
		public class response : packet_response
		{
			public List<st_mail> _mail_list = new List<st_mail>();

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				// Assignment replaces the list each time read runs, so mails from an earlier read
				// are not kept.
				_mail_list = json_dic_parse.parse_list<st_mail>("mails", p_dic);
			}
		}

		public response _response = new response();

		public packet_mail_select() : base("/on_mail_select")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
