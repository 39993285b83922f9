/*
 * Shows a popup for received content. InitGetItem sets the title, then walks the entries and fills
 * either the plain profile sprite with an amount or the slot with an avatar, item or consumable
 * icon. Every entry writes into the same sprites and labels, so with several entries the last one
 * handled is what shows. An unknown table code stops processing of the rest. start_panel applies
 * the depth from set_depth, or 1025 when none was given.
 */
using System.Collections.Generic;
using UnityEngine;

public class ui_panel_mail_reward : ui_panel_base
{
	public UISprite spr_profile;

	public GameObject _obj_slot;

	public UISprite spr_avatar;

	public UISprite spr_avt_frame;

	public UISprite spr_item_frame;

	public UISprite spr_class;

	public Transform _trf_grade;

	public UILabel lbl_title;

	public UILabel lbl_desc;

	public List<GameObject> _list_grade = new List<GameObject>();

	/// <summary>
	/// Code of the entry last handled. For currency-like types it is the amount shown.
	/// </summary>
	public uint _code;

	public string _type;

	/// <summary>
	/// -1 means no depth was given, and start_panel then uses 1025.
	/// </summary>
	private int _panel_depth = -1;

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
	/// Negative depths are ignored, so the earlier value is kept.
	/// </summary>
	public void set_depth(int p_depth)
	{
		if (p_depth < 0)
		{
			return;
		}
		this._panel_depth = p_depth;
	}

	public void InitGetItem(List<FenteRio.st_content_create> p_st_content_create_list)
	{
		this.lbl_title.text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.RECEIVED);
		using (List<FenteRio.st_content_create>.Enumerator enumerator = p_st_content_create_list.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				FenteRio.st_content_create current = enumerator.Current;
				this._code = current._code;
				this._type = current._type;
				// Entries with code 0 are skipped and show nothing.
				if (this._code != 0u)
				{
					string _type = this._type;
					switch (_type)
					{
					// These types show a reward image and the code as a count, for example "x
					// 500".
					case "CASH":
					case "COIN":
					case "STAMINA":
					case "EXP":
					case "PP":
					case "PASS_TICKET":
						this._obj_slot.SetActive(false);
						this.spr_profile.gameObject.SetActive(true);
						this.spr_profile.spriteName = mgr_gui.singleton.getRewardImage(this._type);
						this.spr_item_frame.gameObject.SetActive(true);
						this.spr_avt_frame.gameObject.SetActive(false);
						this.lbl_desc.text = string.Format("x {0}", this._code);
						break;
					case "AVATAR":
					{
						info_avatar info_avatar = table_avatar.singleton.find_avatar((int)this._code);
						// An unknown avatar returns from the whole method, so later entries are
						// not shown.
						if (info_avatar == null)
						{
							return;
						}
						this._obj_slot.SetActive(true);
						this.spr_profile.gameObject.SetActive(false);
						UIAtlas ui_atlas = mgr_gui.singleton.get_ui_atlas(info_avatar.info_atlas);
						string info_icon = info_avatar.info_icon;
						this.spr_avatar.atlas = ui_atlas;
						this.spr_avatar.spriteName = info_icon;
						this.lbl_desc.text = info_avatar.get_full_name();
						this.spr_avt_frame.gameObject.SetActive(true);
						this.spr_item_frame.gameObject.SetActive(false);
						this.spr_class.GetComponent<UIWidget>().color = mgr_gui.singleton.get_element_color(info_avatar.info_element);
						this.spr_class.spriteName = info_avatar.get_class_icon();
						this.spr_class.gameObject.SetActive(true);
						// The grade prefab list is indexed from 0, so grade 1 uses element 0. The
						// clone is placed at _trf_grade.
						GameObject obj = NGUITools.AddChild(base.gameObject, this._list_grade[info_avatar.info_grade - 1]);
						obj.transform.position = this._trf_grade.position;
						break;
					}
					case "ITEM":
					{
						info_item info_item = table_item.singleton.find_item((int)this._code);
						if (info_item == null)
						{
							return;
						}
						this._obj_slot.SetActive(true);
						this.spr_profile.gameObject.SetActive(false);
						this.spr_avt_frame.gameObject.SetActive(true);
						this.spr_item_frame.gameObject.SetActive(false);
						UIAtlas ui_atlas2 = mgr_gui.singleton.get_ui_atlas(info_item.info_atlas);
						string info_icon2 = info_item.info_icon;
						this.spr_avatar.atlas = ui_atlas2;
						this.spr_avatar.spriteName = info_icon2;
						// Each AVATAR or ITEM entry adds another grade object, so several such
						// entries add several clones.
						GameObject obj_grade = NGUITools.AddChild(base.gameObject, this._list_grade[info_item.info_grade - 1]);
						obj_grade.transform.position = this._trf_grade.position;
						this.lbl_desc.text = info_item.get_full_name();
						break;
					}
					case "CONSUME":
					{
						info_consume_item info_consume_item = table_consume_item.singleton.get_info_consume_item((int)this._code);
						if (info_consume_item == null)
						{
							return;
						}
						this._obj_slot.SetActive(true);
						this.spr_profile.gameObject.SetActive(false);
						UIAtlas ui_atlas3 = mgr_gui.singleton.get_ui_atlas(info_consume_item.info_atlas);
						string info_icon3 = info_consume_item.info_icon;
						this.spr_avatar.atlas = ui_atlas3;
						this.spr_avatar.spriteName = info_icon3;
						this.spr_avt_frame.gameObject.SetActive(false);
						this.spr_item_frame.gameObject.SetActive(true);
						this.lbl_desc.text = info_consume_item.get_name();
						break;
					}
					}
				}
			}
		}
	}

	public void on_exit()
	{
		UnityEngine.Debug.Log("ui_panel_achieve_reward ----------------------- on_exit");
		this.request_finish();
	}

	public void on_finish_scale()
	{
	}

	public override void start_panel()
	{
		// Falls back to 1025 when set_depth was not called or got a negative value.
		if (this._panel_depth < 0)
		{
			this._panel_depth = 1025;
		}
		mgr_gui.adjust_depth(base.gameObject, this._panel_depth);
		// If either tween is missing, the panel finishes at once instead of starting.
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

	public override void request_finish()
	{
		base.request_finish();
	}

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

	public override void start()
	{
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

	public override string type()
	{
		return ui_panel_mail_reward.type_name();
	}

	public static string type_name()
	{
		return "pl_mail_reward";
	}

	/// <summary>
	/// Back closes the popup and reports the event as handled.
	/// </summary>
	public override bool on_back()
	{
		this.request_finish();
		return true;
	}
}
