using System.Collections.Generic;
using UnityEngine;
using FenteRio;

/// <summary>
/// One condition of a quest step: its data come from the stage's script; qt_transition runs its
/// one-shot action once (_start) and polls _complete, which the callbacks below set when the
/// action's answer arrives.
/// </summary>
public class qt_condi
{
	public e_qt_condi _type;
	public int _code;	// the UI target's index, the target npc's code, a message's
	public int _reward;	// the step's reward (a gacha id, a skill)
	public bool _start;	// its one-shot action has run
	public bool _complete;	// met: the step may advance
	public int _block;	// 1: met but does not end the step
	public qt_condi[] _child_condi = new qt_condi[0];	// checked by check_rule_sub once this one is met

	// what it acts on
	public e_quest_form_type _form;	// a value taken from the quest's form instead of the script's
	public info_quest_form _quest_form;	// the form _e_check_info compares against
	public int _res_idx;	// a resource: scene, enemy package, trigger, string
	public List<int> _lst_res = new List<int>();	// resources by index (enemy ids, cameras, siege parts)
	public int _tf_group;	// a team position group of the scene
	public List<int> _lst_tf_index = new List<int>();	// positions within the group
	public int _camera;
	public int _battle_area;
	public e_friendship _e_friendship;
	public StateID _state;
	public bool _boolean;
	public int _delete;	// > 0: remove what the kind shows
	public Color _color;
	public float _alpha;
	public obj_container _obj_con;	// the character it waits on (the boss of a production)
	public List<change_ani_data> _lst_ani_dat = new List<change_ani_data>();
	public List<move_path_data> _lst_move_dat = new List<move_path_data>();

	// sub kinds
	public e_sub_hunt _type_hunt;
	public e_sub_kill _type_kill;
	public e_sub_del _type_delete;
	public e_sub_layer _type_layer;
	public e_sub_send_net_cmd _type_net_cmd;
	public e_sub_check_info _type_check_info;
	public e_qt_interface _e_qt_interface;
	public e_qt_tutorial _e_qt_tut;
	public e_qt_act_tutorial _e_qt_tut_action;

	// counters and timers
	public int _count;
	public int _limit_count;
	public int _keep_count;	// creation keeps this many alive
	public float _time;
	public float _interval_time;	// between two creations
	public float _t_cur;
	public bool _rnd;	// create at random positions
	public bool _external_input;	// _count and _is_loaded_all are set from outside

	// created characters
	public bool _is_loaded_all;
	public bool _build_active_team;	// the created characters become the player's team
	public List<obj_container> _lst_comp_con = new List<obj_container>();	// created and loaded

	/// <summary>
	/// The enemy created p_idx-th is p_res (grows the list as needed).
	/// </summary>
	public void set_res_lst(int p_idx, int p_res)
	{
		while(_lst_res.Count <= p_idx)
		{
			_lst_res.Add(0);
		}
		_lst_res[p_idx] = p_res;
	}

	/// <summary>
	/// Every requested creation has loaded: set outright, or once _lst_comp_con holds _limit_count.
	/// </summary>
	public bool is_loaded_all()
	{
		if(!_is_loaded_all && _lst_comp_con.Count >= _limit_count)
		{
			_is_loaded_all = true;
		}
		return _is_loaded_all;
	}

	/// <summary>
	/// The state _type_check_info names is reached (_e_none: nothing to wait for).
	/// </summary>
	public bool is_check_info()
	{
		switch(_type_check_info)
		{
		case e_sub_check_info._e_clear_quest:
			// the quest the form names (else _code) is among the completed ones
			int l_quest = _code;
			if(null != _quest_form && e_quest_form_type._none != _form)
			{
				l_quest = _quest_form.get_value(_form);
			}
			return web.singleton._user_info.get_quest_info()._completed_idx_list.Contains((uint)l_quest);
		case e_sub_check_info._e_main_lobby:
			return is_shown(mgr_gui.singleton._pl_lobby_br);
		case e_sub_check_info._e_player_level:
			return util_user_data.get_current_user_level() >= _limit_count;
		case e_sub_check_info._e_dungeon_list:
			return is_shown(mgr_gui.singleton.get_ui_pl(ui_panel_local_map.type_name()));
		case e_sub_check_info._e_skill_mp:
			return mgr_gui.singleton.is_fill_skill_cost(_code);
		case e_sub_check_info._e_gacha_result:
			return is_shown(mgr_gui.singleton._pl_gacha_result);
		case e_sub_check_info._e_hud_reward:
			return is_shown(mgr_gui.singleton._pl_hud_reward);
		}
		return true;
	}

	static bool is_shown(MonoBehaviour p_panel)
	{
		return null != p_panel && p_panel.gameObject.activeInHierarchy;
	}

	// the answers of the kinds' actions: each one completes the condition

	public void callback_interface()
	{
		_complete = true;
	}

	public void callback_arrive()
	{
		_complete = true;
	}

	public void callback_pd_cam()
	{
		_complete = true;
	}

	public void callback_net_cmd()
	{
		_complete = true;
	}

	public void query_scene(scene_info p_info)
	{
		_complete = true;
	}

	public void query_enter(qt_trigger p_tri, obj_container p_con)
	{
		_complete = true;
	}

	public void query_sel_dir(qt_trigger_dir p_tri)
	{
		_complete = true;
	}

	/// <summary>
	/// One mover arrived: met when _limit_count have (the first, for no limit).
	/// </summary>
	public void qt_query_arrive(obj_container p_con, e_event_move p_evt, Vector3 p_v_target)
	{
		if(e_event_move._e_arrive != p_evt)
		{
			return;
		}
		++_count;
		if(_count >= _limit_count)
		{
			_complete = true;
		}
	}
}
