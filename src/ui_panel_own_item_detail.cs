public class ui_panel_own_item_detail : ui_panel_base
{
}
