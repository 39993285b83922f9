using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A number drawn with digit images (mgr_gui's _sprite_image_number, one per digit), laid out left
/// to right inside the widget it is placed in.
/// </summary>
public class ui_image_number : MonoBehaviour
{
	private List<UISprite> _digit_list = new List<UISprite>();

	public List<UISprite> get_digit_list()
	{
		return _digit_list;
	}

	public void set_data(int p_number, UIWidget p_transforminfo)
	{
		util_common.set_parent(p_transforminfo.transform, transform);
		for (int i = 0; i < _digit_list.Count; ++i)
		{
			Destroy(_digit_list[i].gameObject);
		}
		_digit_list.Clear();

		string digits = p_number.ToString();
		for (int i = 0; i < digits.Length; ++i)
		{
			UISprite digit = (UISprite)Instantiate(mgr_gui.singleton._sprite_image_number[digits[i] - '0']);
			util_common.set_parent(transform, digit.transform);
			digit.transform.localPosition = new Vector3(i * digit.width, 0f, 0f);
			digit.depth = p_transforminfo.depth + 1;
			_digit_list.Add(digit);
		}
	}
}
