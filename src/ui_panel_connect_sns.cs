public class ui_panel_connect_sns : ui_panel_base
{
}
