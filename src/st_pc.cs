/// <summary>
/// The player character of a remote peer; only named as the type of peer._st_pc.
/// </summary>
public class st_pc
{
}
