using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A formation: its slots are the transforms in _lst_pos (children placed around this object);
/// set_trans moves and turns the whole formation, reset takes it back to where it started.
/// </summary>
public class obj_pos_data : MonoBehaviour
{
	public List<Transform> _lst_pos = new List<Transform>();

	Vector3 _v_start;
	Quaternion _q_start = Quaternion.identity;
	bool _b_start;

	public void set_trans(Vector3 p_pos, Quaternion p_rot)
	{
		if (!_b_start)
		{
			_v_start = transform.position;
			_q_start = transform.rotation;
			_b_start = true;
		}
		transform.position = p_pos;
		transform.rotation = p_rot;
	}

	public Transform get_trans_by_idx(int p_idx)
	{
		if (p_idx < 0 || _lst_pos.Count <= p_idx)
		{
			return null;
		}
		return _lst_pos[p_idx];
	}

	public void reset()
	{
		if (_b_start)
		{
			transform.position = _v_start;
			transform.rotation = _q_start;
		}
	}
}
