/*
 * Shows a vertically scrolling list of data on a fixed pool of slot objects, and gives a slot only
 * to rows near the panel's view. initialize records the panel's starting scroll state, fills the
 * pool and sizes the grid cells from a hidden template slot. make_list builds one UIRowContainer
 * per frame from the data. Each LateUpdate, update_list moves slots between off-screen and
 * on-screen rows. initialize must come before make_list, because row size and capacity come from
 * the template slot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIDragScrollViewListVertical : MonoBehaviour
{
	//
	// interface
	//
	public UIPanel 			_panel;
	public UIGrid 			_grid;
	public UIWidget 		_unused_container;
	public UIDragScrollViewSlotVertical _prefab_ui_slot_container;

	/// <summary>
	/// Hidden template copy. It sets the grid cell size, each row's size, and, through its target
	/// count, how many items a row holds.
	/// </summary>
	private UIDragScrollViewSlotVertical	_dummy_slot_for_width_height;

	//
	// private
	//
	private int	_max_number_of_ui_slot_in_view;

	/// <summary>
	/// Stopped by make_list and finalize, so an older build cannot add rows after the list is
	/// cleared.
	/// </summary>
	private IEnumerator		_coroutine__make_list;
	private List<UIRowContainer> _row_container_list = new List<UIRowContainer>();
	/// <summary>
	/// Unused slots, kept inactive under _unused_container. The stack plus the used list make up
	/// the whole pool.
	/// </summary>
	private Stack<UIDragScrollViewSlotVertical> _unused__ui_slot_container__list = new Stack<UIDragScrollViewSlotVertical>();
	private List<UIDragScrollViewSlotVertical> _used__ui_slot_container__list = new List<UIDragScrollViewSlotVertical>();

	/// <summary>
	/// Panel scroll state captured in initialize and restored by initialize_list_position.
	/// </summary>
	Vector2 _initial_offset;
	Vector3 _initial_localposition;

	//
	// unity message
	//
	void LateUpdate()
	{
		update_list();
	}

	//
	// interface
	//
	public UIRowContainer get_first_row_container()
	{
		if(null == _row_container_list || _row_container_list.Count <= 0)
			return null;
		return _row_container_list[0];
	}
	public void initialize(int p_max_number_of_ui_slot_in_view)
	{
		_initial_offset = _panel.clipOffset;
		_initial_localposition = _panel.transform.localPosition;

		_max_number_of_ui_slot_in_view = p_max_number_of_ui_slot_in_view;

		for (int i = 0; i < _max_number_of_ui_slot_in_view; i++)
		{
			UIDragScrollViewSlotVertical z_ui_slot_container = (UIDragScrollViewSlotVertical)Instantiate(_prefab_ui_slot_container);

			if(null == z_ui_slot_container)
			{
				log_reporter.ReportError("failed to instantiate UIDragScrollViewSlotVertical");
				continue;
			}
			// Every created slot starts in the pool. A null copy is logged and left out, which
			// shrinks the pool.
			return_slot_container_to_unused_list(z_ui_slot_container);
		}

		_dummy_slot_for_width_height = (UIDragScrollViewSlotVertical)Instantiate(_prefab_ui_slot_container);
		util_common.set_active(_dummy_slot_for_width_height.gameObject, false);
		util_common.set_parent(this.transform, _dummy_slot_for_width_height.transform);

		_grid.cellWidth		= _dummy_slot_for_width_height._widget.width;
		_grid.cellHeight	= _dummy_slot_for_width_height._widget.height;
	}
	public void finalize()
	{
		stop_make_list_coroutine();
	}
	void stop_make_list_coroutine()
	{
		if(null != _coroutine__make_list)
		{
			StopCoroutine(_coroutine__make_list);
			_coroutine__make_list = null;
		}
	}
	public void clear_list()
	{
		for (int i = 0; i < _row_container_list.Count; i++)
		{
			var z_row_container = _row_container_list[i];
			// The slot is pulled back to the pool first, because finalize destroys the row's
			// widget object at once, along with any slot still parented under it.
			UIDragScrollViewSlotVertical z_ui_slot = z_row_container.get_slot();
			if(null != z_ui_slot)
				return_slot_container_to_unused_list(z_ui_slot);

			z_row_container.finalize();
		}
		_row_container_list.Clear();
	}
	public void make_list(List<object> p_list)
	{
		// Stopping before clearing keeps the previous build from appending stale rows.
		stop_make_list_coroutine();
		clear_list();
		_coroutine__make_list = coroutine__make_list(p_list);
		StartCoroutine(_coroutine__make_list);
	}
	IEnumerator coroutine__make_list(List<object> p_list)
	{
		int _z_number_per_row = _dummy_slot_for_width_height.get_number_of_items_per_row();
		// Rounding up gives the last row the leftover items. For example, 7 items at 2 per row
		// makes ceil(3.5) = 4 rows, and the last one holds one item.
		int _z_number_of_rows = Mathf.CeilToInt((float)p_list.Count / (float)_z_number_per_row);

		// make row list
		for (int i = 0; i < _z_number_of_rows; i++)
		{
			UIRowContainer _z_row_container = new UIRowContainer(i, _dummy_slot_for_width_height.get_width(), _dummy_slot_for_width_height.get_height(), _grid.transform);
			if(null == _z_row_container)
				continue;

			for (int j = 0; j < _z_number_per_row; j++)
			{
				// Row i covers items i*n through i*n+n-1, stopping where the data ends.
				int _z_slot_index = j + i * _z_number_per_row;

				if(p_list.Count <= _z_slot_index)
					break;

				var _z_data = p_list[_z_slot_index];

				_z_row_container.add_data(_z_data);
			}
			_row_container_list.Add(_z_row_container);
			_grid.Reposition();
			// One row is added and laid out per frame. The view test in update_list can therefore
			// give slots to early rows while later ones are still being built.
			yield return null;
		}
	}
	//
	// implement
	//

	// make UIDragScrollViewSlot.
	// UIDragScrollViewSlot를 만든다.
	void update_list()
	{
		float z_offset			= _panel.clipOffset.y;
		// The visible range is the base clip region's centre y plus or minus half its height (w).
		// A row's centre enters the same space by subtracting the clip offset and adding the
		// grid's local y.
		float z_base_view_y_min = _panel.baseClipRegion.y - 0.5f * _panel.baseClipRegion.w;
		float z_base_view_y_max = _panel.baseClipRegion.y + 0.5f * _panel.baseClipRegion.w;

		int z_number_of_visible_containers = 0;
		foreach (UIRowContainer z_row_container in _row_container_list)
		{
			float z_container_local_point = z_row_container.get_local_pos_y() - z_offset + _grid.transform.localPosition.y;

			float z_container_view_y_min = z_container_local_point - 0.5f * z_row_container.get_height();
			float z_container_view_y_max = z_container_local_point + 0.5f * z_row_container.get_height();

			bool z_out_of_bounds = false;
			// The ranges overlap when each begins no later than the other ends, and rows touching
			// the edge count as visible.
			if (z_base_view_y_min <= z_container_view_y_max && z_container_view_y_min <= z_base_view_y_max) {}
			else z_out_of_bounds = true;

			UIDragScrollViewSlotVertical z_ui_slot_container = z_row_container.get_slot();
			if(null != z_ui_slot_container)
			{
				// When the pool covers every row, slots stay where they are and nothing is
				// recycled.
				if (_row_container_list.Count <= _max_number_of_ui_slot_in_view) continue;
				if(z_out_of_bounds)
				{
					return_slot_container_to_unused_list(z_ui_slot_container);
					z_row_container.clear_slot();
				}
			}
			else
			{
				if(z_out_of_bounds)
				{
				}
				else
				{
					// Only visible rows lacking a slot this frame advance the counter. A slot is
					// taken only while the counter is below the number of pooled slots.
					if (is_visible_avatar_slot_container(z_number_of_visible_containers++) == false)
					{
						continue;
					}
					// If the pool is empty this yields null and the row waits for a slot freed in
					// a later frame.
					UIDragScrollViewSlotVertical z_ui_slot = get_ui_slot__from_unused_list(z_row_container.get_index(), z_row_container.get_transform());
					if(null != z_ui_slot)
					{
						z_ui_slot.set_data(z_row_container.get_index(), z_row_container.get_data_list());
						z_row_container.set_slot(z_ui_slot);
					}
				}
			}
		}
	}
	bool is_visible_avatar_slot_container(int p_index)
	{
		int z_number_of_valid_containers = _unused__ui_slot_container__list.Count + _used__ui_slot_container__list.Count;
		return p_index < z_number_of_valid_containers;
	}
	UIDragScrollViewSlotVertical get_ui_slot__from_unused_list(int p_slot_index, Transform p_parent_transform)
	{
		if(_unused__ui_slot_container__list.Count <= 0)
			return null;
		UIDragScrollViewSlotVertical z_ui_slot = _unused__ui_slot_container__list.Pop();
		Vector3 z_pos = Vector3.zero;
		// The slot goes to the row transform's local origin, so the grid's placement of the row
		// also places the slot.
		z_ui_slot.initialize(p_parent_transform, z_pos);
		_used__ui_slot_container__list.Add(z_ui_slot);
		util_common.set_active(z_ui_slot.gameObject, true);
		return z_ui_slot;
	}
	void return_slot_container_to_unused_list(UIDragScrollViewSlotVertical p_ui_slot_container)
	{
		if(null == p_ui_slot_container)
			return;
		// The slot is hidden, reparented under _unused_container, pushed back, and dropped from
		// the used list. The Remove has no effect during initialize.
		p_ui_slot_container.set_active(false);
		util_common.set_parent(_unused_container.transform, p_ui_slot_container.transform);
		_unused__ui_slot_container__list.Push(p_ui_slot_container);
		_used__ui_slot_container__list.Remove(p_ui_slot_container);
	}
	Vector3 get_ui_slot_container_initial_local_position(int p_index)
	{
		int z_slot_width	= _dummy_slot_for_width_height.get_width();
		int z_slot_height	= _dummy_slot_for_width_height.get_height();

		float z_localposition_x = 0;
		float z_localposition_y = 0;

		Vector3 z_pos = new Vector3(z_localposition_x, z_localposition_y - z_slot_height * p_index, 0);
		return z_pos;
	}

	public void initialize_list_position()
	{
		// Restores the clip offset and panel position saved in initialize, which scrolls the view
		// back to where it started.
		_panel.clipOffset = _initial_offset;
		_panel.transform.localPosition = _initial_localposition;
	}
}
