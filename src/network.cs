/// <summary>
/// The connection to the game server: open until End, and a reconnect counts its tries.
/// </summary>
public class network
{
	public bool _b_connected = true;
	public int _reconnect_try_count = 0;

	public void End()
	{
		_b_connected = false;
	}

	public void reconnect_gs()
	{
		++_reconnect_try_count;
		_b_connected = true;
	}
}
