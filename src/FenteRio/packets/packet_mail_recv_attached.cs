/*
 * Claims the attachment of the mail named in _mail_id; the reply echoes a mail id and lists the
 * contents created.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_mail_recv_attached: Claims a mail's attachment, which the reply's contents list; the mail is gone afterwards.
	/// </summary>
	public class packet_mail_recv_attached : packet
	{
		public class request
		{
			public string _mail_id = string.Empty;
		}

		public class response : packet_response
		{
			public string _mail_id = string.Empty;
			/// <summary>
			/// Replaced by a new list on each read rather than appended to.
			/// </summary>
			public List<st_content_create> _content_create_list = new List<st_content_create>();

			/// <summary>
			/// After base.read, takes the mail id from mail_id and parses the contents key into
			/// st_content_create entries.
			/// </summary>
			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				_mail_id = json_dic_parse.parse_str("mail_id", p_dic);
				_content_create_list = json_dic_parse.parse_list<st_content_create>("contents", p_dic);
			}
		}

		public request _request = new request();
		public response _response = new response();

		public packet_mail_recv_attached() : base("/on_mail_recv_attached")
		{
		}

		protected override object get_request()
		{
			return _request;
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
