using UnityEngine;

/// <summary>
/// A direction the player can choose in a quest step: tapping it reports its value to the step's
/// condition.
/// </summary>
public class qt_trigger_dir : MonoBehaviour
{
	public int _set_value;	// the direction it stands for (its condition's _code)
	public qt_condi _condi;
	public query_sel_dir _query;

	qt_obj _qt_obj;	// the tap target (mgr_input marks it clicked)

	void Start()
	{
		_qt_obj = GetComponent<qt_obj>();
		if (null == _qt_obj)
		{
			_qt_obj = gameObject.AddComponent<qt_obj>();
		}
	}

	void Update()
	{
		if (false == _qt_obj._b_clicked)
		{
			return;
		}
		_qt_obj._b_clicked = false;
		if (null != _query)
		{
			_query(this);
		}
	}
}
