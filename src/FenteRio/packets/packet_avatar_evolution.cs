/*
 * Asks to evolve one avatar. The only request field goes out as avatar_id, and the reply's user
 * object is read into _response only when the reply has no err object.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_avatar_evolution2: Evolves an avatar.
	/// </summary>
	public class packet_avatar_evolution : packet
	{
		public class request
		{
			public ulong _avatar_id;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_avatar_evolution() : base("/on_avatar_evolution2")
		{
		}

		protected override object get_request()
		{
			return _request;
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
