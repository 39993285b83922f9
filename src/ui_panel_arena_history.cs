/*
 * Shows a scrolling list of past match records for either pvp or tpvp, chosen by the content type
 * passed in parameter 0 when the panel opens. Setup sets up the vertical list and sends the
 * matching history request at once. The response callback stores the history list, and
 * update_ui__ranking_list turns each record into slot data for the list. Close goes back and sets
 * the input lock from whether the arena panel is still in the stack.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
 /// 아레나 기록 패널
/// </summary>
public class ui_panel_arena_history : ui_panel_base
{
    public UIPanel _panel;
    public UILabel  _label_title;

    public UIWidget            _transforminfo__close;
    private ui_button          _button_close;

    /// <summary>
    /// Scroll list that builds its slots from the slot data handed to make_list.
    /// </summary>
    public UIDragScrollViewListVertical _list;

    /// <summary>
    /// Only the list for the chosen content type is filled; the other stays null.
    /// </summary>
    private List<FenteRio.st_pvp2_history>  _history_list__pvp;
    private List<FenteRio.st_tpvp_history>  _history_list__tpvp;
    /// <summary>
    /// Chooses both the history request and how the records are shown; it comes from parameter 0
    /// when the panel opens.
    /// </summary>
    private e_game_content_type         _game_content_type;

    #region framework
    /// <summary>
    /// Parameter 0 is the e_game_content_type. The list is initialized before the request is sent,
    /// because the response fills it.
    /// </summary>
    public void initialize__before_first_update( mgr_gui.panel_stack_data p_panel_stack_data )
    {
        _game_content_type = (e_game_content_type)p_panel_stack_data._parameters[ 0 ];
        _list.initialize( 7 );
        request_list();
        initialize__static_text();
        initialize__ui_button();
    }

    void initialize__ui_button()
    {
        _button_close = mgr_gui.singleton.get_ui_button_close();
        util_common.set_parent( _transforminfo__close.transform, _button_close.transform );
        _button_close.set_data( null, _transforminfo__close, this, "on_click_back" );
    }

    void initialize__static_text()
    {
        _label_title.text = get_coding_string.common.past_record();
    }

    public void initialize__after_first_update()
    {
    }
    void release_resources()
    {

    }
    #endregion

    /// <summary>
    /// Both cases ask for 10 records and differ only in request and callback; any other content
    /// type is logged and nothing is requested.
    /// </summary>
    void request_list()
    {
        switch(_game_content_type)
        {
            case e_game_content_type.pvp:
                string mySpecialCode = string.Empty;
                uint count = 10u;
                FenteRio.web.singleton.request_pvp2_history(mySpecialCode, count, new FenteRio.web.on_req__callback(callback_pvp2_history));
                break;

            case e_game_content_type.tpvp:
                string mySpecialCode2 = string.Empty;
                uint count2 = 10u;
                FenteRio.web.singleton.request_tpvp_history(mySpecialCode2, count2, new FenteRio.web.on_req__callback(callback_tpvp_history));
                break;

            default:
                log_reporter.ReportError("invalid game content type. " + _game_content_type);
                break;
        }
    }

    /// <summary>
    /// Chooses the builder by content type; other types are logged.
    /// </summary>
    void update_ui__ranking_list()
    {
        switch (_game_content_type)
        {
            case e_game_content_type.pvp:
                update_ui__ranking_list__pvp();
                break;

            case e_game_content_type.tpvp:
                update_ui__ranking_list__tpvp();
                break;

            default:
                log_reporter.ReportError("invalid game content type. " + _game_content_type);
                break;
        }
    }

    /// <summary>
    /// A null or empty history leaves the list as it was. Each record is wrapped with its content
    /// type so the slot knows to read the pvp2 field.
    /// </summary>
    void update_ui__ranking_list__pvp()
    {
        if ( null == _history_list__pvp || 0 == _history_list__pvp.Count)
        {
            return;
        }

        List<object> slot_data_list = new List<object>();
        for ( int i = 0; i < _history_list__pvp.Count; ++i )
        {
            ui_arena_history_slot.slot_data slot_data = new ui_arena_history_slot.slot_data();
            slot_data._game_content_type = e_game_content_type.pvp;
            slot_data._pvp2_history = _history_list__pvp[ i ];
            slot_data_list.Add(slot_data);
        }
        _list.make_list(slot_data_list);
    }

    /// <summary>
    /// Same as the pvp builder, but fills the tpvp history field.
    /// </summary>
    void update_ui__ranking_list__tpvp()
    {
        if ( null == _history_list__tpvp || 0 == _history_list__tpvp.Count )
        {
            return;
        }

        List<object> slot_data_list = new List<object>();
        for ( int i = 0; i < _history_list__tpvp.Count; ++i )
        {
            ui_arena_history_slot.slot_data slot_data = new ui_arena_history_slot.slot_data();
            slot_data._game_content_type = e_game_content_type.tpvp;
            slot_data._tpvp_history = _history_list__tpvp[ i ];
            slot_data_list.Add( slot_data );
        }
        _list.make_list(slot_data_list);
    }

    #region event_listener
    public void on_click_back()
    {
        mgr_gui.singleton.request_finish_current_ui_panel__to_back();
        // This releases the input lock taken in start_panel, unless the arena below still holds it.
        mgr_input.singleton._lock = mgr_gui.singleton.ui_panel_type_is_in_stack( mgr_gui.e_ui_panel_type.arena );
    }

    /// <summary>
    /// Parameter 0 is the validity flag and parameter 1 the response packet; an invalid response
    /// leaves the list empty.
    /// </summary>
    public void callback_pvp2_history( object[] p_parameters )
    {
        bool data_valid = (bool)p_parameters[ 0 ];
        if ( false == data_valid )
        {
            return;
        }

        FenteRio.packet_pvp2_history.response packet = (FenteRio.packet_pvp2_history.response)p_parameters[ 1 ];

        _history_list__pvp = packet._history_list;

        update_ui__ranking_list();
    }
    
    /// <summary>
    /// Same as the pvp callback, using the tpvp packet.
    /// </summary>
    public void callback_tpvp_history( object[] p_parameters )
    {
        bool data_valid = (bool)p_parameters[ 0 ];
        if ( false == data_valid )
        {
            return;
        }

        FenteRio.packet_tpvp_history.response packet = (FenteRio.packet_tpvp_history.response)p_parameters[ 1 ];

        _history_list__tpvp = packet._history_list;

        update_ui__ranking_list();
    }
    
    #endregion

    #region override
    public override void request_finish()
    {
        release_resources();
        base.request_finish();
    }

    /// <summary>
    /// Takes the input lock while the history is shown; on_click_back decides whether to release
    /// it.
    /// </summary>
    public override void start_panel()
    {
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

    public override Transform get_ui_tf_by_index( int p_idx )
    {
        return null;
    }

    public override void apply_ui_by_index( int p_idx )
    {

    }

    public override string type()
    {
        return type_name();
    }

    public static string type_name()
    {
        // Fixed identifier of this panel type.
        return "pl_arena_history";
    }
    #endregion
}
