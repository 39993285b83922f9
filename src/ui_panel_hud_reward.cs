public class ui_panel_hud_reward : ui_panel_base
{
	public query_empty _query;	// answered when it closes

	public override void finish()
	{
		if (null != _query)
		{
			_query();
		}
		base.finish();
	}
}
