using UnityEngine;

/// <summary>
/// The overlay shown while a request is out: it closes itself after its time.
/// </summary>
public class ui_panel_req_loading : ui_panel_base
{
	float _time_left;

	public void set_time(float p_time)
	{
		_time_left = p_time;
	}

	void Update()
	{
		if (!m_b_start || m_b_request_finish)
		{
			return;
		}
		_time_left -= Time.deltaTime;
		if (_time_left <= 0f)
		{
			request_finish();
		}
	}
}
