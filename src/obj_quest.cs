using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// A quest being played: its steps are the qt_transition components under it, run one at a time
/// by a state machine over StateID.qt_*. A step runs its conditions (check_rule) while its fail
/// conditions are watched (check_fail), then its completing conditions (check_complete); then the
/// step set_transition chose, else the next one, starts. After the last step the quest is cleared
/// (qt_reward); cleared or failed, the played quest's end goes to the server, then the lobby.
/// </summary>
public class obj_quest : MonoBehaviour
{
	public bool _b_ctl_ui_load;
	public bool _b_expire;	// its time is up (_e_check_time waits on it)
	public float _time_limit;	// seconds of play before it expires, 0: none
	public float _t_play;
	public StateID _state = StateID.qt_wait;
	public qt_transition[] _transitions = new qt_transition[0];
	public int _idx_trans = 0;
	public int _next_trans = -1;	// the step set_transition chose
	bool _b_end_sent;

	private info_quest _info_quest;
	private info_quest_form _info_form;

	/// <summary>
	/// The quest p_quest_id of table_quest with its form; its steps are the transitions under it.
	/// </summary>
	public void set_info(int p_quest_id)
	{
		_info_quest = table_quest.singleton.find_quest(p_quest_id);
		_info_form = null == _info_quest ? null : table_quest_form.singleton.find_quest_form(_info_quest.info_quest_form_idx);
		_transitions = GetComponentsInChildren<qt_transition>(true);
	}

	static readonly string[] s_lists = { "condi", "fail", "complete" };

	/// <summary>
	/// The quest's script (quest/quest_ID): one condition a row: its step, its list (condi: the
	/// step's conditions, fail: its fail conditions, complete: its completing ones), its kind,
	/// then its fields as name=value (a list's values comma-separated). Each step becomes a
	/// transition under the quest; a time check's _time is the quest's time limit.
	/// </summary>
	public void load_script(int p_quest_id)
	{
		List<List<qt_condi>[]> _steps = new List<List<qt_condi>[]>();
		foreach (string[] _row in table_text.read_rows("quest", "quest/quest_" + p_quest_id))
		{
			int _step = int.Parse(_row[0]);
			while (_steps.Count <= _step)
			{
				_steps.Add(new List<qt_condi>[] { new List<qt_condi>(), new List<qt_condi>(), new List<qt_condi>() });
			}
			qt_condi _condi = new qt_condi();
			_condi._type = (e_qt_condi)Enum.Parse(typeof(e_qt_condi), _row[2]);
			for (int _i = 3; _i < _row.Length; ++_i)
			{
				set_field(_condi, _row[_i].Split('='));
			}
			_steps[_step][Array.IndexOf(s_lists, _row[1])].Add(_condi);
			if (e_qt_condi._e_check_time == _condi._type)
			{
				_time_limit = _condi._time;
			}
		}
		foreach (List<qt_condi>[] _lists in _steps)
		{
			GameObject _go = new GameObject("step_" + transform.childCount);
			_go.transform.parent = transform;
			qt_transition _trans = _go.AddComponent<qt_transition>();
			_trans._owner = this;
			_trans._condi = _lists[0].ToArray();
			_trans._fail_condi = _lists[1].ToArray();
			_trans._condi_p_complete = _lists[2].ToArray();
		}
		_transitions = GetComponentsInChildren<qt_transition>(true);
	}

	// a number, a flag, an enum's value by name, or a list of numbers
	static void set_field(qt_condi p_condi, string[] p_pair)
	{
		FieldInfo _f = typeof(qt_condi).GetField(p_pair[0]);
		object _val;
		if (typeof(List<int>) == _f.FieldType)
		{
			_val = new List<int>(Array.ConvertAll(p_pair[1].Split(','), int.Parse));
		}
		else if (_f.FieldType.IsEnum)
		{
			_val = Enum.Parse(_f.FieldType, p_pair[1]);
		}
		else
		{
			_val = Convert.ChangeType(p_pair[1], _f.FieldType, CultureInfo.InvariantCulture);
		}
		_f.SetValue(p_condi, _val);
	}

	public info_quest get_info_quest()
	{
		return _info_quest;
	}

	public info_quest_form get_form()
	{
		return _info_form;
	}

	public int get_quest_id()
	{
		return null == _info_quest ? 0 : _info_quest.info_id;
	}

	public qt_transition get_transition()
	{
		if (_idx_trans < 0 || _transitions.Length <= _idx_trans)
		{
			return null;
		}
		return _transitions[_idx_trans];
	}

	/// <summary>
	/// The step p_code (its index) runs after the current one ends; false when there is none.
	/// </summary>
	public bool set_transition(int p_code)
	{
		if (p_code < 0 || _transitions.Length <= p_code)
		{
			return false;
		}
		_next_trans = p_code;
		return true;
	}

	public void change_state(StateID p_state)
	{
		_state = p_state;
	}

	// the stage's characters go and the lobby loads as after login
	static void to_lobby()
	{
		mgr_quest.singleton.clear_all_avatar();
		mgr_blackboard.singleton._save_pl_info._e_type = ui_panel_info.e_type._lobby;
		mgr_gui.singleton.request_exit_game();
	}

	void Update()
	{
		if (StateID.qt_process == _state || StateID.qt_complete == _state)
		{
			_t_play += Time.deltaTime;
			if (0f < _time_limit && _time_limit <= _t_play)
			{
				_b_expire = true;
			}
		}

		qt_transition trans = get_transition();
		switch (_state)
		{
		case StateID.qt_wait:
			// the quest waits for its scene's load; the played one keeps the player's data before it
			if (null != mgr_loader.singleton && -1 == mgr_loader.singleton.m_next_scene)
			{
				if (mgr_quest.singleton._active_quest == this)
				{
					util_user_data.get_current_user_data(ref mgr_quest.singleton._prev_data_for_result._user_data);
				}
				change_state(StateID.qt_start);
			}
			break;
		case StateID.qt_start:
			change_state(null == trans ? StateID.qt_reward : StateID.qt_process);
			break;
		case StateID.qt_process:
			// a condition may move the quest itself (next transition): its state stands
			if (trans.check_fail())
			{
				if (StateID.qt_process == _state)
				{
					change_state(StateID.qt_fail);
				}
			}
			else if (trans.check_rule() && StateID.qt_process == _state)
			{
				change_state(StateID.qt_complete);
			}
			break;
		case StateID.qt_complete:
			if (trans.check_complete() && StateID.qt_complete == _state)
			{
				change_state(StateID.qt_end);
			}
			break;
		case StateID.qt_end:
			_idx_trans = -1 < _next_trans ? _next_trans : _idx_trans + 1;
			_next_trans = -1;
			change_state(StateID.qt_start);
			break;
		case StateID.qt_reward:
		case StateID.qt_fail:
			// the played quest's end goes to the server once; on its reply the player goes back
			// to the lobby and the quest is removed
			if (mgr_quest.singleton._active_quest == this && !_b_end_sent)
			{
				_b_end_sent = true;
				mgr_quest.singleton.request_quest_end(get_quest_id(), StateID.qt_reward == _state ? FenteRio.e_quest_end_type.e_succeed : FenteRio.e_quest_end_type.e_fail, null, to_lobby, true);
			}
			break;
		case StateID.qt_remove_quest:
			if (mgr_quest.singleton._active_quest == this)
			{
				mgr_quest.singleton._active_quest = null;
			}
			if (mgr_quest.singleton._active_tut == this)
			{
				mgr_quest.singleton._active_tut = null;
			}
			Destroy(gameObject);
			break;
		}
	}
}
