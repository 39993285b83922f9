public class ui_panel_hud_top_left : ui_panel_base
{
}
