public class ui_panel_shop : ui_panel_base
{
}
