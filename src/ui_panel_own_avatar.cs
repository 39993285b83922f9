public class ui_panel_own_avatar : ui_panel_base
{
}
