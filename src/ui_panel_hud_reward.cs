using UnityEngine;

public class ui_panel_hud_reward : ui_panel_base
{
	public query_empty _query;	// answered when it closes
	public GameObject _ui_stop;	// the stop mark, shown or hidden by the quest

	public override void finish()
	{
		if (null != _query)
		{
			_query();
		}
		base.finish();
	}
}
