using UnityEngine;

/// <summary>
/// The overlay shown while a request is out: it closes itself after its time, or once bGo
/// is cleared (what it waited for has come).
/// </summary>
public class ui_panel_req_loading : ui_panel_base
{
	public bool bGo = true;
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
		if (!bGo || _time_left <= 0f)
		{
			request_finish();
		}
	}
}
