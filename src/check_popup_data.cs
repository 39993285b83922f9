public class check_popup_data
{
}
