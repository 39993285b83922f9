/// <summary>
/// Quest form steps numbered 0 to 29 by position, from _none to _cam_switch_end_3. _default is
/// declared equal to _none, so both names share 0 and ToString cannot tell them apart.
/// </summary>
public enum e_quest_form_type
{
    _none,

    _load_scene,

    _active_scene_1,

    _player_pos_1,

    _cam_pos_1,

    _enemy_pos_1,

    _start_move_1,

    _trigger_pos_1,

    _end_move_1,

    _active_scene_2,

    _player_pos_2,

    _cam_pos_2,

    _enemy_pos_2,

    _start_move_2,

    _trigger_pos_2,

    _end_move_2,

    _active_scene_3,

    _player_pos_3,

    _cam_pos_3,

    _enemy_pos_3,

    _start_move_3,

    _start_dgs,

    _end_dgs,

    _check_quest,

    _cam_switch_start_1,

    _cam_switch_end_1,

    _cam_switch_start_2,

    _cam_switch_end_2,

    _cam_switch_start_3,

    _cam_switch_end_3,

    _default = _none	// qt_transition.cs's name for _none
}
