using UnityEngine;

/// <summary>
/// One attack position around a target (_owner): its index, its transform, and the attacker
/// holding it (null while free).
/// </summary>
public class atk_lock
{
	public int _idx;
	public Transform _tm;
	public obj_container _owner;
	public obj_container _con;

	public void reset()
	{
		_con = null;
	}
}
