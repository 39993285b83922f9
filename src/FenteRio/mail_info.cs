using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// The player's mailbox as the last mail list gave it.
	/// </summary>
	public class mail_info
	{
		List<st_mail> _mail_list = new List<st_mail>();

		public List<st_mail> get_mail_list()
		{
			return _mail_list;
		}

		public void set_mail_list(List<st_mail> p_mail_list)
		{
			_mail_list = p_mail_list;
		}

		public void remove_mail(string p_mail_id)
		{
			_mail_list.RemoveAll(delegate (st_mail _mail) { return _mail._mail_id == p_mail_id; });
		}
	}
}
