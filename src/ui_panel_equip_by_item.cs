public class ui_panel_equip_by_item : ui_panel_base
{
}
