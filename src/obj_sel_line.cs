using UnityEngine;

/// <summary>
/// The line drawn while dragging from the selected hero to a target (red when hostile), and the
/// mark under the selected hero (_obj_player, raised by _sel_height above the ground).
/// </summary>
public class obj_sel_line : MonoBehaviour
{
	public GameObject _obj_player;
	public float _sel_height;
	public Vector3 _v_from;
	public Vector3 _v_to;
	public bool _b_hostile;
	public GameObject _go_finish_from;
	public GameObject _go_finish_to;

	public void line_a_to_b(Vector3 p_from, Vector3 p_to, bool p_b_hostile)
	{
		_v_from = p_from;
		_v_to = p_to;
		_b_hostile = p_b_hostile;
	}

	/// <summary>
	/// The finished order: the line stays between the two objects until reset_finish.
	/// </summary>
	public void request_finish(GameObject p_from, GameObject p_to, bool p_b_hostile)
	{
		_go_finish_from = p_from;
		_go_finish_to = p_to;
		line_a_to_b(p_from.transform.position, p_to.transform.position, p_b_hostile);
		set_active(true);
	}

	public void reset_finish()
	{
		_go_finish_from = null;
		_go_finish_to = null;
	}

	public void set_active(bool p_val)
	{
		gameObject.SetActive(p_val);
	}

	public bool is_active()
	{
		return gameObject.activeSelf;
	}
}
