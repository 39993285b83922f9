/*
 * Asks the server to open the quests of the episode list named in the request; the reply adds no
 * fields.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_episode_quest_open: Opens an episode's quests.
	/// </summary>
	public class packet_episode_quest_open : packet
	{
		public class request
		{
			/// <summary>
			/// Id of the episode list whose quests to open.
			/// </summary>
			public uint _episode_list_id;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_episode_quest_open() : base("/on_episode_quest_open")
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
