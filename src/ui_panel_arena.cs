/*
 * Shows the arena lobby: the player's rank, record, team power, points, remaining entries, the
 * defense team's avatars and up to three matched opponents. On setup it builds pooled avatar and
 * opponent slots, starts a coroutine that sends the pvp2 info request, and wires the buttons; the
 * info callback then fills the cached fields and redraws every section. Update runs two timers
 * each frame: the opponent-refresh cooldown, kept in PlayerPrefs across sessions, and the entry
 * cooldown from the server's next play time. That second timer also switches the opponent slots
 * between enabled and disabled. Release returns the pooled slots and stops the polling coroutine.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
 /// 아레나 패널 입니다.
 /// <para> 랭킹, 기록, 보상 버튼을 가지고 있습니다. </para>
 /// <para> 매칭된 상대 목록을 가지고 있고, 위는 방어 팀의 정보가 있습니다. </para>
/// </summary>
public class ui_panel_arena : ui_panel_base
{
    /// <summary>
    /// Entry cooldown states; none is only the starting value, so the first evaluation in
    /// update_ui__cooltime_and_enabled always counts as a change and pushes a state to every
    /// opponent slot.
    /// </summary>
    public enum e_cooltime_state
    {
        none = 0,
        enable_to_enter = 1,
        disable_to_enter = 2,
    }

    public UIPanel              _panel;
    public UILabel              _label_title;

    /// <summary>
    /// 캐릭터 슬롯(UIWidget)
    /// </summary>
    public UIWidget[]           _transforminfo__avatar_slot = new UIWidget[5];
    /// <summary>
    /// 매칭된 상대 정보 슬롯(UIWidget)
    /// </summary>
    public UIWidget[]           _transforminfo__search_result_slot = new UIWidget[3];

    /// <summary>
    /// [StaticText] 내 순위
    /// </summary>
    public UILabel              _label_rank_static;
    /// <summary>
    /// 순위 숫자 이미지 위치
    /// </summary>
    public UIWidget             _transforminfo__rank;
    /// <summary>
    /// [StaticText] 리그
    /// </summary>
    public UILabel              _label_league_static;
    /// <summary>
    /// Filled by update_ui__league, which leaves this label unchanged.
    /// </summary>
    public UILabel              _label_league_value;
    /// <summary>
    /// [StaticText] 전적
    /// </summary>
    public UILabel              _label_record_static;
    /// <summary>
    /// Shows wins and losses with localized words, for example "12 win 4 lose".
    /// </summary>
    public UILabel              _label_record_value;
    /// <summary>
    /// [StaticText] 아레나 팀
    /// </summary>
    public UILabel              _label_pvp_team;
    /// <summary>
    /// [StaticText] 전투력
    /// </summary>
    public UILabel              _label_team_power_static;
    /// <summary>
    /// Team power computed by util_dps from the cached defense team.
    /// </summary>
    public UILabel              _label_team_power_value;
    /// <summary>
    /// [StaticText] 명예
    /// </summary>
    public UILabel              _label_pvp_point_static;
    /// <summary>
    /// Shows the value from util_user_cost.get_pvp_point.
    /// </summary>
    public UILabel              _label_pvp_point_value;
    /// <summary>
    /// [StaticText] 팀설정
    /// </summary>
    public UILabel              _label_team_setting;
    /// <summary>
    /// [Button] 팀설정 - 누르면 팀 설정 패널로 이동
    /// </summary>
    public UIButton             _button_team_setting;
    /// <summary>
    /// [StaticText] 플레이 가능 횟수
    /// </summary>
    public UILabel              _label_enter_count_static;
    /// <summary>
    /// Shows remaining entries over the fixed maximum, for example "3/5".
    /// </summary>
    public UILabel              _label_enter_count_value;
    /// <summary>
    /// [StaticText] 재입장 대기 시간
    /// </summary>
    public UILabel              _label_cooltime_static;
    /// <summary>
    /// 다시 경기를 시작할 수 있을 때까지 남은 시간을 표시 합니다.
    /// </summary>
    public UILabel              _label_cooltime_value;
    /// <summary>
    /// 상대 새로고침이 가능할 때까지 남은 시간을 표시 합니다.
    /// </summary>
    public UILabel              _label_refresh_opponent_cooltime_value;

    /// <summary>
    /// 매칭된 상대 정보 슬롯 프리팹
    /// </summary>
    public ui_pvp_search_result_slot _prefab_ui_pvp_search_result_slot;

    /// <summary>
    /// 뒤로가기 버튼 위치
    /// </summary>
    public UIWidget             _transforminfo__back;
    /// <summary>
    /// Back button taken from mgr_gui and re-parented under _transforminfo__back; it calls
    /// on_click_back.
    /// </summary>
    private ui_button           _button_back;

    public UIWidget             _transforminfo__button_ranking;
    /// <summary>
    /// Each ui_button below is fetched from mgr_gui, parented under its matching _transforminfo__
    /// widget and bound by method name to a handler on this panel.
    /// </summary>
    private ui_button           _button_ranking;

    public UIWidget             _transforminfo__button_record;
    private ui_button           _button_record;

    public UIWidget             _transforminfo__button_reward;
    private ui_button           _button_reward;

    public UIWidget             _transforminfo__button_shop;
    private ui_button           _button_shop;

    /// <summary>
    /// 상대를 다시 검색(갱신) 합니다.
    /// </summary>
    public UIWidget             _transforminfo__button_refresh;
    /// <summary>
    /// Shown only once _refresh_time has passed; otherwise the countdown label takes its place.
    /// </summary>
    private ui_button           _button_refresh;

    public UIWidget             _transforminfo__button_remove_cooltime;
    /// <summary>
    /// Kept hidden: it starts inactive and the cooltime update only ever deactivates it.
    /// </summary>
    private ui_button           _button_remove_cooltime;

    /// <summary>
    /// Pooled avatar slots, one per _transforminfo__avatar_slot entry; index i shows defense team
    /// slot i.
    /// </summary>
    List<ui_avatar_slot_base>    _ui_avatar_slot_list = new List<ui_avatar_slot_base>();
    /// <summary>
    /// Opponent slots instantiated from the prefab; index i shows opponent i of a search result.
    /// </summary>
    List<ui_pvp_search_result_slot> _search_result_slot_list = new List<ui_pvp_search_result_slot>();
    /// <summary>
    /// Created lazily on the first rank update and reused afterwards.
    /// </summary>
    private ui_image_number     _ranking_image_number;

    /// <summary>
    /// Set by every exit path of callback_on_pvp2_info_rep; the polling coroutine waits on it and
    /// the cooltime update stays idle until it is true.
    /// </summary>
    private bool                _get_pvp2_info_response = false;
    /// <summary>
    /// True when the info response says the user has not joined pvp; the coroutine then redirects
    /// to team setting.
    /// </summary>
    private bool                _not_joined = false;
    /// <summary>
    /// Set by callback_on_mode_party_deploy.
    /// </summary>
    private bool                _get_mode_party_deploy_response = false;
    /// <summary>
    /// Set by callback_on_pvp2_search_rep whether or not its data is valid.
    /// </summary>
    private bool                _get_search_response = false;

    private int                 _rank;
    private int                 _ranking_change;
    private int                 _win;
    private int                 _lose;
    private int                 _remain_enter_count;
    /// <summary>
    /// Server time when the next match may start; null means no cooldown, and
    /// callback__remove_cooltime clears it.
    /// </summary>
    private System.Nullable<System.DateTime> _next_playtime;
    /// <summary>
    /// Defense team from the self control, refreshed by the info callback; null until the first
    /// valid response.
    /// </summary>
    private obj_avatar_team     _pvp_defense_team;

    private e_cooltime_state   _cooltime_state;
    /// <summary>
    /// The running check_server_data enumerator, kept so release_resources can stop it.
    /// </summary>
    private IEnumerator         _co_check_server_data;

    /// <summary>
    /// [처음 & 로컬 값]  다시 찾기가 가능한 시간(Year,Month,Day,Hour,Minute,Second)
    /// </summary>
    private DateTime            _refresh_time;

    #region framework
    /// <summary>
    /// Parameter 0 is the panel depth. The slots are built before the coroutine starts, because its
    /// response fills them. StartCoroutine runs check_server_data up to its first yield, so the
    /// info request goes out right away. The buttons and _refresh_time are set before the first
    /// Update, which reads both.
    /// </summary>
    public void initialize__before_first_update( mgr_gui.panel_stack_data p_panel_stack_data )
    {
        int depth_param = (int)p_panel_stack_data._parameters[0];
        mgr_gui.adjust_depth( gameObject, depth_param );
        initialize__static_text();
        initialize__avatar_slot();
        initialize__search_result_slot();
        StartCoroutine( _co_check_server_data = check_server_data() );
        initialize__ui_button();
        initialize__refresh_time();
        update_ui__temp();
    }

    /// <summary>
    /// Called from start, once the base panel has started.
    /// </summary>
    public void initialize__after_first_update()
    {
        mgr_gui.singleton.check__check_popup_data();
    }

    /// <summary>
    /// Avatar slots go back to the mgr_gui pool by ref; opponent slots release their own resources,
    /// then the list is cleared. The polling coroutine is stopped so it cannot touch a finished
    /// panel.
    /// </summary>
    void release_resources()
    {
        mgr_gui.singleton.return_ui_avatar_slot_base_list( ref _ui_avatar_slot_list );
        for ( int i = 0; i < _search_result_slot_list.Count; ++i )
        {
            ui_pvp_search_result_slot ui_slot = _search_result_slot_list[i];
            ui_slot.release_resource();
        }
        _search_result_slot_list.Clear();

        StopCoroutine( _co_check_server_data );
    }
    #endregion

    #region initialize
    /// <summary>
    /// Fills the fixed captions from the localized string table; values are written later by the
    /// update_ui__ methods.
    /// </summary>
    void initialize__static_text()
    {
        _label_title.text = get_coding_string.common.arena();
        _label_rank_static.text = get_coding_string.common.my_ranking();
        _label_league_static.text = get_coding_string.common.league();
        _label_record_static.text = get_coding_string.common.record();
        _label_pvp_team.text = get_coding_string.common.arena_team();
        _label_team_power_static.text = get_coding_string.common.team_power();
        _label_pvp_point_static.text = get_coding_string.common.quantity();
        _label_team_setting.text = get_coding_string.common.team_setting();
        _label_enter_count_static.text = get_coding_string.common.arena_enter_count();
        _label_cooltime_static.text = get_coding_string.common.cool_time();
    }    

    /// <summary>
    /// Every button follows the same steps: get from mgr_gui, re-parent, then bind a label and a
    /// handler name. The remove-cooltime button starts inactive.
    /// </summary>
    void initialize__ui_button()
    {

        _button_back = mgr_gui.singleton.get_ui_button_back();
        util_common.set_parent( _transforminfo__back.transform, _button_back.transform );
        _button_back.set_data( null, _transforminfo__back, this, "on_click_back" );

        _button_ranking = mgr_gui.singleton.get_ui_button();
        util_common.set_parent( _transforminfo__button_ranking.transform, _button_ranking.transform );
        _button_ranking.set_data( get_coding_string.common.overall_rankings(), _transforminfo__button_ranking, this, "on_click_ranking" );

        _button_record = mgr_gui.singleton.get_ui_button();
        util_common.set_parent( _transforminfo__button_record.transform, _button_record.transform );
        _button_record.set_data( get_coding_string.common.history(), _transforminfo__button_record, this, "on_click_history" );

        _button_reward = mgr_gui.singleton.get_ui_button();
        util_common.set_parent( _transforminfo__button_reward.transform, _button_reward.transform );
        _button_reward.set_data( get_coding_string.common.reward(), _transforminfo__button_reward, this, "on_click_reward" );

        _button_shop = mgr_gui.singleton.get_ui_button();
        util_common.set_parent( _transforminfo__button_shop.transform, _button_shop.transform );
        _button_shop.set_data( get_coding_string.common.exchange_shop(), _transforminfo__button_shop, this, "on_click_shop" );

        _button_refresh = mgr_gui.singleton.get_ui_button();
        util_common.set_parent( _transforminfo__button_refresh.transform, _button_refresh.transform );
        _button_refresh.set_data( get_coding_string.common.refresh(), _transforminfo__button_refresh, this, "on_click_search_pvp_opponent" );

        _button_remove_cooltime = mgr_gui.singleton.get_ui_button();
        util_common.set_parent( _transforminfo__button_remove_cooltime.transform, _button_remove_cooltime.transform );
        _button_remove_cooltime.set_data( get_coding_string.common.remove_cooltime(), _transforminfo__button_remove_cooltime, this, "on_click_remove_cooltime" );
        util_common.set_active( _button_remove_cooltime.gameObject, false );
    }

    /// <summary>
    /// Only the year key is checked. Without it the refresh is available at once (now); otherwise
    /// the time is rebuilt from the six separate int keys written by save_next_refresh_time.
    /// </summary>
    void initialize__refresh_time()
    {
        if (false == PlayerPrefs.HasKey(Constant.Logic._prefkey__pvp_refresh_year))
        {
            _refresh_time = FenteRio.util.server_now();
        }
        else
        {
            int year = PlayerPrefs.GetInt(Constant.Logic._prefkey__pvp_refresh_year);
            int month = PlayerPrefs.GetInt(Constant.Logic._prefkey__pvp_refresh_month);
            int day = PlayerPrefs.GetInt(Constant.Logic._prefkey__pvp_refresh_day);
            int hour = PlayerPrefs.GetInt(Constant.Logic._prefkey__pvp_refresh_hour);
            int minute = PlayerPrefs.GetInt(Constant.Logic._prefkey__pvp_refresh_minute);
            int second = PlayerPrefs.GetInt(Constant.Logic._prefkey__pvp_refresh_second);

            _refresh_time = new System.DateTime(year, month, day, hour, minute, second);
        }
    }

    /// <summary>
    /// Cooldown minutes come from the constant table. For example, 10 minutes at 12:55:00 gives
    /// 13:05:00, stored field by field in PlayerPrefs so it survives a restart. It is also cached
    /// in _refresh_time, so the countdown starts at the click, before any search response arrives.
    /// </summary>
    void save_next_refresh_time()
    {
        int cooltime = (int)table_common.singleton.get_constant(ZENVOVIA.e_constant.CONSTANT_PVP_REFRESH_COOLTIME);
        System.DateTime next_time = FenteRio.util.server_now().AddMinutes( cooltime );

        PlayerPrefs.SetInt(Constant.Logic._prefkey__pvp_refresh_year, next_time.Year);
        PlayerPrefs.SetInt(Constant.Logic._prefkey__pvp_refresh_month, next_time.Month);
        PlayerPrefs.SetInt(Constant.Logic._prefkey__pvp_refresh_day, next_time.Day);
        PlayerPrefs.SetInt(Constant.Logic._prefkey__pvp_refresh_hour, next_time.Hour);
        PlayerPrefs.SetInt(Constant.Logic._prefkey__pvp_refresh_minute, next_time.Minute);
        PlayerPrefs.SetInt(Constant.Logic._prefkey__pvp_refresh_second, next_time.Second);

        _refresh_time = next_time;
    }

    /// <summary>
    /// Creates one hidden, empty avatar slot per layout widget, copying the widget's local position
    /// and depth.
    /// </summary>
    void initialize__avatar_slot()
    {
        for ( int i = 0; i < _transforminfo__avatar_slot.Length; ++i )
        {
            ui_avatar_slot_base ui_slot = mgr_gui.singleton.get_ui_avatar_slot_type1();
            util_common.set_parent( transform, ui_slot.transform );
            util_common.set_same_localposition( ui_slot.transform, _transforminfo__avatar_slot[i].transform );
            mgr_gui.adjust_depth( ui_slot.gameObject, _transforminfo__avatar_slot[i].depth );
            ui_slot.set_none_data();
            util_common.set_active( ui_slot.gameObject, false );
            _ui_avatar_slot_list.Add( ui_slot );
        }
    }

    /// <summary>
    /// Instantiates one opponent slot per layout widget. A failed instantiate is logged and
    /// skipped, so the list can end up shorter than the widget array.
    /// </summary>
    void initialize__search_result_slot()
    {
        for ( int i = 0; i < _transforminfo__search_result_slot.Length; ++i )
        {
            ui_pvp_search_result_slot ui_slot = (ui_pvp_search_result_slot)Instantiate( _prefab_ui_pvp_search_result_slot );
            if ( null == ui_slot )
            {
                log_reporter.ReportError( "failed to instantiate ui_pvp_search_result_slot." );
                continue;
            }

            util_common.set_parent( transform, ui_slot.transform );
            util_common.set_same_localposition( ui_slot.transform, _transforminfo__search_result_slot[i].transform );
            mgr_gui.adjust_depth( ui_slot.gameObject, _transforminfo__search_result_slot[i].depth );
            ui_slot.set_data_none();
            util_common.set_active( ui_slot.gameObject, false );
            _search_result_slot_list.Add( ui_slot );
        }
    }
    
    /// <summary>
    /// Sends the info request, then polls the response flag once per frame for at most 5 seconds.
    /// It goes on after a response or a timeout, so on timeout update_ui__avatar_list can meet a
    /// null defense team; that case is logged and returns.
    /// </summary>
    IEnumerator check_server_data()
    {
        _not_joined = false;
        _get_pvp2_info_response = false;
        FenteRio.web.singleton.request_pvp2_info( false, new FenteRio.web.on_req__callback( callback_on_pvp2_info_rep ) );
        float z_time_over_time = Time.time + 5f;
        while ( Time.time < z_time_over_time )
        {
            yield return null;
            if ( true == _get_pvp2_info_response )
            {
                break;
            }
        }

        // Not joined: go straight to team setting, skipping the avatar display.
        if ( true == _not_joined )
        {
            on_click_team_setting();
            yield break;
        }

        update_ui__avatar_list();
        yield break;
    }
    #endregion

    /// <summary>
    /// Shows the reward button's notice mark when mgr_notice_point reports a pending pvp reward.
    /// </summary>
    public void update_ui__notice()
    {
        bool isExist = mgr_notice_point.singleton.is_exist_notice_point( e_notice_point_type.pvp_reward );
        _button_reward.set_notice( isExist );
    }

    /// <summary>
    /// Team slot i maps to avatar slot i, so the member count must not exceed the slot list. A null
    /// container skips its slot and leaves that slot as it was. The second loop hides every slot
    /// past the member count, for example slots 3 and 4 for a three-member team.
    /// </summary>
    void update_ui__avatar_list()
    {
        if ( null == _pvp_defense_team )
        {
            log_reporter.ReportError( "arena defense team is null." );
            return;
        }

        int count = 0;
        for ( ; count < _pvp_defense_team.get_number_of_team_members(); ++count )
        {
            obj_container container = _pvp_defense_team.get_avatar_container_from_team_slot( count );
            if ( null == container )
            {
                continue;
            }

            util_avatar_slot_info slot_info = new util_avatar_slot_info();
            slot_info.set_data__container( container );
            ui_avatar_slot_base ui_slot = _ui_avatar_slot_list[ count ];
            ui_slot.set_data( slot_info );
            util_common.set_active( ui_slot.gameObject, true );
        }

        for ( ; count < _ui_avatar_slot_list.Count; ++count )
        {
            ui_avatar_slot_base ui_slot = _ui_avatar_slot_list[ count ];
            util_common.set_active( ui_slot.gameObject, false );
        }
    }

    void update_ui__temp()
    {
        Color disable_color = new Color( 0.35f, 0.35f, 0.35f );
    }

    /// <summary>
    /// Both timers are re-evaluated every frame, so the countdown labels tick without any server
    /// call.
    /// </summary>
    private void Update()
    {
        update_ui__refresh_opponent_cootime();
        update_ui__cooltime_and_enabled();
    }

    /// <summary>
    /// Passes _transforminfo__rank as the position for the rank digits.
    /// </summary>
    void update_ui__rank()
    {
        if ( null == _ranking_image_number )
        {
            _ranking_image_number = mgr_gui.singleton.create_ui_image_number();
        }
        _ranking_image_number.set_data( _rank, _transforminfo__rank );
    }

    void update_ui__league()
    {

    }

    /// <summary>
    /// Win count, localized win word, lose count, localized lose word, separated by spaces.
    /// </summary>
    void update_ui__record()
    {
        System.Text.StringBuilder sb = mgr_gui.singleton.get_string_builder();
        sb.AppendFormat( "{0} {1} {2} {3}", _win, get_coding_string.common.win(), _lose, get_coding_string.common.lose() );
        _label_record_value.text = sb.ToString();
    }

    /// <summary>
    /// The value is computed from _pvp_defense_team, so it must be set first, as in
    /// callback_on_pvp2_info_rep.
    /// </summary>
    void update_ui__team_power()
    {
        util_dps.dps_params dps_params = new util_dps.dps_params( _pvp_defense_team );
        int value = util_dps.calc_dps( ref dps_params );
        _label_team_power_value.text = value.ToString();
    }

    void update_ui__pvp_point()
    {
        _label_pvp_point_value.text = util_user_cost.get_pvp_point().ToString();
    }

    void update_ui__enter_count()
    {
        System.Text.StringBuilder sb = mgr_gui.singleton.get_string_builder();
        sb.AppendFormat( "{0}/{1}", _remain_enter_count, Constant.Logic._max_enter_count_for_pvp );
        _label_enter_count_value.text = sb.ToString();
    }

    /// <summary>
    /// Compare returning 0 or more means the refresh time is reached or past: show the button and
    /// hide the countdown. Otherwise show the remaining time as minutes and seconds from the span,
    /// for example 4 min 7 s becomes "04:07".
    /// </summary>
    void update_ui__refresh_opponent_cootime()
    {
        if ( 0 <= System.DateTime.Compare(FenteRio.util.server_now(), _refresh_time))
        {
            util_common.set_active(_button_refresh.gameObject, true);
            util_common.set_active(_label_refresh_opponent_cooltime_value.gameObject, false);
        }
        else
        {
            util_common.set_active(_button_refresh.gameObject, false);

            TimeSpan temp_second = (_refresh_time - FenteRio.util.server_now());
            util_common.set_active(_label_refresh_opponent_cooltime_value.gameObject,true);
            _label_refresh_opponent_cooltime_value.text = temp_second.Minutes.ToString("D2") + ":" + temp_second.Seconds.ToString("D2");
        }
    }

    /// <summary>
    /// Does nothing until the info response has arrived. Entry is allowed when there is no next
    /// play time or server now has reached it (compared in UTC); otherwise the cooldown labels show
    /// the remaining time.
    /// </summary>
    void update_ui__cooltime_and_enabled()
    {
        if ( false == _get_pvp2_info_response )
        {
            return;
        }

        e_cooltime_state changed_cooltime_state = e_cooltime_state.disable_to_enter;
        DateTime server_now = FenteRio.util.server_now();

        if ( true == _next_playtime.HasValue )
        {
            DateTime next_playtime = _next_playtime.Value.ToUniversalTime();
            if ( 0 <= DateTime.Compare( server_now, next_playtime ) )
            {
                changed_cooltime_state = e_cooltime_state.enable_to_enter;
            }
        }
        else
        {
            changed_cooltime_state = e_cooltime_state.enable_to_enter;
        }
        
        if ( changed_cooltime_state == e_cooltime_state.disable_to_enter )
        {
            DateTime next_time = _next_playtime.Value.ToUniversalTime();
            TimeSpan temp_second = (next_time - server_now);
            _label_cooltime_value.text = temp_second.Minutes.ToString( "D2" ) + ":" + temp_second.Seconds.ToString( "D2" );

            util_common.set_active(_label_cooltime_static.gameObject, true);
            util_common.set_active(_label_cooltime_value.gameObject, true);
        }
        else
        {
            util_common.set_active(_label_cooltime_static.gameObject, false);
            util_common.set_active(_label_cooltime_value.gameObject, false);
            util_common.set_active(_button_remove_cooltime.gameObject, false);
        }

        // Slot states are pushed only when the cooltime state changes, not every frame. A
        // remaining count of 0 or less takes priority over the cooldown as the disable reason.
        if ( false == ( changed_cooltime_state == _cooltime_state ) )
        {
            ui_pvp_search_result_slot.e_enable_state enable_state = ui_pvp_search_result_slot.e_enable_state.enabled;
            if ( _remain_enter_count <= 0 )
            {
                enable_state = ui_pvp_search_result_slot.e_enable_state.disabled__remain_count;
            }
            else if ( changed_cooltime_state != ui_panel_arena.e_cooltime_state.enable_to_enter )
            {
                enable_state = ui_pvp_search_result_slot.e_enable_state.disabled__cooltime;
            }

            for ( int i = 0; i < _search_result_slot_list.Count; ++i )
            {
                ui_pvp_search_result_slot ui_slot = _search_result_slot_list[ i ];
                ui_slot.set_enable_state( enable_state );
            }

            _cooltime_state = changed_cooltime_state;
        }

    }

    /// <summary>
    /// A null list hides every opponent slot and shows a message box. Otherwise opponent i fills
    /// slot i, so there must be no more opponents than slots. A null opponent leaves its slot as it
    /// was, and slots past the opponent count are hidden.
    /// </summary>
    void update_ui__search_result( FenteRio.st_matched_user_list p_st_matched_user_list )
    {
        int count = 0;
        if ( null == p_st_matched_user_list )
        {
            for ( ; count < _search_result_slot_list.Count; ++count )
            {
                ui_pvp_search_result_slot search_result_slot = _search_result_slot_list[ count ];
                if ( null == search_result_slot )
                {
                    continue;
                }
                util_common.set_active( search_result_slot.gameObject, false );
            }

            // Message box depth is taken from mgr_gui in front of the current popups, with 20 as
            // the argument.
            int depth_param = mgr_gui.singleton.get_popup_depth_front( 20 );

            mgr_gui.singleton.request_message_box( get_coding_string.common.msg_there_is_no_valid_opponent(), e_ui_msg._e_ok, depth_param, null, null, null );
            return;
        }

        List<FenteRio.st_opponent> opponent_list = p_st_matched_user_list._opponent_list;
        count = 0;
        for ( ; count < opponent_list.Count; ++count )
        {
            ui_pvp_search_result_slot search_result_slot = _search_result_slot_list[ count ];
            if ( null == search_result_slot )
            {
                continue;
            }

            FenteRio.st_opponent st_opponent = opponent_list[ count ];
            if ( null == st_opponent )
            {
                continue;
            }          
            search_result_slot.set_data(st_opponent);
            util_common.set_active( search_result_slot.gameObject, true );
        }

        for ( ; count < _search_result_slot_list.Count; ++count )
        {
            ui_pvp_search_result_slot search_result_slot = _search_result_slot_list[ count ];
            if ( null == search_result_slot )
            {
                continue;
            }
            util_common.set_active( search_result_slot.gameObject, false );
        }
        
    }

    /// <summary>
    /// Runs the same redraw sequence as callback_on_pvp2_info_rep, without the search results and
    /// notice.
    /// </summary>
    void update_ui()
    {
        update_ui__rank();
        update_ui__league();
        update_ui__record();
        update_ui__team_power();
        update_ui__pvp_point();
        update_ui__enter_count();
        update_ui__cooltime_and_enabled();
        update_ui__refresh_opponent_cootime();
    }

    #region event_listener
    /// <summary>
    /// Releases the input lock taken in start_panel after leaving the panel.
    /// </summary>
    public void on_click_back()
    {
        mgr_gui.singleton.request_finish_current_ui_panel__to_back();
        mgr_input.singleton._lock = false;
    }

    /// <summary>
    /// Starts the local refresh cooldown before sending the search; the result arrives in
    /// callback_on_pvp2_search_rep.
    /// </summary>
    public void on_click_search_pvp_opponent()
    {
        save_next_refresh_time();
        FenteRio.web.singleton.request_pvp2_search(new FenteRio.web.on_req__callback(callback_on_pvp2_search_rep));
    }

    /// <summary>
    /// Also called from check_server_data when the user has not joined pvp.
    /// </summary>
    public void on_click_team_setting()
    {
        mgr_gui.singleton.request_finish_current_ui_panel__step_into();
        mgr_gui.singleton.request_setting_pvp_team();
    }

    public void on_click_ranking()
    {
        mgr_gui.singleton.request_finish_current_ui_panel__step_into();
        mgr_gui.singleton.request_ranking( e_ranking_menu_type.pvp );
    }

    public void on_click_history()
    {
        mgr_gui.singleton.request_arena_history( e_game_content_type.pvp );
    }

    /// <summary>
    /// Shows a message box and sends nothing while util_user_data says the reward cannot be taken
    /// yet.
    /// </summary>
    public void on_click_reward()
    {
        if ( false == util_user_data.is_enable_to_get_pvp_reward() )
        {
            int depth_param = mgr_gui.singleton.get_popup_depth_front( 20 );
            mgr_gui.singleton.request_message_box( get_coding_string.common.msg_cannot_get_reward_invalid_time(), e_ui_msg._e_ok, depth_param, null, null, null );
            return;
        }

        FenteRio.web.singleton.request_pvp2_get_reward( new FenteRio.web.on_req__callback( callback_on_pvp2_get_reward_rep ) );
    }
    
    public void on_click_shop()
    {
        mgr_gui.singleton.request_finish_current_ui_panel__step_into();
        mgr_gui.singleton.request_arena_shop( "PVP" );
    }

    /// <summary>
    /// On success, callback__remove_cooltime clears the next play time.
    /// </summary>
    public void on_click_remove_cooltime()
    {
        mgr_fake_server__refresh.singleton.request__remove_pvp_cooltime( new FenteRio.web.on_req__callback( callback__remove_cooltime ) );
    }

    /// <summary>
    /// Parameter 0 is the validity flag and parameter 1 the response packet. Every return path sets
    /// _get_pvp2_info_response so the coroutine stops waiting.
    /// </summary>
    public void callback_on_pvp2_info_rep( object[] p_parameters )
    {
        bool data_valid = (bool)p_parameters[ 0 ];
        if ( false == data_valid )
        {
            _get_pvp2_info_response = true;
            return;
        }

        FenteRio.packet_pvp2_info.response packet = (FenteRio.packet_pvp2_info.response)p_parameters[ 1 ];

        // Not joined: only raise the flag; the coroutine then opens team setting.
        _not_joined = false == util_user_data.is_joined_to_pvp();
        if ( true == _not_joined )
        {
            _get_pvp2_info_response = true;
            return;
        }

        _rank = packet._rank;
        _ranking_change = packet._changed_rank_value;
        _win = (int)packet._st_pvp2_info._win_cnt;
        _lose = (int)packet._st_pvp2_info._lose_cnt;
        _remain_enter_count = (int)packet._st_pvp2_info._remain_cnt;
        _next_playtime = packet._st_pvp2_info._next_play_tm;

        // 방어 팀 갱신
        obj_control control = mgr_obj.singleton.get_self_control();
        // The defense party is read from the user info held by FenteRio.web, not from the pvp2 info
        // packet.
        FenteRio.st_party st_party = util_st_party.get_pvp_defense_pary_from_user_info( FenteRio.web.singleton._user_info );
        // Avatars named by the party are collected, then written into the self control's defense
        // team, which is read back into _pvp_defense_team.
        List<obj_container> avatar_container_list = new List<obj_container>();
        bool valid = util_avatar.get_exist_avatar_list_from_st_party( st_party, ref avatar_container_list );
        if ( false == valid )
        {
            log_reporter.ReportError( "failed to get avatar list from pvp st_party." );
            _get_pvp2_info_response = true;
            return;
        }
        control.update_pvp_defense_team( avatar_container_list );

        _pvp_defense_team = control.get_pvp_defense_team();      

        update_ui__rank();
        update_ui__league();
        update_ui__record();
        update_ui__team_power();
        update_ui__pvp_point();
        update_ui__enter_count();
        // The response flag is still false here, so this call returns at once; the cooltime
        // display first updates on the next Update.
        update_ui__cooltime_and_enabled();
        update_ui__refresh_opponent_cootime();

        // Opponents that came with the info packet fill the opponent slots; null shows the
        // no-opponent message.
        update_ui__search_result( packet._opponents );

        update_ui__notice();

        // Raised last, after the UI is filled, so the coroutine's follow-up sees complete data.
        _get_pvp2_info_response = true;
    }

    public void callback_on_mode_party_deploy( object[] p_parameters )
    {
        _get_mode_party_deploy_response = true;

        bool data_valid = (bool)p_parameters[ 0 ];
        if ( false == data_valid )
        {
            return;
        }
    }

    /// <summary>
    /// The flag is set before the validity check, so a failed search still counts as answered; on
    /// failure the opponent slots stay as they were.
    /// </summary>
    public void callback_on_pvp2_search_rep( object[] p_parameters )
    {
        _get_search_response = true;
        bool data_valid = (bool)p_parameters[ 0 ];
        if ( false == data_valid )
        {
            return;
        }

        FenteRio.st_matched_user_list st_matched_user_list = (FenteRio.st_matched_user_list)p_parameters[ 1 ];

        update_ui__search_result( st_matched_user_list );
    }

    public void callback_on_pvp2_get_reward_rep( object[] p_parameters )
    {
        bool data_valid = (bool)p_parameters[ 0 ];
        if ( false == data_valid )
        {
            return;
        }
  
        // The reward structure is read from parameter 2. The three amounts are cast to int and
        // handed to the reward popup along with this panel.
        FenteRio.st_pvp2_reward st_pvp2_reward = (FenteRio.st_pvp2_reward)p_parameters[2];
        if (null == st_pvp2_reward)
        {
            return;
        }

        int getHonor = (int)st_pvp2_reward._pvp_point;
        int getJewel = (int)st_pvp2_reward._cash;
        int getGold = (int)st_pvp2_reward._coin;

        mgr_gui.singleton.request_arena_reward(this, getHonor, getJewel, getGold);        
    }

    /// <summary>
    /// With _next_playtime null, the next Update treats entry as allowed and hides the cooldown
    /// labels.
    /// </summary>
    public void callback__remove_cooltime( object[] p_parameters )
    {
        bool data_valid = (bool)p_parameters[ 0 ];
        if ( false == data_valid )
        {
            return;
        }

        _next_playtime = null;
    }
    #endregion

    #region override
    /// <summary>
    /// Resources are released before the base finish.
    /// </summary>
    public override void request_finish()
    {
        release_resources();
        base.request_finish();
    }

    /// <summary>
    /// Locks input while the arena is open; on_click_back unlocks it.
    /// </summary>
    public override void start_panel()
    {
        mgr_input.singleton._lock = true;
        base.start_panel();
    }

    /// <summary>
    /// Runs the popup check after the base start.
    /// </summary>
    public override void start()
    {
        base.start();
        initialize__after_first_update();
    }

    public override void end_panel()
    {
        base.end_panel();
    }

    /// <summary>
    /// Returns null for every index.
    /// </summary>
    public override Transform get_ui_tf_by_index( int p_idx )
    {
        return null;
    }

    public override void apply_ui_by_index( int p_idx )
    {

    }

    /// <summary>
    /// Returns the fixed panel identifier from type_name.
    /// </summary>
    public override string type()
    {
        return type_name();
    }

    /// <summary>
    /// Fixed identifier of this panel type.
    /// </summary>
    public static string type_name()
    {
        return "pl_arena";
    }
    #endregion

}
