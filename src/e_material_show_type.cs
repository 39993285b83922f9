/// <summary>
/// Two show modes; gray is explicitly 0 and the default, and only_plus_image is 1.
/// </summary>
public enum e_material_show_type
{
    gray = 0,

    only_plus_image
}
