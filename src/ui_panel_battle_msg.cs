using System.Collections;
using UnityEngine;

/// <summary>
/// A battle message (table_string _code) for the notice time; the caller's query runs when it
/// closes.
/// </summary>
public class ui_panel_battle_msg : ui_panel_base
{
	public UILabel _lbl_message;
	public int _code;
	public query_empty _query;

	public override void start()
	{
		if (null != _lbl_message)
		{
			_lbl_message.text = table_string.singleton.get_string_by_key(_code);
		}
		base.start();
		StartCoroutine(co_close());
	}

	IEnumerator co_close()
	{
		yield return new WaitForSeconds(mgr_gui.singleton.m_notice_holding_time);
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
