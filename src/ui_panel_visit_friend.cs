public class ui_panel_visit_friend : ui_panel_base
{
}
