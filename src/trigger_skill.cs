using UnityEngine;

/// <summary>
/// A fired skill in the world: the skill, who fired it and at whom.
/// </summary>
public class trigger_skill : MonoBehaviour
{
	public storage_skill _info = new storage_skill();
	public obj_container _con_owner;
	public int _owner_cid = -1;
	public Transform _tf_target;
	public int _target_cid = -1;
}
