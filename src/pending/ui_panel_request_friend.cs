// Declaration of the first-commit class in ui_panel_request_friend.cs while that file is out of the build (README.md):
// only what files in the build name. Deleted when ui_panel_request_friend.cs comes in.
public class ui_panel_request_friend : ui_panel_base
{
}
