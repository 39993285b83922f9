using UnityEngine;

/// <summary>
/// A scene's own objects: what it shows.
/// </summary>
public class db_scene : MonoBehaviour
{
	public GameObject[] _render_objs;

	public void set_active_render_obj(bool p_val)
	{
		foreach (GameObject _go in _render_objs)
		{
			_go.SetActive(p_val);
		}
	}
}
