// Stand-in for NGUI's UICamera, the UI's event system, for drags only (clicks come from the
// host): a press starts a drag on the topmost active scroll view whose clip region holds the
// point (screen points are UI units from the screen's centre); while the button is held, each
// move drags it.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	UIScrollView m_pressed;
	Vector3 m_last;

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			m_pressed = null;
			foreach (UIScrollView _view in FindObjectsOfType<UIScrollView>())
				if (_view.isActiveAndEnabled && _view.contains(Input.mousePosition)) m_pressed = _view;
			m_last = Input.mousePosition;
		}
		else if (m_pressed != null && Input.GetMouseButton(0))
		{
			Vector3 _delta = Input.mousePosition - m_last;
			m_last = Input.mousePosition;
			if (_delta != Vector3.zero) m_pressed.Drag(new Vector2(_delta.x, _delta.y));
		}
		else
		{
			m_pressed = null;
		}
	}
}
