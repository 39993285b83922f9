using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A scene's own objects: what it shows, and a stage's team positions, camera points, battle
/// areas, parts, blocks and sieges that its quest steps use.
/// </summary>
public class db_scene : MonoBehaviour
{
	public GameObject[] _render_objs;

	public void set_active_render_obj(bool p_val)
	{
		foreach (GameObject _go in _render_objs)
		{
			_go.SetActive(p_val);
		}
	}

	/// <summary>
	/// Time since the player last touched the screen.
	/// </summary>
	public float _time_count;
	/// <summary>
	/// The lobby's props, turned by a drag while the hero info is not open.
	/// </summary>
	public Transform _trs_prop;
	public float _f_side_rate = 0.1f;
	/// <summary>
	/// Where the lobby's heroes stand, and the main camera's views: one for each hero slot's
	/// close-up, the last the lobby's whole view.
	/// </summary>
	public Transform[] _tf_hero_slot = new Transform[0];
	public Transform[] _tf_view_slot = new Transform[0];
	public int _view_slot = -1;
	/// <summary>
	/// A stage's team positions: one object a group, its children the slots (0 to 4).
	/// </summary>
	public Transform[] _tf_team_group = new Transform[0];
	public pd_look_game_point[] _pd_cam = new pd_look_game_point[0];	// camera points by index
	public Camera[] _cameras = new Camera[0];	// scene cameras, by the same index
	public obj_battle_area[] _battle_areas = new obj_battle_area[0];
	public GameObject[] _scene_parts = new GameObject[0];	// parts a quest step shows or hides
	public GameObject[] _blocks = new GameObject[0];	// walls that close the way
	/// <summary>
	/// Siege structures: one stands while its object is active; it collapses when destroyed or
	/// opened.
	/// </summary>
	public GameObject[] _sieges = new GameObject[0];

	query_empty _query_pd_cam;	// told when the production run ends
	Coroutine _co_pd_cam;
	Vector3 _v_pd_return_pos;	// the camera before the run, for return_cam_prod
	Quaternion _q_pd_return_rot;
	Transform _tf_pd_return_pos;
	Transform _tf_pd_return_target;
	e_camera_type _pd_return_type;

	void Update()
	{
		_time_count += Time.deltaTime;
	}

	/// <summary>
	/// p_move pixels of drag to the left turn the props that many tenths of a degree.
	/// </summary>
	public void request_move_lobby_side(float p_move)
	{
		_trs_prop.localRotation = Quaternion.Euler(0f, p_move * _f_side_rate, 0f);
	}

	public void request_view_slot_0() { request_view_slot(0); }
	public void request_view_slot_1() { request_view_slot(1); }
	public void request_view_slot_2() { request_view_slot(2); }
	public void request_view_slot_3() { request_view_slot(3); }
	public void request_view_slot_4() { request_view_slot(4); }
	public void request_view_slot_5() { request_view_slot(5); }

	void request_view_slot(int p_slot)
	{
		_view_slot = p_slot;
		dh_camera _cam = mgr_loader.singleton._dh_cam;
		if (null == _cam || _tf_view_slot.Length <= p_slot)
		{
			return;
		}
		_cam.transform.position = _tf_view_slot[p_slot].position;
		_cam.transform.rotation = _tf_view_slot[p_slot].rotation;
	}

	public Transform get_team_pos(int p_group, int p_idx)
	{
		if (p_group < 0 || _tf_team_group.Length <= p_group || null == _tf_team_group[p_group])
		{
			return null;
		}
		Transform _group = _tf_team_group[p_group];
		if (p_idx < 0 || _group.childCount <= p_idx)
		{
			return null;
		}
		return _group.GetChild(p_idx);
	}

	public pd_look_game_point get_camera_info(int p_idx)
	{
		return (0 <= p_idx && p_idx < _pd_cam.Length) ? _pd_cam[p_idx] : null;
	}

