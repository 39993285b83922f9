using System.Collections.Generic;
using UnityEngine;
using FenteRio;

/// <summary>
/// One product of the shop panel. A normal good is a point-shop product: its item and price, sold
/// out once bought; a press opens the buy popup. An etc good is an item product of the catalogue:
/// at its special price while that offer stands (with the purchases left today), else at its
/// price; a press buys it.
/// </summary>
public class ui_unit_shop_etc : MonoBehaviour
{
	public ui_panel_shop_etc parent_panel;
	public UILabel _lbl_name;
	public UILabel _lbl_cost;
	public UISprite _sp_cost;
	public UILabel _lbl_state;

	st_product _st_product;
	info_point_shop _if_pt_shop;
	info_shop _info_shop;
	bool _b_special;

	public void InitUnit(st_product p_st_product)
	{
		_st_product = p_st_product;
		_if_pt_shop = web.singleton._db_basis_info._shop_basis_info.get_point_shop_info((long)p_st_product._pointshop_id);
		if (null == _if_pt_shop)
		{
			Debug.Log("no point shop product : " + (long)p_st_product._pointshop_id);
			return;
		}
		info_item _item = table_item.singleton.find_item((int)_if_pt_shop.info_product_id);
		_lbl_name.text = null == _item ? string.Empty : _item.get_full_name();
		set_cost(_if_pt_shop.info_cost_type, (ulong)_if_pt_shop.info_cost);
		_lbl_state.text = is_sold_out() ? table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.SHOP_SOLD_OUT) : string.Empty;
	}

	public void InitUnit(info_shop p_info)
	{
		_info_shop = p_info;
		shop_info _shop_info = web.singleton._user_info._shop_info;
		List<info_shop> _offers = _shop_info.get_special_purchase_info_shop_list();
		_b_special = null != _offers && _offers.Contains(p_info);
		_lbl_name.text = table_string.singleton.get_string_by_key(p_info.info_name_id);
		if (_b_special)
		{
			st_special_purchase_ui_info _ui_info = _shop_info.get_special_purchase_ui_info(p_info.info_id);
			set_cost(p_info.info_special_cost_type, p_info.info_special_cost);
			_lbl_state.text = string.Format(table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.INFO_SPECIAL_COUNT_STRING), _ui_info._purchasable_left_count, _ui_info._purchase_limit_count);
		}
		else
		{
			set_cost(p_info.info_cost_type, p_info.info_cost);
			_lbl_state.text = string.Empty;
		}
	}

	void set_cost(string p_cost_type, ulong p_cost)
	{
		_lbl_cost.text = string.Format("{0:N0}", p_cost);
		_sp_cost.spriteName = mgr_gui.singleton.getCostImage(p_cost_type);
	}

	bool is_sold_out()
	{
		return 0 < (long)_st_product._purchase_count;
	}

	public void on_click()
	{
		if (null != _st_product)
		{
			if (null != _if_pt_shop && !is_sold_out())
			{
				mgr_gui.singleton.request_equip_buy_popup(_if_pt_shop);
			}
			return;
		}
		web.singleton.request_shop_act(_b_special, (int)_info_shop.info_id, new web.on_req__callback(on_shop_act));
	}

	/// <summary>
	/// Bought: the balances and the etc goods are shown again.
	/// </summary>
	public void on_shop_act(object[] p_parameters)
	{
		if (!(bool)p_parameters[0])
		{
			return;
		}
		parent_panel._top_menu.restart();
		parent_panel.DrawFuncShop();
	}
}
