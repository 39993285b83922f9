public class ui_panel_shop_new : ui_panel_base
{
}
