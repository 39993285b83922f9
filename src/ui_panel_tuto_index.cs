public class ui_panel_tuto_index : ui_panel_base
{
}
