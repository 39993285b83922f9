using UnityEngine;

/// <summary>
/// Shown while the data tables load; once they are in, the enter-game panel goes on.
/// </summary>
public class ui_panel_load_table : ui_panel_base
{
	public UILabel m_lbl_explain;
	public UISlider _sl_bar;

	void Update()
	{
		if (m_b_start && !m_lock_button && mgr_loader.singleton._b_table_loaded)
		{
			_sl_bar.value = 1.0f;
			request_finish();
		}
	}

	public override void start()
	{
		m_lbl_explain.text = table_string.singleton.get_string_by_keyname("msg_load_table");
		base.start();
	}

	public override void finish()
	{
		if (null != mgr_gui.singleton._pl_enter_game)
		{
			mgr_gui.singleton._pl_enter_game.on_table_loaded();
		}
		base.finish();
	}
}
