/*
 * Opens the chat panel in the screen's centre; while _pl_chatting still holds a panel, a further
 * request does nothing.
 */
using UnityEngine;

/// <summary>
/// The chat, from the lobby.
/// </summary>
public partial class mgr_gui : MonoBehaviour
{
	public void request_chatting()
	{
		if (null != _pl_chatting)
		{
			return;
		}
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_chatting", e_ui_anchor._e_center);
		// The reference is kept before start_panel, so the check above sees this panel.
		_pl_chatting = any.GetComponent<ui_panel_chatting>();
		_pl_chatting.start_panel();
	}
}
