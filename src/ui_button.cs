using UnityEngine;

/// <summary>
/// A common button (mgr_gui's prefab): its caption, and a click that calls a method of the
/// receiver by name. It takes the size of the slot it is placed in.
/// </summary>
public class ui_button : MonoBehaviour
{
	public UIButton _button;
	public UISprite _sprite_bg;
	public UILabel _label;
	/// <summary>
	/// The mark that something waits behind the button.
	/// </summary>
	public UISprite _sprite_notice;

	/// <summary>
	/// A null caption keeps the prefab's own.
	/// </summary>
	public void set_data(string p_caption, UIWidget p_transforminfo, MonoBehaviour p_receiver, string p_method)
	{
		if (null != p_caption)
		{
			_label.text = p_caption;
		}
		_sprite_bg.SetDimensions(p_transforminfo.width, p_transforminfo.height);
		_button.onClick.Clear();
		_button.onClick.Add(new EventDelegate(p_receiver, p_method));
	}

	public void set_notice(bool p_exist)
	{
		util_common.set_active(_sprite_notice.gameObject, p_exist);
	}
}
