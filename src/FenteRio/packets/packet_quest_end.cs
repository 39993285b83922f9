/*
 * Ends the quest numbered _quest_idx and reports how it ended through _end_type; the reply adds no
 * fields of its own.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_quest_end: Ends a quest with its result.
	/// </summary>
	public class packet_quest_end : packet
	{
		public class request
		{
			public uint _quest_idx;
			public e_quest_end_type _end_type;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_quest_end() : base("/on_quest_end")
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
