/*
 * Forms one slot of the vertical list, holding one target object per layout widget in
 * _transforminfo__slots and showing one data item in each through SendMessage. The list uses the
 * target count as items per row, places the slot with initialize, and fills it with set_data.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIDragScrollViewSlotVertical : MonoBehaviour {

	//
	// interface
	//
public UIWidget _widget;
public UnityEngine.GameObject[]	_set_data_targets;
public string _set_data_funcion_name;
	public UIWidget[]	_transforminfo__slots;
public GameObject _prefab_slot;


	//
	// private
	//
int _index;

	public delegate void	delegate_set_data(object p_data);

	//
	// interface
	//
	public void initialize(Transform p_parent_transform, Vector3 p_local_position)
	{
		_index = 0;

		util_common.set_parent(p_parent_transform, this.transform);
		this.transform.localPosition = p_local_position;
	}
	void initialize_targets()
	{
		// Targets are created once, when the array is null or empty, as prefab copies placed under
		// their layout widgets. An enabled UIDragScrollView keeps drags on a target scrolling the
		// view.
		if(null == _set_data_targets || _set_data_targets.Length <= 0)
		{
			_set_data_targets = new UnityEngine.GameObject[_transforminfo__slots.Length];
			for (int i = 0; i < _transforminfo__slots.Length; i++)
			{
				_set_data_targets[i] = (GameObject)Instantiate(_prefab_slot);
				util_common.set_parent(_transforminfo__slots[i].transform, _set_data_targets[i].transform);

				UIDragScrollView z_script = _set_data_targets[i].GetComponent<UIDragScrollView>();
				if(null != z_script)
					z_script.enabled = true;
			}
		}
	}
	public int get_number_of_items_per_row()
	{
		initialize_targets();
		return _set_data_targets.Length;
	}
	public void set_data(int p_index, List<object> p_data)
	{
		_index = p_index;
		initialize_targets();
		if(null == _set_data_targets)
		{
			for (int j = 0; j < _transforminfo__slots.Length; j++)
			{	// create targets
				_set_data_targets[j] = (GameObject)Instantiate(_prefab_slot);
				util_common.set_parent(_transforminfo__slots[j].transform, _set_data_targets[j].transform);
			}
		}

		// Too many items is logged and the method returns before touching any target, leaving the
		// old content showing.
		if(_set_data_targets.Length < p_data.Count)
		{
			log_reporter.ReportError("UIDragScrollViewSlotVertical::set_data() - _set_data_targets.Length < p_data.Count.");
			return;
		}

		int i = 0;
		for (; i < p_data.Count; i++)
		{	// set data
			var z_data = p_data[i];
			if(null == z_data)
				continue;

			GameObject z_set_data_target = _set_data_targets[i];
			if(null == z_set_data_target)
				continue;

			util_common.set_active(z_set_data_target, true);
			z_set_data_target.SendMessage(_set_data_funcion_name, z_data);
		}

		for (; i < _set_data_targets.Length; i++)
		{	// deactive remain targets
			GameObject z_set_data_target = _set_data_targets[i];
			if(null == z_set_data_target)
				continue;

			util_common.set_active(z_set_data_target, false);
		}
	}
	public void set_active(bool p_active)
	{
		util_common.set_active(this.gameObject, p_active);
	}
	public int get_width()
	{
		return _widget.width;
	}
	public int get_height()
	{
		return _widget.height;
	}
}
