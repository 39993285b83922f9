/// <summary>
/// One entry of a patch's list.
/// </summary>
public class patch_info
{
}
