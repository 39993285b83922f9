public class ui_panel_skip : ui_panel_base
{
}
