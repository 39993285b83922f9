using UnityEngine;

/// <summary>
/// A fired skill in the world: the skill, who fired it and at whom. It strikes its target once,
/// for the skill's damage, and goes.
/// </summary>
public class trigger_skill : MonoBehaviour
{
	public storage_skill _info = new storage_skill();
	public obj_container _con_owner;
	public int _owner_cid = -1;
	public Transform _tf_target;
	public int _target_cid = -1;

	void Start()
	{
		obj_container _target = mgr_obj.singleton.get_obj_by_cid(_target_cid);
		if (null != _target && null != _con_owner && null != _info._info)
		{
			_target._last_hitter = _con_owner;
			_target.set_damage(_con_owner.calc_damage(_target) * _info._info.info_damage / 100);
		}
		Destroy(gameObject);
	}
}
