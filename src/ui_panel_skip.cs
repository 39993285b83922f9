/// <summary>
/// The skip button over a production: a click ends it through the caller's query.
/// </summary>
public class ui_panel_skip : ui_panel_base
{
	public query_empty _query;

	public void on_skip()
	{
		query_empty _q = _query;
		_query = null;
		request_finish();
		if (null != _q)
		{
			_q();
		}
	}
}
