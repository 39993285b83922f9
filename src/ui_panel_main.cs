public class ui_panel_main : ui_panel_base
{
}
