public class ui_panel_gacha_result : ui_panel_base
{
	public void on_exit()
	{
		request_finish();
	}
}
