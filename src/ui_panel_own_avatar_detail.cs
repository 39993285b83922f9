public class ui_panel_own_avatar_detail : ui_panel_base
{
}
