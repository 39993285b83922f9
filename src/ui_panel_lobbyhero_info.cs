public class ui_panel_lobbyhero_info : ui_panel_base
{
}
