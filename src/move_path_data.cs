/// <summary>
/// One move of a move-path step: the side (_type) that goes to the scene's team positions
/// _tf_group; _limit is how many were sent, the arrivals the step waits for.
/// </summary>
public class move_path_data
{
	public e_friendship _type;
	public int _tf_group;
	public int _limit;

	/// <summary>
	/// An entry left at the invalid side (the default) is off.
	/// </summary>
	public bool is_enable()
	{
		return e_friendship._e_invalid < _type && _type < e_friendship._e_max;
	}

	public void set_limit(int p_limit)
	{
		_limit = p_limit;
	}
}
