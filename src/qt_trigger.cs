using UnityEngine;

/// <summary>
/// A quest step's trigger area: a character walking into it is reported to the step's condition.
/// </summary>
public class qt_trigger : MonoBehaviour
{
	public qt_condi _condi;	// the condition waiting on this trigger
	public query_enter _query;	// told who entered

	void Awake()
	{
		// Its area is a trigger box, so it reports characters without blocking them.
		BoxCollider _box = GetComponent<BoxCollider>();
		if (null != _box)
		{
			_box.isTrigger = true;
		}
	}

	void OnTriggerEnter(Collider p_other)
	{
		obj_container _con = p_other.gameObject.GetComponentInParent<obj_container>();
		if (null == _con || null == _query)
		{
			return;
		}
		_query(this, _con);
	}
}
