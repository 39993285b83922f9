namespace FenteRio
{
	/// <summary>
	/// /on_hidden_dungeon_end: Ends a play of a hidden dungeon with its score.
	/// </summary>
	public class packet_hidden_dungeon_end : packet
	{
		public class request
		{
			public uint _hd_idx;
			public uint _score;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_hidden_dungeon_end() : base("/on_hidden_dungeon_end")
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
