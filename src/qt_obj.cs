using UnityEngine;

/// <summary>
/// An object of a quest step that the player can tap; the step's condition reads the tap.
/// </summary>
public class qt_obj : MonoBehaviour
{
	public bool _b_clicked;

	public void evt_click()
	{
		_b_clicked = true;
	}
}