	public Camera get_camera(int p_idx)
	{
		return (0 <= p_idx && p_idx < _cameras.Length) ? _cameras[p_idx] : null;
	}

	public obj_battle_area get_battle_area(int p_idx)
	{
		return (0 <= p_idx && p_idx < _battle_areas.Length) ? _battle_areas[p_idx] : null;
	}

	public void set_active_scene(int p_idx, bool p_val)
	{
		if (0 <= p_idx && p_idx < _scene_parts.Length && null != _scene_parts[p_idx])
		{
			_scene_parts[p_idx].SetActive(p_val);
		}
	}

	public void active_block(int p_idx, bool p_val)
	{
		if (0 <= p_idx && p_idx < _blocks.Length && null != _blocks[p_idx])
		{
			_blocks[p_idx].SetActive(p_val);
		}
	}

	public void open_siege(int p_idx)
	{
		if (0 <= p_idx && p_idx < _sieges.Length && null != _sieges[p_idx])
		{
			_sieges[p_idx].SetActive(false);
		}
	}

	/// <summary>
	/// An index with no siege has nothing standing.
	/// </summary>
	public bool is_collapse_siege(int p_idx)
	{
		if (p_idx < 0 || _sieges.Length <= p_idx || null == _sieges[p_idx])
		{
			return true;
		}
		return false == _sieges[p_idx].activeSelf;
	}

	/// <summary>
	/// A production run: the camera goes through the listed camera points in order, each in its
	/// point's time (p_b_cut: cut to each and hold it that time), then p_query is told.
	/// </summary>
	public void build_pd_cam_list(query_empty p_query, List<int> p_lst_idx, bool p_b_cut)
	{
		dh_camera _cam = mgr_loader.singleton._dh_cam;
		if (null != _co_pd_cam)
		{
			StopCoroutine(_co_pd_cam);
		}
		_query_pd_cam = p_query;
		_v_pd_return_pos = _cam.transform.position;
		_q_pd_return_rot = _cam.transform.rotation;
		_tf_pd_return_pos = _cam._tf_view_pos;
		_tf_pd_return_target = _cam._tf_view_target;
		_pd_return_type = _cam._type;
		_cam.set_fc(true);
		_co_pd_cam = StartCoroutine(co_pd_cam(_cam, new List<int>(p_lst_idx), p_b_cut));
	}

	IEnumerator co_pd_cam(dh_camera p_cam, List<int> p_lst_idx, bool p_b_cut)
	{
		foreach (int _idx in p_lst_idx)
		{
			pd_look_game_point _pt = get_camera_info(_idx);
			if (null == _pt)
			{
				continue;
			}
			if (p_b_cut)
			{
				p_cam.setting_cam(_pt.transform, _pt._tf_target);
				yield return new WaitForSeconds(_pt._time);
				continue;
			}
			bool _b_arrived = false;
			p_cam.swich_cam(_pt.transform, _pt._tf_target, _pt._time, delegate() { _b_arrived = true; });
			while (false == _b_arrived)
			{
				yield return null;
			}
		}
		_co_pd_cam = null;
		end_pd_cam();
	}

	void end_pd_cam()
	{
		query_empty _query = _query_pd_cam;
		_query_pd_cam = null;
		if (null != _query)
		{
			_query();
		}
	}

	/// <summary>
	/// The camera goes back to where it was before the production run (a run still going stops
	/// and reports its end).
	/// </summary>
	public void return_cam_prod()
	{
		dh_camera _cam = mgr_loader.singleton._dh_cam;
		if (null != _co_pd_cam)
		{
			StopCoroutine(_co_pd_cam);
			_co_pd_cam = null;
			end_pd_cam();
		}
		_cam.stop_switch();
		_cam._tf_view_pos = _tf_pd_return_pos;
		_cam._tf_view_target = _tf_pd_return_target;
		_cam.transform.position = _v_pd_return_pos;
		_cam.transform.rotation = _q_pd_return_rot;
		_cam._type = _pd_return_type;
	}
}
