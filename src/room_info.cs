/// <summary>
/// A class with no members, so its instances carry no data.
/// </summary>
public class room_info
{
}
