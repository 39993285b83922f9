public class ui_panel_hud_time : ui_panel_base
{
}
