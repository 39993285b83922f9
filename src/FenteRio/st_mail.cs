/*
 * Reads one mailbox mail: its id, type, sender, optional expire date and a single attachment given
 * by attach type, code and value. It also reads the delegate avatar index.
 */
using System;
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// A mail in the player's mailbox with its attachment; no expire time means it does not expire.
	/// </summary>
	public class st_mail : IPacket
	{
		public string _mail_id = string.Empty;
		public e_mail_type _e_type;
		public string _sender_name = string.Empty;
		/// <summary>
		/// Null marks a mail that never expires.
		/// </summary>
		public DateTime? _expire_date;
		public e_mail_attach_type _e_mail_attach_type;
		public uint _attach_code;
		public uint _attach_value;
		public uint _delegate_avatar_index;

		public void read(Dictionary<string, object> p_dic)
		{
			_mail_id = json_dic_parse.parse_str("mail_id", p_dic);
			_e_type = json_dic_parse.parse_enum("type", p_dic, default(e_mail_type));
			_sender_name = json_dic_parse.parse_str("sender", p_dic);
			// The expire field is first read as a number, and 0 means no expiry. For example,
			// expire 0 leaves _expire_date null, while any other value makes the same field read
			// again as a date.
			_expire_date = 0 == json_dic_parse.parse_int64("expire", p_dic) ? (DateTime?)null : json_dic_parse.parse_date("expire", p_dic);
			_e_mail_attach_type = json_dic_parse.parse_enum("attach_type", p_dic, default(e_mail_attach_type));
			_attach_code = json_dic_parse.parse_uint("attach_code", p_dic);
			_attach_value = json_dic_parse.parse_uint("attach_value", p_dic);
			_delegate_avatar_index = json_dic_parse.parse_uint("delegate_avatar", p_dic);
		}
	}
}
