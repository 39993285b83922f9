using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The mailbox (the mails are asked for first), what a claim gives in the received-items popup,
/// the level-up popup on the panel stack, the lobby's shop popups the mailbox leads to, and the
/// sprites and colours these show.
/// </summary>
public partial class mgr_gui : MonoBehaviour
{
	List<FenteRio.st_content_create> _lst_mail_reward = new List<FenteRio.st_content_create>();

	public void request_mail()
	{
		if (null != _pl_mail)
		{
			return;
		}
		FenteRio.web.singleton.send_mail_select_req(delegate (object[] p_parameters) {
			if (!(bool)p_parameters[0])
			{
				return;
			}
			GameObject any = create_ui_by_path("res_ui_base/panel/panel_mail", e_ui_anchor._e_center);
			ui_panel_mail _panel = any.GetComponent<ui_panel_mail>();
			_panel.start_panel();
		});
	}

	/// <summary>
	/// A claim's reply: the open mailbox is drawn again and, while it receives all, claims the
	/// next; then the received-items popup shows what the claims gave.
	/// </summary>
	public void on_mail_recv_attached(List<FenteRio.st_content_create> p_list)
	{
		_lst_mail_reward.AddRange(p_list);
		if (null != _pl_mail)
		{
			_pl_mail.RedrawList();
			_pl_mail.RecieveAllMail();
			if (_pl_mail._b_rcvAll)
			{
				return;
			}
		}
		request_mail_reward(_lst_mail_reward);
		_lst_mail_reward = new List<FenteRio.st_content_create>();
	}

	public void request_mail_reward(List<FenteRio.st_content_create> p_list)
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_mail_reward", e_ui_anchor._e_center);
		ui_panel_mail_reward _panel = any.GetComponent<ui_panel_mail_reward>();
		_panel.set_depth(get_popup_depth());
		_panel.InitGetItem(p_list);
		_panel.start_panel();
	}

	public void request_user_levelup(util_user_data.user_data p_before, util_user_data.user_data p_after)
	{
		request_panel_stack(e_ui_panel_type.user_levelup, request_user_levelup_inner, p_before, p_after, get_popup_depth_front());
	}

	void request_user_levelup_inner(panel_stack_data p_panel_stack_data, bool p_back_to_current)
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_user_levelup", e_ui_anchor._e_center);
		ui_panel_user_levelup _panel = any.GetComponent<ui_panel_user_levelup>();
		_panel.initialize__before_first_update(p_panel_stack_data);
		p_panel_stack_data._panel = _panel;
		_panel.start_panel();
	}

	public void request_lobby_shop_cash()
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_shop_cash", e_ui_anchor._e_center);
		_pl_shop_cash = any.GetComponent<ui_panel_shop_cash>();
		_pl_shop_cash.start_panel();
	}

	public void request_lobby_shop_coin()
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_shop_coin_popup", e_ui_anchor._e_center);
		_pl_shop_coin = any.GetComponent<ui_panel_shop_coin_popup>();
		_pl_shop_coin.start_panel();
	}

	public void request_lobby_shop_ticket()
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_shop_ticket_popup", e_ui_anchor._e_center);
		_pl_shop_ticket = any.GetComponent<ui_panel_shop_ticket_popup>();
		_pl_shop_ticket.start_panel();
	}

	/// <summary>
	/// The lobby's own UI objects around the screen.
	/// </summary>
	public void set_active_lobby_main_obj(bool p_active)
	{
		foreach (GameObject _go in new GameObject[] { _obj_ui_top_left, _obj_ui_top_right, _obj_ui_right, _obj_ui_bottom_right, _obj_ui_bottom_left, _obj_ui_left })
		{
			if (null != _go)
			{
				_go.SetActive(p_active);
			}
		}
	}

	/// <summary>
	/// A reward type's sprite (CASH, COIN, EXP, ...): the icons bear the types' names.
	/// </summary>
	public string getRewardImage(string p_type)
	{
		return "icon_" + p_type.ToLowerInvariant();
	}
}
