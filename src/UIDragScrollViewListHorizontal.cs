/*
 * Shows a horizontally scrolling list of data on a fixed pool of slot objects, so only the columns
 * near the panel's view hold a live slot. initialize fills the pool and sizes the grid cells from
 * a hidden template slot. make_list then groups the data into column containers, one per frame. On
 * every LateUpdate, update_list hands pooled slots to in-view columns and takes them back from
 * columns that leave the view. initialize must run before make_list, because column size and
 * capacity come from the template slot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIDragScrollViewListHorizontal : MonoBehaviour {

	//
	// interface
	//
	public UIPanel _panel;
	public UIGrid _grid;
	public UIWidget _unused_container;
	public UIDragScrollViewSlotHorizontal _prefab_ui_slot_container;

	/// <summary>
	/// Hidden copy of the slot prefab that is never handed out. Its widget size sets the grid cells
	/// and each column's size, and its target count sets how many items one column holds.
	/// </summary>
	private UIDragScrollViewSlotHorizontal	_dummy_slot_for_width_height;

	//
	// private
	//
	private int	_max_number_of_ui_slot_in_view;

	/// <summary>
	/// Kept so that a new make_list or finalize can stop the running build before it adds columns
	/// to a cleared list.
	/// </summary>
	private IEnumerator		_coroutine__make_list;
	private List<UIColumnContainer> _column_container_list = new List<UIColumnContainer>();
	/// <summary>
	/// Slots ready to be handed out, inactive and parented under _unused_container. Together with
	/// the used list, it holds the whole pool.
	/// </summary>
	private Stack<UIDragScrollViewSlotHorizontal> _unused__ui_slot_container__list = new Stack<UIDragScrollViewSlotHorizontal>();
	private List<UIDragScrollViewSlotHorizontal> _used__ui_slot_container__list = new List<UIDragScrollViewSlotHorizontal>();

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
	public GameObject find_gameobject(query_parameters p_query_parameters)
	{
		for (int i = 0; i < _column_container_list.Count; i++)
		{
			var z_container = _column_container_list[i];
			List<object> z_list = z_container.get_data_list();

			if(z_list == null || z_list.Count <= 0)
				continue;

			for (int j = 0; j < z_list.Count; j++)
			{
				var z_data = z_list[j];
				if(z_data == null)
					continue;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns null for an empty list or for an index at or past the column count.
	/// </summary>
	public UIColumnContainer get_column_container(int p_index)
	{
		if(null == _column_container_list || _column_container_list.Count <= 0 || _column_container_list.Count <= p_index)
			return null;
		return _column_container_list[p_index];
	}

	public void initialize(int p_max_number_of_ui_slot_in_view)
	{
		_max_number_of_ui_slot_in_view = p_max_number_of_ui_slot_in_view;

		for (int i = 0; i < _max_number_of_ui_slot_in_view; i++)
		{
			// Each pooled copy starts in the unused stack. A null result is logged and skipped, so
			// the pool can end up smaller than requested.
			UIDragScrollViewSlotHorizontal z_ui_slot_container = (UIDragScrollViewSlotHorizontal)Instantiate(_prefab_ui_slot_container);

			if(null == z_ui_slot_container)
			{
				log_reporter.ReportError("failed to instantiate UIDragScrollViewSlotHorizontal");
				continue;
			}
			return_slot_container_to_unused_list(z_ui_slot_container);
		}

		_dummy_slot_for_width_height = (UIDragScrollViewSlotHorizontal)Instantiate(_prefab_ui_slot_container);
		util_common.set_active(_dummy_slot_for_width_height.gameObject, false);
		util_common.set_parent(this.transform, _dummy_slot_for_width_height.transform);

		// The grid cell takes the template widget's size, so the grid places columns one slot
		// width apart.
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
		for (int i = 0; i < _column_container_list.Count; i++)
		{
			var z_column_container = _column_container_list[i];
			// The slot goes back to the pool and under _unused_container before its column is
			// finalized.
			UIDragScrollViewSlotHorizontal z_ui_slot = z_column_container.get_slot();
			if(null != z_ui_slot)
				return_slot_container_to_unused_list(z_ui_slot);

			z_column_container.finalize();
		}
		_column_container_list.Clear();
	}
	public void make_list(List<object> p_list)
	{
		// The old coroutine is stopped before clearing, so it cannot keep adding columns from the
		// previous data.
		stop_make_list_coroutine();
		clear_list();
		_coroutine__make_list = coroutine__make_list(p_list);
		StartCoroutine(_coroutine__make_list);
	}
	IEnumerator coroutine__make_list(List<object> p_list)
	{
		int _z_number_per_column = _dummy_slot_for_width_height.get_number_of_items_per_column();
		// The column count rounds up so the last column takes the remainder. For example, 10 items
		// at 3 per column gives ceil(3.33) = 4 columns, and the last one holds a single item.
		int _z_number_of_columns = Mathf.CeilToInt((float)p_list.Count / (float)_z_number_per_column);

		// make column list
		for (int i = 0; i < _z_number_of_columns; i++)
		{
			UIColumnContainer _z_column_container = new UIColumnContainer(i, _dummy_slot_for_width_height.get_width(), _dummy_slot_for_width_height.get_height(), _grid.transform);
			if(null == _z_column_container)
				continue;

			for (int j = 0; j < _z_number_per_column; j++)
			{
				// Column i takes items i*n through i*n+n-1, and the inner loop breaks at the end
				// of the data.
				int _z_slot_index = j + i * _z_number_per_column;

				if(p_list.Count <= _z_slot_index)
					break;

				var _z_data = p_list[_z_slot_index];

				_z_column_container.add_data(_z_data);
			}
			_column_container_list.Add(_z_column_container);
			// The grid is repositioned after each column and the loop yields a frame. Columns
			// therefore appear one per frame, and update_list can fill the first ones before the
			// rest exist.
			_grid.Reposition();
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
		float z_offset			= _panel.clipOffset.x;
		// The view range is the base clip region's centre x plus or minus half its width (z). A
		// column's centre is moved into that space by subtracting the clip offset and adding the
		// grid's local x.
		float z_base_view_x_min = _panel.baseClipRegion.x - 0.5f * _panel.baseClipRegion.z;
		float z_base_view_x_max = _panel.baseClipRegion.x + 0.5f * _panel.baseClipRegion.z;

		int z_number_of_visible_containers = 0;
		foreach (UIColumnContainer z_column_container in _column_container_list)
		{
			float z_container_local_point = z_column_container.get_local_pos_x() - z_offset + _grid.transform.localPosition.x;

			float z_container_view_x_min = z_container_local_point - 0.5f * z_column_container.get_width();
			float z_container_view_x_max = z_container_local_point + 0.5f * z_column_container.get_width();

			bool z_out_of_bounds = false;
			// Two ranges overlap when each starts no later than the other ends, so touching edges
			// still count as in view.
			if (z_base_view_x_min <= z_container_view_x_max && z_container_view_x_min <= z_base_view_x_max) {}
			else z_out_of_bounds = true;

			UIDragScrollViewSlotHorizontal z_ui_slot_container = z_column_container.get_slot();
			if(null != z_ui_slot_container)
			{
				// With no more columns than the pool size, every column may keep its slot and
				// nothing is recycled.
				if (_column_container_list.Count <= _max_number_of_ui_slot_in_view) continue;
				if(z_out_of_bounds)
				{
					return_slot_container_to_unused_list(z_ui_slot_container);
					z_column_container.clear_slot();
				}
			}
			else
			{
				if(z_out_of_bounds)
				{
				}
				else
				{
					// The counter advances only for in-view columns that have no slot this frame.
					// A slot is requested only while the counter stays below the pool's total
					// size.
					if (is_visible_avatar_slot_container(z_number_of_visible_containers++) == false)
					{
						continue;
					}
					// If the stack is empty this returns null, and the column stays empty until a
					// later frame frees a slot.
					UIDragScrollViewSlotHorizontal z_ui_slot = get_ui_slot__from_unused_list(z_column_container.get_index(), z_column_container.get_transform());
					if(null != z_ui_slot)
					{
						z_ui_slot.set_data(z_column_container.get_index(), z_column_container.get_data_list());
						z_column_container.set_slot(z_ui_slot);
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
	UIDragScrollViewSlotHorizontal get_ui_slot__from_unused_list(int p_slot_index, Transform p_parent_transform)
	{
		if(_unused__ui_slot_container__list.Count <= 0)
			return null;
		UIDragScrollViewSlotHorizontal z_ui_slot = _unused__ui_slot_container__list.Pop();
		Vector3 z_pos = Vector3.zero;
		// The slot sits at the column transform's local origin, so it follows the column wherever
		// the grid places it.
		z_ui_slot.initialize(p_parent_transform, z_pos);
		_used__ui_slot_container__list.Add(z_ui_slot);
		util_common.set_active(z_ui_slot.gameObject, true);
		return z_ui_slot;
	}
	void return_slot_container_to_unused_list(UIDragScrollViewSlotHorizontal p_ui_slot_container)
	{
		if(null == p_ui_slot_container)
			return;
		// Deactivates the slot, parks it under _unused_container, and moves it from the used list
		// onto the stack. During initialize the slot is not in the used list, so the Remove does
		// nothing.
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

		Vector3 z_pos = new Vector3(z_localposition_x - z_slot_width * p_index, z_localposition_y, 0);
		return z_pos;
	}
}
