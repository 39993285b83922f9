using UnityEngine;

/// <summary>
/// One animation of a play-animation step: who plays it (friends or enemies), which and how.
/// </summary>
public class change_ani_data
{
	public e_friendship _type;
	public e_anim _type_ani;
	public int _index;
	public WrapMode _mode;
	public float _speed = 1.0f;

	/// <summary>
	/// An entry left at the invalid side (the default) is off.
	/// </summary>
	public bool is_enable()
	{
		return e_friendship._e_invalid < _type && _type < e_friendship._e_max;
	}
}
