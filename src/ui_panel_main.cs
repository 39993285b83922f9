using FenteRio;

/// <summary>
/// The lobby's main panel: the player's nickname and level, coin and cash, and stamina out of
/// its cap, kept up to date each frame.
/// </summary>
public class ui_panel_main : ui_panel_base
{
	public UILabel m_lbl_nick;
	public UILabel m_lbl_lv;
	public UILabel m_lbl_coin;
	public UILabel m_lbl_cash;
	public UILabel m_lbl_stamina;

	public override void start()
	{
		mgr_gui.singleton._pl_main = this;
		mgr_gui.singleton._lst_lobby_main.Add(this);
		base.start();
	}

	void Update()
	{
		user_info _user_info = web.singleton._user_info;
		m_lbl_nick.text = _user_info._name;
		m_lbl_lv.text = null == _user_info._st_player ? string.Empty : "Lv " + _user_info._st_player._lv;
		m_lbl_coin.text = _user_info._coin.ToString();
		m_lbl_cash.text = _user_info._cash.ToString();
		game_coin _stamina = _user_info._game_coin_mng.get_game_coin("STAMINA");
		m_lbl_stamina.text = null == _stamina ? string.Empty : _stamina._count + "/" + _stamina._max;
	}

	public override void finish()
	{
		if (mgr_gui.singleton._pl_main == this)
		{
			mgr_gui.singleton._pl_main = null;
		}
		mgr_gui.singleton._lst_lobby_main.Remove(this);
		base.finish();
	}
}
