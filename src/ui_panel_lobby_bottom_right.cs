public class ui_panel_lobby_bottom_right : ui_panel_base
{
	public override string type() { return type_name(); }

	public static string type_name() { return "pl_lobby_bottom_right"; }

	public UnityEngine.GameObject _obj_new_mail;

	/// <summary>
	/// The "new" marks from p_info, or from the player's state when it is null.
	/// </summary>
	public void lobby_ui_refresh(FenteRio.lobby_ui_new_info p_info)
	{
		FenteRio.lobby_ui_new_info _info = null != p_info ? p_info : FenteRio.web.singleton._user_info._lobby_ui_new_info;
		_obj_new_mail.SetActive(_info._b_Newmail);
	}

	/// <summary>
	/// The lobby side panel hides after its idle time.
	/// </summary>
	public void on_disappear()
	{
		gameObject.SetActive(false);
	}
}
