public class ui_panel_eco_bar : ui_panel_base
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
