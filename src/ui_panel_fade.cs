/// <summary>
/// The screen's fade: in (black to clear, then it closes) or out (clear to black, it stays) over
/// a time; the caller's query runs when the fade ends.
/// </summary>
public class ui_panel_fade : ui_panel_base
{
	public TweenAlpha _tw_fade;
	public query_empty _query;
	public bool _b_fade_in;

	public void set_fade(bool p_fade_in, float p_time, query_empty p_query)
	{
		_b_fade_in = p_fade_in;
		_query = p_query;
		_tw_fade.from = p_fade_in ? 1f : 0f;
		_tw_fade.to = p_fade_in ? 0f : 1f;
		_tw_fade.duration = p_time;
		_tw_fade.eventReceiver = gameObject;
		_tw_fade.callWhenFinished = "on_fade_end";
		_tw_fade.ResetToBeginning();
		_tw_fade.enabled = true;
	}

	public void on_fade_end()
	{
		query_empty _q = _query;
		_query = null;
		if (_b_fade_in)
		{
			request_finish();
		}
		if (null != _q)
		{
			_q();
		}
	}
}
