/*
 * Starts the quest whose index is set in _quest_idx; the request carries only that index and the
 * reply adds no fields.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_quest_start: Starts a quest.
	/// </summary>
	public class packet_quest_start : packet
	{
		public class request
		{
			public uint _quest_idx;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_quest_start() : base("/on_quest_start")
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
