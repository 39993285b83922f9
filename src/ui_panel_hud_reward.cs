public class ui_panel_hud_reward : ui_panel_base
{
}
