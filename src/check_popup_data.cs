/// <summary>
/// A popup kept until the panel it waits for has come up (mgr_gui.check__check_popup_data).
/// </summary>
public class check_popup_data
{
	public e_check_popup_type _type;
	public string _msg = string.Empty;
}
