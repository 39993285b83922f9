/// <summary>
/// Only named as a type (type_define.cs's callbacks).
/// </summary>
public class obj_tile
{
}
