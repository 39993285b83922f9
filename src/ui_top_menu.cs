using UnityEngine;
using FenteRio;

/// <summary>
/// The shop's top bar over its parent panel: the player's coin and cash, shown again on restart.
/// </summary>
public class ui_top_menu : MonoBehaviour
{
	public GameObject obj_parent;
	public UILabel _lbl_coin;
	public UILabel _lbl_cash;

	public void restart()
	{
		_lbl_coin.text = string.Format("{0:N0}", web.singleton._user_info._coin);
		_lbl_cash.text = string.Format("{0:N0}", web.singleton._user_info._cash);
	}
}
