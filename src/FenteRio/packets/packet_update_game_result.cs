/*
 * Reports a finished quest play to /on_update_game_result. It sends the quest index, how the play
 * ended as an e_quest_end_type, and the play time in whole seconds.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_update_game_result: A finished play of a quest and its result.
	/// </summary>
	public class packet_update_game_result : packet
	{
		public class request
		{
			public uint _quest_idx;
			public e_quest_end_type _end_type;
			/// <summary>
			/// Unsigned whole seconds, so fractions of a second are dropped by whoever fills it.
			/// </summary>
			public uint _play_sec;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_update_game_result() : base("/on_update_game_result")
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
