public class ui_panel_eco_bar : ui_panel_base
{
}
