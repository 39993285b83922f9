public class ui_panel_fade : ui_panel_base
{
}
