public class ui_panel_skill_slot : ui_panel_base
{
}
