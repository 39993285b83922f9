/*
 * Level-up popup that shows the player's level before and after. Stack parameters give the before
 * data, the after data and an int depth set straight on the UIPanel. start_panel locks input and
 * runs the base fade, then calls start() itself. The OK control closes the panel toward the
 * previous one. Tutorial code can reach the OK button by index through e_button_mapping, and
 * unknown indexes log an error.
 */
using UnityEngine;
using FenteRio;


public class ui_panel_user_levelup : ui_panel_base 
{
    /// <summary>
    /// These values are the indexes that tutorial code passes to get_ui_tf_by_index and
    /// apply_ui_by_index; back is 0 and maps to the OK button.
    /// </summary>
    public enum e_button_mapping : int
    {
        back,
    }



	public UIPanel 							_panel;
	
	
	//! 스테틱 텍스트 리소스.
	public UILabel							_label_title;
	public UILabel							_label_user_level;
	public UILabel							_label_level_before;
	public UILabel							_label_level_after;
	public UILabel							_label_msg_touch_screen;
	
	
	//! 버튼 리소스.
	public Transform						_transform_ok;


    private util_user_data.user_data        _before_data;
    private util_user_data.user_data        _after_data;
	
	
	
	
	//! initialize text from table and localization.
	private void initialize__static_text()
	{
		_label_title.text					    = get_coding_string.common.user_levelup();
		_label_user_level.text				    = get_coding_string.common.user_level();
		_label_msg_touch_screen.text			= get_coding_string.common.msg_touch_screen();
	}




	//! initialize depth, levels and static text.
	public void initialize__before_first_update(mgr_gui.panel_stack_data p_panel_stack_data)
	{
        // Parameters 0 and 1 must be user_data and parameter 2 must be a boxed int, or the casts
        // throw.
        util_user_data.user_data before_data    = (util_user_data.user_data)p_panel_stack_data._parameters[0];
        util_user_data.user_data after_data     = (util_user_data.user_data)p_panel_stack_data._parameters[1];
        int popup_depth                         = (int)p_panel_stack_data._parameters[2];
	    // The depth is set on the UIPanel itself, not through mgr_gui.adjust_depth as in the other
	    // panels.
	    _panel.depth						    = popup_depth;


        _label_level_before.text                = before_data._level.ToString();
        _label_level_after.text                 = after_data._level.ToString();


        _before_data                            = before_data;
        _after_data                             = after_data;

		
		initialize__static_text();
	}




	public void on_click_ok()
	{
        mgr_gui.singleton.request_finish_current_ui_panel__to_back();
	}




	public override void start_panel() 
	{
		mgr_input.singleton._lock			= true;
		base.start_panel();
		start();
	}
	
	public override void start()
	{
		base.start();
	}
	
	public override void end_panel()
	{
		base.end_panel();
	}




    public override Transform get_ui_tf_by_index(int p_idx)
    {
        // Any index other than back falls through, logs an error and returns null.
        e_button_mapping		mapping_idx		= (e_button_mapping)p_idx;
        switch (mapping_idx)
        {
            case e_button_mapping.back :        return _transform_ok;
        }

        log_reporter.ReportError("ui_panel_user_levelup : get_ui_tf_by_index : invalid button index.");

        return null;
    }



    public override void apply_ui_by_index(int p_idx)
    {
        e_button_mapping        mapping_idx    = (e_button_mapping)p_idx;
        switch (mapping_idx)
        {
            // Tutorial code triggering the back index acts like tapping OK.
            case e_button_mapping.back :        on_click_ok();          return;
        }

        log_reporter.ReportError("ui_panel_user_levelup : apply_ui_by_index : invalid button index.");
    }




	public override string type()
	{
		return type_name();
	}

	public new static string type_name()
	{
		return "pl_user_levelup";
	}
}
