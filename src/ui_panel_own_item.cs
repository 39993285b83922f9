public class ui_panel_own_item : ui_panel_base
{
}
