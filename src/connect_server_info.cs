/// <summary>
/// Empty class with no fields or methods, so instances hold no state.
/// </summary>
public class connect_server_info
{
}
