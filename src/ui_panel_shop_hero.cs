public class ui_panel_shop_hero : ui_panel_base
{
}
