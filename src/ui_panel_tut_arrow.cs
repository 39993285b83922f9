public class ui_panel_tut_arrow : ui_panel_base
{
}
