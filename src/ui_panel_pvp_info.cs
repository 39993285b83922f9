/// <summary>
/// The duel's info before it starts (table_string _res_idx); it closes on the player's click and
/// then the caller's query runs.
/// </summary>
public class ui_panel_pvp_info : ui_panel_base
{
	public UILabel _lbl_info;
	public int _res_idx;
	public query_empty _query;

	public override void start()
	{
		if (null != _lbl_info)
		{
			_lbl_info.text = table_string.singleton.get_string_by_key(_res_idx);
		}
		base.start();
	}

	public void on_close()
	{
		request_finish();
	}

	public override void finish()
	{
		if (null != _query)
		{
			_query();
		}
		base.finish();
	}
}
