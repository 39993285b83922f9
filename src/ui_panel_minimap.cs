public class ui_panel_minimap : ui_panel_base
{
}
