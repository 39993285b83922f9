// Declaration of the first-commit class in ui_panel_mail.cs while that file is out of the build (README.md):
// only what files in the build name. Deleted when ui_panel_mail.cs comes in.
public class ui_panel_mail : ui_panel_base
{
}
