using UnityEngine;

/// <summary>
/// A scene's own objects: what it shows.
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
}
