using UnityEngine;

public class ui_panel_shop : ui_panel_base
{
	public GameObject _tut_drag;		// the tutorial's drag prompt over the goods list
	public bool _b_tut_drag_finish;

	/// <summary>
	/// The tutorial asks for a drag: the prompt shows until the list is dragged.
	/// </summary>
	public void on_tut_drag()
	{
		if (null != _tut_drag && !_b_tut_drag_finish)
		{
			_tut_drag.SetActive(true);
		}
	}

	public bool is_tut_dragfinish()
	{
		return _b_tut_drag_finish;
	}

	/// <summary>
	/// The goods list's drag ended (its scroll view's callback).
	/// </summary>
	public void on_drag_finished()
	{
		_b_tut_drag_finish = true;
		if (null != _tut_drag)
		{
			_tut_drag.SetActive(false);
		}
	}
}
