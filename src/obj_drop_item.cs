using UnityEngine;

/// <summary>
/// An item dropped on the field: tapped, it goes (after its fade, or at once when forced).
/// </summary>
public class obj_drop_item : MonoBehaviour
{
	public float _t_disappear = 0.5f;

	public void request_disappear()
	{
		Destroy(gameObject, _t_disappear);
	}

	public void request_force_disappear()
	{
		Destroy(gameObject);
	}
}
