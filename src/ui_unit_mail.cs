/*
 * Draws one row in the mail list and receives its attachment. The mail panel's row callback calls
 * InitUnit with a st_mail. InitUnit sets the sender name and avatar, builds the description from a
 * format string chosen by attachment type, sets the reward icon and shows the time left.
 * on_recieve checks inventory space for ITEM, AVATAR and GACHA attachments, then sends a receive
 * request for this mail's id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ui_unit_mail : MonoBehaviour
{
	public UILabel lbl_name;

	public UILabel lbl_desc;

	public UILabel lbl_lefttime;

	public UILabel lbl_recieve;

	public UILabel lbl_left;

	public UISprite spr_user;

	public UISprite spr_reward;

	public GameObject btnRecieve;

	/// <summary>
	/// Sprite names indexed by the integer value of e_mail_attach_type. They are used for
	/// attachment types whose icon does not come from a table.
	/// </summary>
	public List<string> _list_reward_str;

	/// <summary>
	/// Kept so on_recieve can send the request for this mail.
	/// </summary>
	private string mail_id = string.Empty;

	private string str_day = string.Empty;

	private string str_hour = string.Empty;

	private string str_minute = string.Empty;

	/// <summary>
	/// The mail bound by InitUnit. set_rewardtype_icn and on_recieve read it, so InitUnit must run
	/// first.
	/// </summary>
	private FenteRio.st_mail _mail;

	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// Loads the localized unit words and the fixed labels. InitUnit calls it first so the hour and
	/// minute words are ready for the time label.
	/// </summary>
	public void set_text()
	{
		this.str_day = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.DAY);
		this.str_hour = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.TIME);
		this.str_minute = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MINUTE);
		this.lbl_left.text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.RETENTION_PERIOD);
		this.lbl_recieve.text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.RECEIVE);
	}

	public void InitUnit(FenteRio.st_mail p_mail)
	{
		this.set_text();
		this._mail = p_mail;
		this.mail_id = this._mail._mail_id;
		int content_id = (int)this._mail._attach_code;
		// NGUI color markup shows the sender name in cyan, and "[-]" restores the earlier color.
		this.lbl_name.text = string.Format("[00ffff]{0}[-]", this._mail._sender_name);
		// If the delegate avatar is not found, spr_user is left as it was.
		info_avatar info_avatar = table_avatar.singleton.find_avatar((int)this._mail._delegate_avatar_index);
		if (info_avatar != null)
		{
			this.set_avatar__avatar(info_avatar);
		}
		string arg = string.Empty;
		// The mail type picks argument {0}. Types not listed use the same text as system gifts.
		if (this._mail._e_type == FenteRio.e_mail_type.e_user_gift)
		{
			arg = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.GIFT_FRIEND_MAIL);
		}
		else if (this._mail._e_type == FenteRio.e_mail_type.e_system_gift)
		{
			arg = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.GIFT_NPC_1);
		}
		else if (this._mail._e_type == FenteRio.e_mail_type.e_pvp_best_rank_reward)
		{
			arg = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.PVP_GIFT_HIGHSCORE_REWARD);
		}
		else if (this._mail._e_type == FenteRio.e_mail_type.e_event_gift)
		{
			arg = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.EVENT_GIFT_REWAD);
		}
		else if (this._mail._e_type == FenteRio.e_mail_type.e_server_maintainance_reward)
		{
			arg = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.INSPECT_GIFT_REWARD);
		}
		else if (this._mail._e_type == FenteRio.e_mail_type.e_hired_pay)
		{
			arg = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MERCENARY_HIRE_GIFT_REWAD);
		}
		else
		{
			arg = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.GIFT_NPC_1);
		}
		// The attachment type picks the format string: {0} is the source text, {1} the reward
		// name, and {2} the attach value, which is passed only when nonzero.
		string full_string_type = this.get_full_string_type(this._mail._e_mail_attach_type);
		if (this._mail._attach_value == 0u)
		{
			this.lbl_desc.text = string.Format(full_string_type, arg, this.get_reward_string_type(this._mail._e_mail_attach_type, content_id));
		}
		else
		{
			this.lbl_desc.text = string.Format(full_string_type, new object[]
			{
				arg,
				this.get_reward_string_type(this._mail._e_mail_attach_type, content_id),
				this._mail._attach_value
			});
		}
		this.set_rewardtype_icn();
		DateTime now = FenteRio.util.server_now();
		// Mail without an expire date shows " - " as its time left.
		if (!this._mail._expire_date.HasValue)
		{
			this.lbl_lefttime.text = " - ";
			return;
		}
		DateTime? _expire_date = this._mail._expire_date;
		if (!_expire_date.HasValue)
		{
			this.lbl_lefttime.text = string.Format("-", new object[0]);
			return;
		}
		DateTime? _expire_date2 = this._mail._expire_date;
		DateTime value = _expire_date2.Value;
		// Hours left are days times 24 plus leftover hours. For example, 2 days 5 hours shows 53
		// hours. Only when that total is not positive are minutes shown, for example " 40" plus
		// the minute word for 40 minutes left.
		TimeSpan left = value.Subtract(now);
		int num = 0;
		if (left.Days > 0)
		{
			num = 24 * left.Days;
		}
		if (left.Hours + num > 0)
		{
			this.lbl_lefttime.text = string.Format("{0} {1}", left.Hours + num, this.str_hour);
			return;
		}
		this.lbl_lefttime.text = string.Format(" {0} {1}", left.Minutes, this.str_minute);
	}

	private void set_avatar__avatar(info_avatar p_info_avatar)
	{
		UIAtlas ui_atlas = mgr_gui.singleton.get_ui_atlas(p_info_avatar.info_atlas);
		string info_icon = p_info_avatar.info_icon;
		this.spr_user.atlas = ui_atlas;
		this.spr_user.spriteName = info_icon;
		this.spr_user.gameObject.SetActive(true);
	}

	/// <summary>
	/// Types not listed return an empty string, and the description then formats to empty.
	/// </summary>
	private string get_full_string_type(FenteRio.e_mail_attach_type p_type)
	{
		string result = string.Empty;
		switch (p_type)
		{
		case FenteRio.e_mail_attach_type.ITEM:
			result = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MAIL_MESSAGE_2);
			break;
		case FenteRio.e_mail_attach_type.CASH:
		case FenteRio.e_mail_attach_type.COIN:
		case FenteRio.e_mail_attach_type.HONOR:
		case FenteRio.e_mail_attach_type.STAMINA:
		case FenteRio.e_mail_attach_type.ENERGY:
		case FenteRio.e_mail_attach_type.PP:
		case FenteRio.e_mail_attach_type.PT:
		case FenteRio.e_mail_attach_type.TP:
		case FenteRio.e_mail_attach_type.CP:
		case FenteRio.e_mail_attach_type.CONSUME:
			result = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MAIL_MESSAGE);
			break;
		case FenteRio.e_mail_attach_type.AVATAR:
			result = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MAIL_MESSAGE_1);
			break;
		case FenteRio.e_mail_attach_type.GACHA:
			result = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MAIL_MESSAGE_3);
			break;
		case FenteRio.e_mail_attach_type.BUFF:
			result = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MAIL_MESSAGE_4);
			break;
		}
		return result;
	}

	/// <summary>
	/// A code missing from its table gives a debug text with the id instead of a name. Types not
	/// listed return an empty string.
	/// </summary>
	private string get_reward_string_type(FenteRio.e_mail_attach_type p_type, int p_content_id)
	{
		string result = string.Empty;
		switch (p_type)
		{
		case FenteRio.e_mail_attach_type.ITEM:
		{
			info_item info_item = table_item.singleton.find_item(p_content_id);
			if (info_item != null)
			{
				result = string.Format("{0} {1} ", table_string.singleton.get_string_by_key(info_item.info_prefix_id), table_string.singleton.get_string_by_key(info_item.info_name_id));
			}
			else
			{
				result = string.Format("item is null : {0}", p_content_id);
			}
			break;
		}
		case FenteRio.e_mail_attach_type.GACHA:
		{
			info_gachapon info_gachapon = table_gachapon.singleton.find_info(p_content_id);
			if (info_gachapon != null)
			{
				result = string.Format("{0} ", table_string.singleton.get_string_by_key(info_gachapon.info_desc_id));
			}
			else
			{
				result = string.Format("gacha is null : {0}", p_content_id);
			}
			break;
		}
		case FenteRio.e_mail_attach_type.CASH:
			result = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.CASH);
			break;
		case FenteRio.e_mail_attach_type.COIN:
			result = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.COIN);
			break;
		case FenteRio.e_mail_attach_type.HONOR:
			result = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.HONOR);
			break;
		case FenteRio.e_mail_attach_type.STAMINA:
			result = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.STAMINA);
			break;
		case FenteRio.e_mail_attach_type.ENERGY:
			result = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ENERGY);
			break;
		case FenteRio.e_mail_attach_type.PT:
			result = string.Format("PASS TICKET", new object[0]);
			break;
		case FenteRio.e_mail_attach_type.TP:
			result = string.Format("TP", new object[0]);
			break;
		case FenteRio.e_mail_attach_type.CP:
			result = string.Format("CP", new object[0]);
			break;
		case FenteRio.e_mail_attach_type.PP:
			result = string.Format("PP", new object[0]);
			break;
		case FenteRio.e_mail_attach_type.AVATAR:
		{
			info_avatar info_avatar = table_avatar.singleton.find_avatar(p_content_id);
			if (info_avatar != null)
			{
				// Three prefixes, the name and the numeric grade, separated by spaces.
				result = string.Format("{0} {1} {2} {3} {4}", new object[]
				{
					table_string.singleton.get_string_by_key(info_avatar.info_prefix_01_id),
					table_string.singleton.get_string_by_key(info_avatar.info_prefix_02_id),
					table_string.singleton.get_string_by_key(info_avatar.info_prefix_03_id),
					table_string.singleton.get_string_by_key(info_avatar.info_name_id),
					info_avatar.info_grade
				});
			}
			else
			{
				result = string.Format("avatar is null : {0}", p_content_id);
			}
			break;
		}
		case FenteRio.e_mail_attach_type.CONSUME:
		{
			info_consume_item info_consume_item = table_consume_item.singleton.get_info_consume_item(p_content_id);
			if (info_consume_item != null)
			{
				result = string.Format("{0}", info_consume_item.get_name());
			}
			else
			{
				result = string.Format("item is null : {0}", p_content_id);
			}
			break;
		}
		}
		return result;
	}

	/// <summary>
	/// ITEM, AVATAR and CONSUME icons come from their tables, and a missing entry leaves spr_reward
	/// unchanged. Every other type indexes _list_reward_str by its enum value, so the list needs an
	/// element at each such value.
	/// </summary>
	private void set_rewardtype_icn()
	{
		switch (this._mail._e_mail_attach_type)
		{
		case FenteRio.e_mail_attach_type.ITEM:
		{
			info_item info_item = table_item.singleton.find_item((int)this._mail._attach_code);
			if (info_item == null)
			{
				break;
			}
			UIAtlas ui_atlas = mgr_gui.singleton.get_ui_atlas(info_item.info_atlas);
			string info_icon = info_item.info_icon;
			this.spr_reward.atlas = ui_atlas;
			this.spr_reward.spriteName = info_icon;
			break;
		}
		case FenteRio.e_mail_attach_type.AVATAR:
		{
			// This lookup calls get_avatar, while the other avatar lookups in this file call
			// find_avatar.
			info_avatar info_avatar = table_avatar.singleton.get_avatar((int)this._mail._attach_code);
			if (info_avatar == null)
			{
				break;
			}
			UIAtlas ui_atlas2 = mgr_gui.singleton.get_ui_atlas(info_avatar.info_atlas);
			string info_icon2 = info_avatar.info_icon;
			this.spr_reward.atlas = ui_atlas2;
			this.spr_reward.spriteName = info_icon2;
			break;
		}
		case FenteRio.e_mail_attach_type.CONSUME:
		{
			info_consume_item info_consume_item = table_consume_item.singleton.get_info_consume_item((int)this._mail._attach_code);
			if (info_consume_item == null)
			{
				break;
			}
			UIAtlas ui_atlas3 = mgr_gui.singleton.get_ui_atlas(info_consume_item.info_atlas);
			string info_icon3 = info_consume_item.info_icon;
			this.spr_reward.atlas = ui_atlas3;
			this.spr_reward.spriteName = info_icon3;
			break;
		}
		default:
			this.spr_reward.spriteName = this._list_reward_str[(int)this._mail._e_mail_attach_type];
			break;
		}
	}

	/// <summary>
	/// A full inventory shows a message and sends nothing. GACHA checks avatar space first, then
	/// item space, so only one message appears. Other attachment types are sent without a check.
	/// </summary>
	public void on_recieve()
	{
		bool flag = false;
		string str = string.Empty;
		FenteRio.e_mail_attach_type e_mail_attach_type = this._mail._e_mail_attach_type;
		switch (e_mail_attach_type)
		{
		case FenteRio.e_mail_attach_type.ITEM:
			if (FenteRio.web.singleton._user_info.is_not_enough_item_inven())
			{
				str = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_SHOP_FULL_INVENTORY_ITEM);
				flag = true;
			}
			break;
		case FenteRio.e_mail_attach_type.AVATAR:
			if (FenteRio.web.singleton._user_info.is_not_enough_avatar_inven())
			{
				str = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_SHOP_FULL_INVENTORY_AVATAR);
				flag = true;
			}
			break;
		case FenteRio.e_mail_attach_type.GACHA:
			if (FenteRio.web.singleton._user_info.is_not_enough_avatar_inven())
			{
				str = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_SHOP_FULL_INVENTORY_AVATAR);
				flag = true;
			}
			else if (FenteRio.web.singleton._user_info.is_not_enough_item_inven())
			{
				str = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_SHOP_FULL_INVENTORY_ITEM);
				flag = true;
			}
			break;
		}
		if (flag)
		{
			mgr_gui.singleton.show_msg(e_ui_msg_type._e_normal, str, e_ui_msg._e_ok, null, null, null);
			return;
		}
		// The request is keyed by the mail id saved in InitUnit.
		FenteRio.web.singleton.send_mail_recv_attached_req(this.mail_id);
	}
}
