/// <summary>
/// The state of a remote peer; only named as the type of peer._st_peer.
/// </summary>
public class st_peer
{
}
