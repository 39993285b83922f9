using UnityEngine;

/// <summary>
/// The player's control over a team of characters.
/// </summary>
public class obj_control : MonoBehaviour
{
	public GameObject[] _team_objs;
	public bool _b_uichar_3d_team;

	public void set_active_team(bool p_val)
	{
		foreach (GameObject _go in _team_objs)
		{
			_go.SetActive(p_val);
		}
	}

	public void set_uichar_3d_team(bool p_val)
	{
		_b_uichar_3d_team = p_val;
	}
}
