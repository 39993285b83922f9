namespace FenteRio
{
	/// <summary>
	/// /on_party_avatar_move: Moves an avatar from one team slot to another.
	/// </summary>
	public class packet_party_avatar_move : packet
	{
		public class request
		{
			public uint _team;
			public uint _from_slot;
			public uint _to_slot;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_party_avatar_move() : base("/on_party_avatar_move")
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
