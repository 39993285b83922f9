using UnityEngine;

/// <summary>
/// The scene's cameras: the render-to-texture camera that draws 3D figures into UI panels is
/// switched on and off here; the main camera follows a character or holds the view a quest step
/// sets, moves between views and shakes.
/// </summary>
public class dh_camera : MonoBehaviour
{
	public Camera _cam_rtt;
	/// <summary>
	/// The follow view: how far behind and how high above its target.
	/// </summary>
	public float m_distance = 9.0f;
	public float m_height = 8.0f;
	public Camera _camera;
	public obj_container _follow;
	/// <summary>
	/// _follow: behind the followed character; _force: kept on the view a quest step set.
	/// </summary>
	public e_camera_type _type = e_camera_type._follow;
	public Transform _tf_view_pos;	// the view setting_cam / swich_cam gave: where it stands
	public Transform _tf_view_target;	// and what it looks at
	/// <summary>
	/// How fast the camera closes on its goal (per second); 0 puts it there at once.
	/// </summary>
	public float _dist_damping;
	public int _idx_switch_cam = -1;	// the scene camera point last switched to
	/// <summary>
	/// The part of the rig that the shake moves and that orbits (this object unless the scene
	/// gives another); the shake is an iTween "shake" on it, so iTween.Stop ends it.
	/// </summary>
	public Transform _orbit_cam;
	public Transform _tf_orbit_center;
	public float _orbit_dist;
	public Vector3 _v_amount = new Vector3(0.3f, 0.3f, 0f);	// the shake's reach on each axis

	iTween _shake;
	float _shake_time;
	Vector3 _v_shake_amount;
	Vector3 _v_shake;	// the offset the shake gave last frame
	Coroutine _co_switch;	// a swich_cam under way

	public void set_active_rtt(bool p_active)
	{
		if (null != _cam_rtt)
		{
			_cam_rtt.enabled = p_active;
		}
	}

	public void set_follow(obj_container p_con)
	{
		_follow = p_con;
	}

	void Awake()
	{
		if (null == _orbit_cam)
		{
			_orbit_cam = transform;
		}
	}

	public void set_fc(bool p_force)
	{
		_type = p_force ? e_camera_type._force : e_camera_type._follow;
	}

	public void set_idx_switch_cam(int p_idx)
	{
		_idx_switch_cam = p_idx;
	}

	/// <summary>
	/// The camera stands at p_pos looking at p_target, now.
	/// </summary>
	public void setting_cam(Transform p_pos, Transform p_target)
	{
		stop_switch();
		_tf_view_pos = p_pos;
		_tf_view_target = p_target;
		transform.position = p_pos.position;
		transform.LookAt(p_target);
	}

	public void stop_switch()
	{
		if (null != _co_switch)
		{
			StopCoroutine(_co_switch);
			_co_switch = null;
		}
	}

	/// <summary>
	/// The camera moves to p_pos over p_time, looking at p_target, then p_query is told.
	/// </summary>
	public void swich_cam(Transform p_pos, Transform p_target, float p_time, query_empty p_query)
	{
		stop_switch();
		_tf_view_pos = p_pos;
		_tf_view_target = p_target;
		_co_switch = StartCoroutine(co_switch(p_time, p_query));
	}

	System.Collections.IEnumerator co_switch(float p_time, query_empty p_query)
	{
		Vector3 _v_from = transform.position;
		Quaternion _q_from = transform.rotation;
		for (float _t = 0f; _t < p_time; _t += Time.deltaTime)
		{
			transform.position = Vector3.Lerp(_v_from, _tf_view_pos.position, _t / p_time);
			transform.rotation = Quaternion.Slerp(_q_from, Quaternion.LookRotation(_tf_view_target.position - _tf_view_pos.position), _t / p_time);
			yield return null;
		}
		transform.position = _tf_view_pos.position;
		transform.LookAt(_tf_view_target);
		_co_switch = null;
		if (null != p_query)
		{
			p_query();
		}
	}

	/// <summary>
	/// The orbit turns around p_target at p_pos's distance; the camera goes to p_pos.
	/// </summary>
	public void switch_orbit_cam_min_max(Transform p_pos, Transform p_target)
	{
		_tf_orbit_center = p_target;
		_orbit_dist = Vector3.Distance(p_pos.position, p_target.position);
		setting_cam(p_pos, p_target);
	}

	/// <summary>
	/// Shakes the orbit camera by up to p_amount on each axis for p_time seconds.
	/// </summary>
	public void request_shake(Vector3 p_amount, float p_time)
	{
		if (null == _orbit_cam)
		{
			return;
		}
		iTween.Stop(_orbit_cam.gameObject, "shake");
		_shake = _orbit_cam.gameObject.AddComponent<iTween>();
		_shake.type = "shake";
		_shake.method = "Position";
		_shake_time = p_time;
		_v_shake_amount = p_amount;
	}

	/// <summary>
	/// Follows the character, or holds (closes on) the view set; then the shake on top.
	/// </summary>
	void LateUpdate()
	{
		if (null != _orbit_cam)
		{
			_orbit_cam.position -= _v_shake;
		}
		_v_shake = Vector3.zero;

		// A switch under way moves the camera itself.
		if (null == _co_switch && _type == e_camera_type._follow && null != _follow)
		{
			Vector3 _v_target = _follow.get_pos();
			move_to(_v_target - _follow.transform.forward * m_distance + Vector3.up * m_height);
			transform.LookAt(_v_target);
		}
		else if (null == _co_switch && null != _tf_view_pos && null != _tf_view_target)
		{
			move_to(_tf_view_pos.position);
			transform.LookAt(_tf_view_target);
		}

		if (null == _shake || null == _orbit_cam)
		{
			return;
		}
		_shake_time -= Time.deltaTime;
		if (_shake_time <= 0f)
		{
			Destroy(_shake);
			_shake = null;
			return;
		}
		_v_shake = new Vector3(Random.Range(-_v_shake_amount.x, _v_shake_amount.x), Random.Range(-_v_shake_amount.y, _v_shake_amount.y), Random.Range(-_v_shake_amount.z, _v_shake_amount.z));
		_orbit_cam.position += _v_shake;
	}

	void move_to(Vector3 p_goal)
	{
		if (_dist_damping <= 0f)
		{
			transform.position = p_goal;
			return;
		}
		transform.position = Vector3.Lerp(transform.position, p_goal, _dist_damping * Time.deltaTime);
	}
}
