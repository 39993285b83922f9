using UnityEngine;

/// <summary>
/// The shop: its panel (the catalogue is asked for first), the point shop's buy popup, the gacha's
/// result, the overlay while a request is out, the lobby's main panels hidden under the shop, and
/// the sprite of each cost type.
/// </summary>
public partial class mgr_gui : MonoBehaviour
{
	public void request_shop_etc()
	{
		if (null != _pl_shop_etc)
		{
			return;
		}
		if (!FenteRio.web.singleton._db_basis_info._shop_basis_info._b_load_succeed)
		{
			FenteRio.web.singleton.send_shop_info_select_req(delegate (object[] p_parameters) {
				if ((bool)p_parameters[0]) { request_shop_etc(); }
			});
			return;
		}
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_shop_etc", e_ui_anchor._e_center);
		ui_panel_shop_etc _panel = any.GetComponent<ui_panel_shop_etc>();
		_panel.set_depth(get_popup_depth_normal(0));
		_panel.start_panel();
		_panel.restart();
	}

	public void request_equip_buy_popup(FenteRio.info_point_shop p_info)
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_equip_buy_popup", e_ui_anchor._e_center);
		ui_panel_equip_buy_popup _popup = any.GetComponent<ui_panel_equip_buy_popup>();
		_popup.set_depth(get_popup_depth());
		_popup.InitScene(p_info);
		_popup.start_panel();
	}

	/// <summary>
	/// A draw's result replaces the overlay that waited for it.
	/// </summary>
	public void request_gacha_result(FenteRio.packet_gacha_play.response p_resp)
	{
		if (null != _pl_request_loding)
		{
			_pl_request_loding.request_finish();
		}
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_gacha_result", e_ui_anchor._e_center);
		_pl_gacha_result = any.GetComponent<ui_panel_gacha_result>();
		_pl_gacha_result.set_result(p_resp._drop_type, p_resp._drop_index);
		_pl_gacha_result.start_panel();
	}

	/// <summary>
	/// An overlay over the screen until the reply or p_time seconds; one at a time.
	/// </summary>
	public void request_req_loading(float p_time)
	{
		if (null != _pl_request_loding)
		{
			return;
		}
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_req_loading", e_ui_anchor._e_center);
		_pl_request_loding = any.GetComponent<ui_panel_req_loading>();
		_pl_request_loding.set_time(p_time);
		_pl_request_loding.start_panel();
	}

	public void set_active_lobby_main(bool p_active)
	{
		foreach (ui_panel_base _panel in _lst_lobby_main)
		{
			if (null != _panel)
			{
				_panel.gameObject.SetActive(p_active);
			}
		}
	}

	public void disappear_lobby_eco_bar()
	{
		if (null != _pl_eco_bar)
		{
			_pl_eco_bar.request_finish();
		}
	}

	public string getCostImage(string p_cost_type)
	{
		switch (p_cost_type)
		{
			case "COIN":
				return "icon_coin";
			case "CASH":
				return "icon_cash";
			case "HONOR":
				return "icon_honor";
			default:
				return string.Empty;
		}
	}
}
