/*
 * Asks the server to fill the team numbered _team with the avatars it recommends; the request
 * names only the team, so the choice of avatars is left to the server.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_party_avatar_recommend_deploy: Fills a team with the server's recommended avatars.
	/// </summary>
	public class packet_party_avatar_recommend_deploy : packet
	{
		public class request
		{
			public uint _team;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_party_avatar_recommend_deploy() : base("/on_party_avatar_recommend_deploy")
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
