/*
 * Shows the mail box panel. start_panel raises the depth, hides the lobby main view and calls
 * InitMailScene, which builds the scroll view and makes the first drawUnit call. drawUnit does all
 * list rendering: it highlights one of three buttons, deletes and re-adds one row per unexpired
 * mail, drops expired mail from the list and collects the ids for receive-all. The sort handlers
 * and RedrawList only call drawUnit. Rows appear in the order get_mail_list returns them. Input is
 * locked in Start and unlocked in request_finish.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ui_panel_mail : ui_panel_base
{
	/// <summary>
	/// mst_none is the starting value of _mst_curScene, so the first drawUnit call with mst_recieve
	/// is not skipped as a repeat.
	/// </summary>
	private enum mailsorttype
	{
		mst_none,
		mst_recieve,
		mst_lefttime,
		mst_reward
	}

	public GameObject pf_topmenu;

	public GameObject pf_scrollview;

	public GameObject obj_scroll;

	public UIButton _btn_sort_1;

	public UIButton _btn_sort_2;

	public UIButton _btn_sort_3;

	public UILabel lbl_tile;

	public UILabel LabelCount;

	public UILabel lbl_recieveall;

	public UILabel lbl_mailcount;

	/// <summary>
	/// Ids of the drawn mails whose attachment is not AVATAR, GACHA or ITEM. Each drawUnit rebuilds
	/// it, and RecieveAllMail reads only index 0.
	/// </summary>
	public List<string> _lst_rcvallmail;

	/// <summary>
	/// Scroll position saved by RedrawList and put back by the forced drawUnit it triggers.
	/// </summary>
	private float scroll_value;

	/// <summary>
	/// Set by OnRecieveAllMail and cleared by RecieveAllMail once _lst_rcvallmail is empty.
	/// </summary>
	public bool _b_rcvAll;

	/// <summary>
	/// Sort type last passed to drawUnit. A non-forced call with the same type returns without
	/// redrawing.
	/// </summary>
	private ui_panel_mail.mailsorttype _mst_curScene;

	private void Awake()
	{
		// Allocated here so drawUnit can Clear it during start_panel.
		this._lst_rcvallmail = new List<string>();
	}

	private void Start()
	{
		// Input stays locked while the panel is open. request_finish releases it.
		mgr_input.singleton.set_lock_control(true);
	}

	private void Update()
	{
	}

	public void set_text()
	{
		this.lbl_tile.text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.POST_BOX);
		this.lbl_recieveall.text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.RECEIVE_ALL);
		this.lbl_mailcount.text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.POST_NUMBER);
	}

	private void InitMailScene()
	{
		this.set_text();
		// In single mode the labels are set, but no scroll view is built and no mail is read.
		if (mgr_network.singleton._b_single)
		{
			return;
		}
		List<FenteRio.st_mail> list_mail = FenteRio.web.singleton._user_info._mail_info.get_mail_list();
		if (list_mail == null)
		{
			Debug.Log("null list_mail");
			return;
		}
		Debug.Log("list_mail : " + list_mail.Count);
		// The scroll view has to exist first, because drawUnit reads components from obj_scroll.
		this.createScrollView(this.pf_scrollview);
		this.drawUnit(ui_panel_mail.mailsorttype.mst_recieve, false);
		// Shows the mail count over a fixed 999. For example, 12 mails show "12/999".
		this.LabelCount.text = string.Format("{0}/999", list_mail.Count);
	}

	/// <summary>
	/// Installed as func_unit_init in drawUnit. It initializes cell obj with entry idx of the
	/// _lst_mail held by the row container on root.
	/// </summary>
	private void mail_init(GameObject root, GameObject obj, int idx, int p_code)
	{
		if (obj != null)
		{
			ui_mail_row_container component = root.GetComponent<ui_mail_row_container>();
			ui_unit_mail component2 = obj.GetComponent<ui_unit_mail>();
			component2.InitUnit(component._lst_mail[idx]);
		}
	}

	/// <summary>
	/// Destroys any earlier instance so a rebuild does not stack scroll views. The outer object
	/// gets depth 16 and the inner "ScrollView" gets 17, both above the panel's 15 set in
	/// start_panel.
	/// </summary>
	private void createScrollView(GameObject p_scrollview)
	{
		if (this.obj_scroll != null)
		{
			UnityEngine.Object.Destroy(this.obj_scroll);
		}
		this.obj_scroll = NGUITools.AddChild(base.gameObject, p_scrollview);
		int depth = 16;
		mgr_gui.adjust_depth(this.obj_scroll, depth);
		UIScrollViewExtension component = this.obj_scroll.GetComponent<UIScrollViewExtension>();
		Transform transform = this.obj_scroll.transform.FindChild("ScrollView");
		// If the child is missing, objScrollView stays unassigned and the inner depth is not
		// adjusted.
		if (null == transform)
		{
			Debug.Log("null scrollview");
			return;
		}
		component.objScrollView = transform.gameObject;
		depth = 17;
		mgr_gui.adjust_depth(transform.gameObject, depth);
	}

	/// <summary>
	/// Adds a row at p_index, binds the mail to its row container, then resets the scroll position.
	/// This runs once per drawn mail.
	/// </summary>
	private void CreateUnitMail(int p_index, FenteRio.st_mail p_avt, UIScrollViewExtension sve, UIScrollView scr)
	{
		GameObject gameObject = sve.addRowUnit(p_index, 0, false);
		if (gameObject != null)
		{
			ui_mail_row_container component = gameObject.GetComponent<ui_mail_row_container>();
			component.InitUnit(p_avt, p_index);
		}
		scr.ResetPosition();
	}

	/// <summary>
	/// Returns false when the call is a repeat of the current sort type, in single mode, or when
	/// mail data is missing. Returns true after a full rebuild.
	/// </summary>
	private bool drawUnit(ui_panel_mail.mailsorttype p_sorttype, bool bForce = false)
	{
		// In single mode there is no scroll view to draw into.
		if ((this._mst_curScene == p_sorttype && !bForce) || mgr_network.singleton._b_single)
		{
			return false;
		}
		// The type is recorded before the data checks, so a later non-forced call with this type
		// is skipped even if this call returns early below.
		this._mst_curScene = p_sorttype;
		UIScrollViewExtension component = this.obj_scroll.GetComponent<UIScrollViewExtension>();
		// mLoadFinish stays false while rows are rebuilt and is set back to true at the end.
		// mpreScrollValue is reset to -1.
		component.mLoadFinish = false;
		component.mpreScrollValue = -1f;
		// Old rows are removed and the row callback is set before any row is added.
		component.DeleteItemAll();
		component.func_unit_init = new query_unit_init(this.mail_init);
		component.SetUnitInfo();
		int num = 0;
		if (FenteRio.web.singleton._user_info._mail_info == null)
		{
			return false;
		}
		// The sort type only decides which button shows the hover sprite. mst_none leaves all
		// three idle.
		switch (this._mst_curScene)
		{
		case ui_panel_mail.mailsorttype.mst_recieve:
			this._btn_sort_1.normalSprite = "ibtn_f3_hover";
			this._btn_sort_2.normalSprite = "ibtn_f3_idle";
			this._btn_sort_3.normalSprite = "ibtn_f3_idle";
			break;
		case ui_panel_mail.mailsorttype.mst_lefttime:
			this._btn_sort_1.normalSprite = "ibtn_f3_idle";
			this._btn_sort_2.normalSprite = "ibtn_f3_hover";
			this._btn_sort_3.normalSprite = "ibtn_f3_idle";
			break;
		case ui_panel_mail.mailsorttype.mst_reward:
			this._btn_sort_1.normalSprite = "ibtn_f3_idle";
			this._btn_sort_2.normalSprite = "ibtn_f3_idle";
			this._btn_sort_3.normalSprite = "ibtn_f3_hover";
			break;
		case ui_panel_mail.mailsorttype.mst_none:
			this._btn_sort_1.normalSprite = "ibtn_f3_idle";
			this._btn_sort_2.normalSprite = "ibtn_f3_idle";
			this._btn_sort_3.normalSprite = "ibtn_f3_idle";
			break;
		}
		List<FenteRio.st_mail> list_mail = FenteRio.web.singleton._user_info._mail_info.get_mail_list();
		if (list_mail == null)
		{
			UnityEngine.Debug.Log("null list_mail");
			return false;
		}
		Transform transform = this.obj_scroll.transform.FindChild("ScrollView");
		this._lst_rcvallmail.Clear();
		List<FenteRio.st_mail> list2 = new List<FenteRio.st_mail>();
		// A mail whose expire date is before server time goes to list2 and gets no row. A mail
		// with no expire date is always drawn. num counts only drawn rows, so indices stay
		// contiguous: with mails A (expired), B and C, B gets 0 and C gets 1.
		using (List<FenteRio.st_mail>.Enumerator enumerator = list_mail.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				FenteRio.st_mail current = enumerator.Current;
				DateTime now = FenteRio.util.server_now();
				if (current._expire_date.HasValue)
				{
					DateTime? _expire_date = current._expire_date;
					DateTime value = _expire_date.Value;
					if (DateTime.Compare(now, value) > 0)
					{
						list2.Add(current);
						continue;
					}
				}
				this.CreateUnitMail(num, current, component, transform.GetComponent<UIScrollView>());
				// The three excluded types are the ones ui_unit_mail.on_recieve checks inventory
				// space for before receiving.
				if (current._e_mail_attach_type != FenteRio.e_mail_attach_type.AVATAR && current._e_mail_attach_type != FenteRio.e_mail_attach_type.GACHA && current._e_mail_attach_type != FenteRio.e_mail_attach_type.ITEM)
				{
					this._lst_rcvallmail.Add(current._mail_id);
				}
				num++;
			}
		}
		// Expired mails are removed after the loop, because changing a List while enumerating it
		// throws InvalidOperationException.
		using (List<FenteRio.st_mail>.Enumerator enumerator2 = list2.GetEnumerator())
		{
			while (enumerator2.MoveNext())
			{
				FenteRio.st_mail current2 = enumerator2.Current;
				list_mail.Remove(current2);
			}
		}
		this.LabelCount.text = string.Format("{0}/999", list_mail.Count);
		// A sort change starts at the top. A forced redraw restores the position saved by
		// RedrawList.
		if (!bForce)
		{
			transform.GetComponent<UIScrollView>().ResetPosition();
		}
		else
		{
			this.obj_scroll.GetComponent<UIScrollViewExtension>()._obj_scroll.value = this.scroll_value;
		}
		component.mLoadFinish = true;
		return true;
	}

	/// <summary>
	/// Saves the scroll position first, then forces drawUnit so the same-type check does not skip
	/// the redraw.
	/// </summary>
	public void RedrawList()
	{
		this.scroll_value = this.obj_scroll.GetComponent<UIScrollViewExtension>()._obj_scroll.value;
		if (!this.drawUnit(this._mst_curScene, true))
		{
			return;
		}
	}

	/// <summary>
	/// Clicking the button for the sort that is already shown does nothing.
	/// </summary>
	public void on_sort1()
	{
		if (!this.drawUnit(ui_panel_mail.mailsorttype.mst_recieve, false))
		{
			return;
		}
	}

	public void on_sort2()
	{
		if (!this.drawUnit(ui_panel_mail.mailsorttype.mst_lefttime, false))
		{
			return;
		}
	}

	public void on_sort3()
	{
		if (!this.drawUnit(ui_panel_mail.mailsorttype.mst_reward, false))
		{
			return;
		}
	}

	/// <summary>
	/// Each of these three handlers opens a lobby shop page through mgr_gui.
	/// </summary>
	public void on_coin()
	{
		mgr_gui.singleton.request_lobby_shop_cash();
	}

	public void on_goid()
	{
		mgr_gui.singleton.request_lobby_shop_coin();
	}

	public void on_key()
	{
		mgr_gui.singleton.request_lobby_shop_ticket();
	}

	/// <summary>
	/// Starts receive-all and sends the first request at once.
	/// </summary>
	public void OnRecieveAllMail()
	{
		Debug.Log(string.Format("OnRecieveAllMail", new object[0]));
		this._b_rcvAll = true;
		this.RecieveAllMail();
	}

	/// <summary>
	/// Each call sends a request only for the id at index 0 and does not remove it here. With 3
	/// pending ids, one request goes out for the first. The flag is cleared only when the list is
	/// empty.
	/// </summary>
	public void RecieveAllMail()
	{
		Debug.Log(string.Format("RecieveAllMail : left {0}", this._lst_rcvallmail.Count));
		if (this._b_rcvAll && this._lst_rcvallmail.Count > 0)
		{
			FenteRio.web.singleton.send_mail_recv_attached_req(this._lst_rcvallmail[0]);
		}
		if (this._b_rcvAll && this._lst_rcvallmail.Count == 0)
		{
			this._b_rcvAll = false;
		}
	}

	/// <summary>
	/// With no dungeon_ready panel on the stack and no lobby square, the lobby main view comes
	/// back. The new-mail flag is cleared when the list is null or empty, and the lobby is
	/// refreshed. When a lobby square exists, its object is reactivated instead. request_finish
	/// always runs last.
	/// </summary>
	public void on_exit()
	{
		bool flag = null != mgr_gui.singleton.get_panel_stack_data_with_panel_type(mgr_gui.e_ui_panel_type.dungeon_ready);
		if (!flag && mgr_gui.singleton._pl_lobby_square == null)
		{
			mgr_gui.singleton.set_active_lobby_main(true);
			List<FenteRio.st_mail> mail_list = FenteRio.web.singleton._user_info._mail_info.get_mail_list();
			if (mail_list == null)
			{
				FenteRio.web.singleton._user_info._lobby_ui_new_info._b_Newmail = false;
			}
			else if (mail_list.Count <= 0)
			{
				FenteRio.web.singleton._user_info._lobby_ui_new_info._b_Newmail = false;
			}
			if (mgr_gui.singleton._pl_lobby_br != null)
			{
				mgr_gui.singleton._pl_lobby_br.lobby_ui_refresh(null);
			}
		}
		if (mgr_gui.singleton._pl_lobby_square != null)
		{
			mgr_gui.singleton.set_active_lobby_main_obj(true);
		}
		this.request_finish();
	}

	public void on_finish_scale()
	{
	}

	/// <summary>
	/// Depth 15 keeps the panel below its scroll view (16 and 17). If either tween is missing, the
	/// panel finishes at once instead of calling start.
	/// </summary>
	public override void start_panel()
	{
		int depth = 15;
		mgr_gui.adjust_depth(base.gameObject, depth);
		mgr_gui.singleton.set_active_lobby_main(false);
		this.InitMailScene();
		if (null == this.m_tw_end_alpha)
		{
			this.finish();
			return;
		}
		if (null == this.m_tw_start_scale)
		{
			this.finish();
			return;
		}
		this.start();
	}

	/// <summary>
	/// Unlocks input before the base close, matching the lock taken in Start.
	/// </summary>
	public override void request_finish()
	{
		mgr_input.singleton.set_lock_control(false);
		base.request_finish();
	}

	/// <summary>
	/// Every path ends in finish.
	/// </summary>
	public override void end_panel()
	{
		if (null == this.m_tw_end_alpha)
		{
			this.finish();
			return;
		}
		if (null == this.m_tw_start_scale)
		{
			this.finish();
			return;
		}
		this.finish();
	}

	/// <summary>
	/// Registers this panel as mgr_gui._pl_mail and clears the loading panel's bGo before the base
	/// start.
	/// </summary>
	public override void start()
	{
		mgr_gui.singleton._pl_mail = this;
		if (mgr_gui.singleton._pl_request_loding != null)
		{
			mgr_gui.singleton._pl_request_loding.bGo = false;
		}
		base.start();
	}

	/// <summary>
	/// Calls set_active_rtt(false) on the loader's camera, if one exists, before the base finish.
	/// </summary>
	public override void finish()
	{
		dh_camera dh_cam = mgr_loader.singleton._dh_cam;
		if (null != dh_cam)
		{
			dh_cam.set_active_rtt(false);
		}
		base.finish();
	}

	/// <summary>
	/// Back acts like the exit button and reports the event as handled.
	/// </summary>
	public override bool on_back()
	{
		this.on_exit();
		return true;
	}

	public override string type()
	{
		return ui_panel_mail.type_name();
	}

	/// <summary>
	/// Key string that type() returns for this panel.
	/// </summary>
	public static string type_name()
	{
		return "pl_mail";
	}
}
