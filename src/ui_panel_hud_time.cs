using UnityEngine;

/// <summary>
/// The battle's clock: it runs from its start up to the stage's time (_t_limit, the prefab's),
/// showing the time left (count down) or gone, and then answers its query once.
/// </summary>
public class ui_panel_hud_time : ui_panel_base
{
	public UILabel _lbl_time;
	public float _t_limit = 60f;
	public bool _b_count_down;
	public query_empty _query;

	float _t_elapsed;

	void Update()
	{
		if (!m_b_start)
		{
			return;
		}
		_t_elapsed += Time.deltaTime;
		float _t_show = _b_count_down ? Mathf.Max(0f, _t_limit - _t_elapsed) : Mathf.Min(_t_elapsed, _t_limit);
		if (null != _lbl_time)
		{
			_lbl_time.text = string.Format("{0:00}:{1:00}", (int)_t_show / 60, (int)_t_show % 60);
		}
		if (_t_elapsed >= _t_limit && null != _query)
		{
			query_empty _q = _query;
			_query = null;
			_q();
		}
	}
}
