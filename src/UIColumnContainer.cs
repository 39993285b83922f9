/*
 * Holds one column's data list and a reference to a lent slot, and builds a slot-sized UIWidget
 * under the given parent for the grid to position. The slot is only referenced and is never
 * created here. finalize drops that reference and destroys the widget immediately, so
 * get_local_pos_x, get_width and get_transform must not be called afterwards.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds one column's data and an empty widget sized like a slot. The grid positions this widget, and
/// the lent slot is parented under it.
/// </summary>
public class UIColumnContainer
{
	//
	// interface
	//
	UIWidget _dummy_widget;
	private int _index;
	private UIDragScrollViewSlotHorizontal _slot;
	private List<object> _data_list = new List<object>();

	//
	// interface
	//
	public		UIColumnContainer(int p_index, int p_width, int p_height, Transform p_parent_transform)
	{
		_index = p_index;

		_data_list.Clear();
		GameObject z_object = new GameObject();
		z_object.name = "columncontainer_dummy";
		z_object.layer = LayerMask.NameToLayer("layer_ui_2d");
		_dummy_widget = z_object.AddComponent("UIWidget") as UIWidget;
		_dummy_widget.width		= p_width;
		_dummy_widget.height	= p_height;
		util_common.set_parent(p_parent_transform, _dummy_widget.transform);
	}
	public void	add_data(object p_data)
	{
		_data_list.Add(p_data);
	}
	public void	finalize()
	{
		// Dropping the reference before destroying lets the slot outlive this container; whoever
		// lent it still owns it.
		clear_slot();
		Object.DestroyImmediate(_dummy_widget.gameObject);
	}
	public UIDragScrollViewSlotHorizontal get_slot()
	{
		return _slot;
	}
	public void	set_slot(UIDragScrollViewSlotHorizontal p_slot)
	{
		_slot = p_slot;
	}
	public List<object>	get_data_list()
	{
		return _data_list;
	}
	/// <summary>
	/// Forgets the slot without touching it; get_slot returns null until set_slot is called again.
	/// </summary>
	public void	clear_slot()
	{
		_slot = null;
	}
	public int	get_index()
	{
		return _index;
	}
	public float get_local_pos_x()
	{
		return _dummy_widget.transform.localPosition.x;
	}
	public int get_width()
	{
		return _dummy_widget.width;
	}
	public Transform get_transform()
	{
		return _dummy_widget.transform;
	}
}
