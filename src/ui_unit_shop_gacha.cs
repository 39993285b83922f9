using UnityEngine;
using FenteRio;

/// <summary>
/// One gacha of the shop panel: its name and price; a press draws it through the panel.
/// </summary>
public class ui_unit_shop_gacha : MonoBehaviour
{
	public ui_panel_shop_etc parent_panel;
	public UILabel _lbl_name;
	public UILabel _lbl_cost;
	public UISprite _sp_cost;

	info_shop _info;

	public void InitUnit(info_shop p_info)
	{
		_info = p_info;
		restart();
	}

	public void restart()
	{
		_lbl_name.text = table_string.singleton.get_string_by_key(_info.info_name_id);
		_lbl_cost.text = string.Format("{0:N0}", _info.info_cost);
		_sp_cost.spriteName = mgr_gui.singleton.getCostImage(_info.info_cost_type);
	}

	public void on_click()
	{
		parent_panel.on_gacha(_info);
	}

	/// <summary>
	/// The tutorial draws the gacha its step names.
	/// </summary>
	public void on_tutorial_shop_act(uint p_gacha_id)
	{
		info_shop _gacha = web.singleton._db_basis_info._shop_basis_info.get_shop_info(p_gacha_id);
		if (null == _gacha)
		{
			Debug.Log("no gacha : " + p_gacha_id);
			return;
		}
		parent_panel.gacha_id = p_gacha_id;
		parent_panel.on_gacha(_gacha);
	}
}
