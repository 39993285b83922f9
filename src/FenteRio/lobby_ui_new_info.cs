namespace FenteRio
{
	/// <summary>
	/// The lobby's "new" marks: unread mail.
	/// </summary>
	public class lobby_ui_new_info
	{
		public bool _b_Newmail;
	}
}
