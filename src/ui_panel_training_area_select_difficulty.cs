/*
 * Lets the player pick a difficulty for one training area event. It also shows that event's story,
 * the stamina count, the cooldown and the remaining daily entries. Init reads the chosen event
 * from the panel-stack parameters and finds the player's state for it. It fills the title and
 * story from the trial table and creates one difficulty button per scene of the event's medium
 * category. Update recomputes the cooldown and the entry count every frame. Each
 * ui_training_area_difficulty_button reads those results through is_enabeld__cooltime and
 * is_enabled__remain_enter_count before it asks for the dungeon-ready popup.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using FenteRio;


public class ui_panel_training_area_select_difficulty : ui_panel_base
{
    public UIPanel 							_panel;


	//! 버튼 리소스.
	public UIWidget						     _transforminfo__back;
	private ui_button					     _button_back;

    /// <summary>
    /// This prefab is cloned once per difficulty slot. The number of anchors in
    /// _transforminfo__difficulty_button must equal the number of scenes, or no buttons are made.
    /// </summary>
    public ui_training_area_difficulty_button _prefab__ui_training_area_difficulty_button;
    public UIWidget[]                           _transforminfo__difficulty_button;




    public UILabel                            _label_static_title;
    public UILabel                            _label_static_subtitle_a;
    public UILabel                            _label_static_story;
    public UILabel                            _label_static_subtitle_b;
    public UILabel                            _label_value_cost;
    public UILabel                            _label_static_cooltime;
    public UILabel                            _label_value_cooltime;
    public UILabel                            _label_static_enter_count;
    public UILabel                            _label_value_enter_count;




    /// <summary>
    /// The event comes from stack parameter 0. Its player-state record may be null and is checked
    /// before use.
    /// </summary>
    private FenteRio.info_event                             _selected_info_event;
    private FenteRio.st_event                               _selected_st_event;
    /// <summary>
    /// Written by each cooldown update and read by the buttons through is_enabeld__cooltime.
    /// </summary>
    private bool                                        _show_cooltime_in_prev_frame;
    private List<ui_training_area_difficulty_button>    _difficulty_button_list = new List<ui_training_area_difficulty_button>();

    /// <summary>
    /// Daily maximum minus entries used. Zero or below blocks entry.
    /// </summary>
    private int                       _remain_enter_count;





    //! initialize depth, selected event, text, buttons and counters.
	public void initialize__before_first_update(mgr_gui.panel_stack_data p_panel_stack_data)
	{
		int popup_depth = mgr_gui.singleton.get_popup_depth_normal(0);
		mgr_gui.adjust_depth(gameObject, popup_depth);

        // Parameter 0 must be an info_event. A null there fails on the next line, where info_id is
        // read.
        _selected_info_event                    = (FenteRio.info_event)p_panel_stack_data._parameters[0];
        _selected_st_event = FenteRio.web.singleton._user_info._st_player._event_info.get_st_event((uint)_selected_info_event.info_id);

        // The text and buttons are built before the counters so the first cooldown update has
        // labels to fill.
        initialize__static_text();
        initialize__ui_button();
        initialize__difficulty_button();

        // The cost label shows the player's current STAMINA coin count.
        uint count                              = FenteRio.web.singleton._user_info._game_coin_mng.get_game_coin("STAMINA")._count;
        _label_value_cost.text                  = count.ToString();

        // Filled once here so the labels are right before the first Update.
        update_ui__cooltime_and_count();
    }


    public void initialize__after_first_update()
    {
    }


    //! 리소스 해제.
    private void release_resources()
    {
    }

    private void initialize__static_text()
    {
        _label_static_subtitle_a.text           = get_coding_string.common.story();
        _label_static_subtitle_b.text           = get_coding_string.common.search_area();
        _label_static_cooltime.text             = get_coding_string.common.cool_time();
        _label_static_enter_count.text          = get_coding_string.common.enter_count();


        // The medium category comes from info_key1. initialize__difficulty_button derives it the
        // same way to find the scenes.
        int medium_category                     = util_event.get_event_medium_category((int)_selected_info_event.info_key1);
        {
            info_trial info_trial               = table_trial_dungeon.singleton.find_info_trial(medium_category);
            // With no trial entry, the title and story labels keep whatever text they had.
            if (null == info_trial)
                return;

            _label_static_title.text            = table_string.singleton.get_string_by_key(info_trial.info_str_id);
            _label_static_story.text            = table_string.singleton.get_string_by_key(info_trial.info_story_str_id);
        }
    }



    private void initialize__difficulty_button()
    {
        int medium_category                     = util_event.get_event_medium_category((int)_selected_info_event.info_key1);
        List<scene_info> scene_info_list        = mgr_dungeon_map.singleton.get_trial_dungeon_scene_info_list(medium_category);
        if (null == scene_info_list)
        {
            log_reporter.ReportError(string.Format("[Design Team Check] There is no scene_info with medium category = {0}.", medium_category));
            return;
        }
        // Both lists must be the same length. For example, 3 anchors and 4 scenes logs an error
        // and creates no buttons.
        if (_transforminfo__difficulty_button.Length != scene_info_list.Count)
        {
            log_reporter.ReportError(string.Format("[Design Team Check] Number of info_quests is not {0}. medium category = {1}.", 
                                                   _transforminfo__difficulty_button.Length, medium_category));
            return;
        }


        // i serves both as the anchor slot and as the button index that picks the icon sprite.
        for (int i = 0; i < _transforminfo__difficulty_button.Length; i++)
        {
            scene_info scene_info               = scene_info_list[i];
            if (null == scene_info)
                continue;

            int scene_index                     = scene_info.info_id;
            // The prefab is cloned and then reparented under anchor i.
            ui_training_area_difficulty_button button = (ui_training_area_difficulty_button)MonoBehaviour.Instantiate(_prefab__ui_training_area_difficulty_button);
            if (null == button)
                continue;

            util_common.set_parent(_transforminfo__difficulty_button[i].transform, button.transform);
            button.set_data(i, scene_index, this);

            _difficulty_button_list.Add(button);
        }
    }



    private void initialize__ui_button()
    {
        // back button.
        {
            _button_back                        = mgr_gui.singleton.get_ui_button_back();
            util_common.set_parent(_transforminfo__back.transform, _button_back.transform);
            _button_back.set_data(null, _transforminfo__back, this, "on_click_back");
        }
    }



    private void update_ui__cooltime_and_count()
    {
        int cooltime                            = 0;
        // Without a player-state record, the remaining count stays at the full daily maximum and
        // no cooldown shows.
        _remain_enter_count                     = (int)_selected_info_event.info_daily_max_try_count;
        int max_enter_count                     = (int)_selected_info_event.info_daily_max_try_count;
        bool show_cooltime                      = false;


        if (null != _selected_st_event)
        {
            // For example, a daily maximum of 5 with 2 entries used leaves 3.
            _remain_enter_count                 = max_enter_count - (int)_selected_st_event._cnt;

            // Seconds until the cooldown ends, taken from the server clock; it is zero or negative
            // once the end time has passed.
            cooltime                            = (int)(_selected_st_event.get_cool_end_unxs() - FenteRio.util.server_unix_now_sec());
            // The cooldown shows while entries remain today and time remains.
            if ((0 < _remain_enter_count) &&
                (0 < cooltime))
            {
                show_cooltime                   = true;

                // The time text is only refreshed while the cooldown is shown.
                _label_value_cooltime.text      = util_common.get_hour_min_sec_from_sec(cooltime);
            }
        }

        // The cooldown caption and value are shown or hidden together.
        util_common.set_active(_label_static_cooltime.gameObject, show_cooltime);
        util_common.set_active(_label_value_cooltime.gameObject, show_cooltime);


        StringBuilder text                      = mgr_gui.singleton.get_string_builder();
        // For example, the entry count reads "3/5".
        text.AppendFormat("{0}/{1}", _remain_enter_count, max_enter_count);
        _label_value_enter_count.text           = text.ToString();


        // Saved for the buttons, which read it on click.
        _show_cooltime_in_prev_frame            = show_cooltime;
    }





    //! update.
    private void Update()
    {
        // Update runs every frame but skips work until init has set the event.
        if (null == _selected_info_event)
            return;



        update_ui__cooltime_and_count();
    }

    
    

    public bool is_enabeld__cooltime()
    {
        // True when no cooldown showed on the last update. The cooldown only shows while entries
        // remain, so with none left this is true and the entry-count check decides.
        return !_show_cooltime_in_prev_frame;
    }


    public bool is_enabled__remain_enter_count()
    {
        // Entry is allowed only while at least one daily entry remains.
        return 0 < _remain_enter_count;
    }



    public void on_click_back() 
    {
        mgr_gui.singleton.request_finish_current_ui_panel__to_back();
        // Clears the input lock that start_panel set.
        mgr_input.singleton._lock											= false;
    }




    //! build-in.
	public override void request_finish()
	{
		release_resources();

		base.request_finish();
	}
	

	
	
	public override void start_panel()
	{
		// Input is locked while this panel is open; on_click_back clears the lock.
		mgr_input.singleton._lock = true;
		
		base.start_panel();
	}
	
	
	
	
	public override void start()
	{
		base.start();

		initialize__after_first_update();
	}
	
	
	
	
	public override void end_panel()
	{
		base.end_panel();
	}

    public override Transform get_ui_tf_by_index(int p_idx)
    {
        return null;
    }
    
    public override void apply_ui_by_index(int p_idx)
    {
    }
	
	
	public override string type()
	{
		// Returns the static identifier, so the panel type can be named with or without an
		// instance.
		return type_name();
	}

	public new static string type_name()
	{
		return "pl_training_area_select_difficulty";
	}
}







public class ui_training_area_difficulty_button : MonoBehaviour
{
    public UISprite                         _sprite_icon;
    public BoxCollider                      _collider;
    /// <summary>
    /// Sprite templates by button index. set_data copies the spriteName of entry p_button_index to
    /// the icon; an index at or past the array length leaves the icon as it was.
    /// </summary>
    public UISprite[]                       _sprite_list                            = new UISprite[5];


    private scene_info                      _scene_info;
    private ui_panel_training_area_select_difficulty _parent;



    public void set_data(int p_button_index, int p_scene_index, ui_panel_training_area_select_difficulty p_parent)
    {
        // The scene record found here supplies the quest id for the level check and fills the
        // dungeon slot on click.
        _scene_info                         = table_scene.singleton.find_info(p_scene_index);
        _parent                             = p_parent;

        if (p_button_index < _sprite_list.Length)
        {
            _sprite_icon.spriteName        = _sprite_list[p_button_index].spriteName;
        }


        bool b_enabled                     = true;
        if (b_enabled)
        {
            _collider.enabled               = true;
        }else{
            _collider.enabled               = false;
        }
    }


    public void set_enable(bool p_enable)
    {
        if (p_enable)
        {
            _sprite_icon.color             = Color.white;
            _collider.enabled               = true;
        }else{
            // A disabled button is drawn dark grey, and its collider is turned off so it takes no
            // clicks.
            _sprite_icon.color             = new Color(0.2f, 0.2f, 0.2f);
            _collider.enabled               = false;
        }
    }
    
    
    
    
	public void on_click()
	{
        int popup_depth                         = 0;

        // The checks run in order: cooldown, then remaining entries, then player level. The first
        // one that fails shows an OK message box at front depth 20 and stops.
        if (!_parent.is_enabeld__cooltime())
        {
            popup_depth                         = mgr_gui.singleton.get_popup_depth_front(20);
            mgr_gui.singleton.request_message_box(table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ENTER_LIMITED_TIME), 
                                                  e_ui_msg._e_ok, 
                                                  popup_depth, 
                                                  null, null, null);
            return;
        }


        if (!_parent.is_enabled__remain_enter_count())
        {
            popup_depth                         = mgr_gui.singleton.get_popup_depth_front(20);
            mgr_gui.singleton.request_message_box(table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ENTER_COUNT),
                                                  e_ui_msg._e_ok, 
                                                  popup_depth, 
                                                  null, null, null);
            return;
        }



        int required_level                      = 0;
        // required_level is filled by the call and placed into the level message format.
        if (!util_dungeon.is_able_to_enter__with_play_level(_scene_info.info_quest_id, ref required_level))
        {
            popup_depth                         = mgr_gui.singleton.get_popup_depth_front(20);

            StringBuilder temp_string_builder   = mgr_gui.singleton.get_string_builder();
            temp_string_builder.AppendFormat(table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_DUNGEON_ENTRANCE_LEVEL), required_level);
            mgr_gui.singleton.request_message_box(temp_string_builder.ToString(),
                                                  e_ui_msg._e_ok, 
                                                  popup_depth, 
                                                  null, null, null);
            return;
        }




        util_dungeon.dungeon_slot_info dungeon_slot_info    = new util_dungeon.dungeon_slot_info(); // info 정보 변경시 서버에 반영되도록, info data를 가진 new instance를 전달.
        dungeon_slot_info.set_info__scene_info(_scene_info);
        // With every check passed, the dungeon-ready popup is requested with a slot built from
        // this button's scene.
        popup_depth                                         = mgr_gui.singleton.get_popup_depth_front(12);
        mgr_gui.singleton.request_dungeon_ready(dungeon_slot_info, popup_depth);
	}
}
