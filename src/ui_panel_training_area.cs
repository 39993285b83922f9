/*
 * Shows the training area menu: a back button and five entry buttons, each tied to the enabled
 * TRIAL_OPEN_QUEST event for one scene index. initialize__before_first_update must run first,
 * because it sets the depth, takes the buttons from mgr_gui and fills _info_event_list. Buttons
 * with no enabled event are shown and set as disabled. An enabled button hands its stored event to
 * mgr_gui, which closes this panel and asks for the difficulty selection panel. start_panel locks
 * mgr_input, and on_click_back unlocks it.
 */
using UnityEngine;
using System.Collections.Generic;
using FenteRio;


public class ui_panel_training_area : ui_panel_base
{
	public UIPanel 						_panel;
	
	//! 스테틱 텍스트 리소스.
	public UILabel						_label_static_title;
	
	
	//! 버튼 리소스.
	public UIWidget						     _transforminfo__back;
	private ui_button					     _button_back;

	/// <summary>
	/// Each public widget is only an anchor; the matching private ui_button is taken from mgr_gui
	/// at init and reparented under it.
	/// </summary>
	public UIWidget						     _transforminfo__button_1;
	private ui_button					     _button_1;
	public UIWidget						     _transforminfo__button_2;
	private ui_button					     _button_2;
	public UIWidget					         _transforminfo__button_3;
	private ui_button					     _button_3;
	public UIWidget						     _transforminfo__button_4;
	private ui_button					     _button_4;
	public UIWidget						     _transforminfo__button_5;
	private ui_button						 _button_5;

	/// <summary>
	/// One entry per entry button, in button order. Entries can be null, and on_click_button_N
	/// reads entry N-1.
	/// </summary>
	private List<FenteRio.info_event>			_info_event_list									= new List<FenteRio.info_event>();
	
	



	//! initialize depth, buttons, static text and events.
	public void initialize__before_first_update(mgr_gui.panel_stack_data p_panel_stack_data)
	{
		// The depth comes from the manager's normal popup depth and is applied to this whole
		// object.
		int popup_depth = mgr_gui.singleton.get_popup_depth_normal(0);
		mgr_gui.adjust_depth(gameObject, popup_depth);

        // The buttons must exist before update_ui__event sets their states, so this order matters.
        initialize__ui_button();
		initialize__static_text();
        update_ui__event();
	}
	
	
	
	
	/// <summary>
	/// Called from start() after the base start has registered the panel and started its update
	/// loop.
	/// </summary>
	public void initialize__after_first_update()
	{
		
	}
	
	
	
	
	//! initialize text from table and localization.
	public void initialize__static_text()
	{
		_label_static_title.text				= get_coding_string.common.training_area();
	}
	
	
	
	
	
	//! release texture data(from another table) or something not freeing automatically.
	private void release_resources()
	{
		
	}
	
	
	
	
	private void initialize__ui_button()
	{
		// back button.
		{
			_button_back						= mgr_gui.singleton.get_ui_button_back();
			util_common.set_parent(_transforminfo__back.transform, _button_back.transform);
			// The click handler is named by string and must match the on_click_back method below.
			_button_back.set_data(null, _transforminfo__back, this, "on_click_back");
		}
		
		_button_1 								= mgr_gui.singleton.get_ui_button();		
		util_common.set_parent(_transforminfo__button_1.transform,	_button_1.transform);
		// All five entry buttons get the same ENTER_MODE label; only their events differ.
		_button_1.set_data(table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ENTER_MODE), 
		                   _transforminfo__button_1, this, "on_click_button_1");
		
		_button_2								= mgr_gui.singleton.get_ui_button();		
		util_common.set_parent(_transforminfo__button_2.transform,	_button_2.transform);
		_button_2.set_data(table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ENTER_MODE), 
		                   _transforminfo__button_2, this, "on_click_button_2");
		
		_button_3								= mgr_gui.singleton.get_ui_button();		
		util_common.set_parent(_transforminfo__button_3.transform,	_button_3.transform);
		_button_3.set_data(table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ENTER_MODE), 
		                   _transforminfo__button_3, this, "on_click_button_3");
		
		_button_4								= mgr_gui.singleton.get_ui_button();		
		util_common.set_parent(_transforminfo__button_4.transform,	_button_4.transform);
		_button_4.set_data(table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ENTER_MODE), 
		                   _transforminfo__button_4, this, "on_click_button_4");
		
		_button_5								= mgr_gui.singleton.get_ui_button();		
		util_common.set_parent(_transforminfo__button_5.transform,	_button_5.transform);
		_button_5.set_data(table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ENTER_MODE), 
		                   _transforminfo__button_5, this, "on_click_button_5");
	}
	
	
	
	
	private void update_ui__event()
	{
		// These two arrays run in parallel: button i uses scene index i, and its event lands at
		// _info_event_list[i].
		ui_button[] ui_button_list = new ui_button[] 
		{
			_button_1, _button_2, _button_3, _button_4, _button_5
		};
		
		int[] scene_index_list = new int[]
		{
			2000, 2001, 2002, 2003, 2004
		};


		for (int i = 0; i < ui_button_list.Length; i++)
		{
			FenteRio.info_event info_event = util_event.get_enabled_event_info_event("TRIAL_OPEN_QUEST", scene_index_list[i]);
			bool b_enabled = null != info_event; // 활성화중인 이벤트가 없으면 비활성화 처리.
			// Setting both the color state and isEnabled makes a button without an event look and
			// act disabled.
			ui_button_list[i]._button.state = b_enabled ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled;
			ui_button_list[i]._button.isEnabled = b_enabled;
            // Null is added too, to keep indexes aligned. If button 2 has no event,
            // _info_event_list[1] is null.
            _info_event_list.Add(info_event);	
		}
	}





	public void on_click_back()
	{
		// Closes this panel toward the previous one, then clears the input lock set in
		// start_panel.
		mgr_gui.singleton.request_finish_current_ui_panel__to_back();
		mgr_input.singleton._lock											= false;
	}




    
    public void on_click_button_1()
    {
        on_click_enter_button__inner(_info_event_list[0]);
    }

    public void on_click_button_2()
    {
        on_click_enter_button__inner(_info_event_list[1]);
    }

    public void on_click_button_3()
    {
        on_click_enter_button__inner(_info_event_list[2]);
    }

    public void on_click_button_4()
    {
        on_click_enter_button__inner(_info_event_list[3]);
    }

    public void on_click_button_5()
    {
        on_click_enter_button__inner(_info_event_list[4]);
    }

    private void on_click_enter_button__inner(FenteRio.info_event p_info_event)
    {
        // Closes this panel first, then requests the difficulty panel with the chosen event. That
        // panel reads an info_event as its first stack parameter.
        mgr_gui.singleton.request_finish_current_ui_panel__step_into();
        mgr_gui.singleton.request_training_area_select_difficulty(p_info_event);
    }

	
	
	
	
	
	//! build-in.
	public override void request_finish()
	{
		// Panel-specific cleanup runs before the base locks buttons and flags the finish.
		release_resources();
		
		base.request_finish();
	}
	
	
	
	
	public override void start_panel()
	{
		// Input stays locked from here until a back click clears it.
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
	
	
	/// <summary>
	/// Returns the static identifier, so the panel type can be named with or without an instance.
	/// </summary>
	public override string type()
	{
		return type_name();
	}

	public new static string type_name()
	{
		return "pl_training_area";
	}
}
