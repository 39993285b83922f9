public class ui_panel_shop_result : ui_panel_base
{
}
