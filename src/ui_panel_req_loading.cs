public class ui_panel_req_loading : ui_panel_base
{
}
