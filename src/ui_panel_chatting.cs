public class ui_panel_chatting : ui_panel_base
{
}
