/// <summary>
/// Two equip modes; auto_equip is explicitly 0, which makes it the default value.
/// </summary>
public enum e_material_equip_type
{
    auto_equip = 0,

    manual_equip
}
