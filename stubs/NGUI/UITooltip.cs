// Stand-in for NGUI's UITooltip: the one tooltip in the scene. ShowText puts text on its label and
// shows it; null or empty text hides it.
using UnityEngine;

public class UITooltip : MonoBehaviour
{
	static UITooltip s_instance;

	public UILabel text;

	void Awake() { s_instance = this; }

	void OnDestroy() { if (s_instance == this) s_instance = null; }

	public static void ShowText(string p_text)
	{
		if (s_instance == null || s_instance.text == null) return;
		s_instance.text.text = p_text;
		s_instance.text.alpha = string.IsNullOrEmpty(p_text) ? 0f : 1f;
	}
}
