/// <summary>
/// The battle's minimap; its query runs when it closes.
/// </summary>
public class ui_panel_minimap : ui_panel_base
{
	public query_empty _query;

	public override void finish()
	{
		if (null != _query)
		{
			_query();
		}
		base.finish();
	}
}
