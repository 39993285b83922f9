/*
 * Sends avatar_id and b_lock, the flag that chooses between lock and unlock. write trims only
 * leading underscores, so the b_ prefix stays in the key.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_avatar_lock: Locks or unlocks an avatar against selling.
	/// </summary>
	public class packet_avatar_lock : packet
	{
		public class request
		{
			public ulong _avatar_id;
			public bool _b_lock;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_avatar_lock() : base("/on_avatar_lock")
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
