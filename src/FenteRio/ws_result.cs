using WebSocketSharp;

namespace FenteRio
{
	/// <summary>
	/// What a socket callback queued for process() on the main thread: the event's name and its
	/// message or error.
	/// </summary>
	public class ws_result
	{
		public string _result;
		public ws_packet _ws_packet;
		public ErrorEventArgs _e;
	}
}
