/*
 * Makes the team numbered _team the current one; the request carries only that number and the
 * reply adds no fields.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_party_team_change: Makes another team the current one.
	/// </summary>
	public class packet_party_team_change : packet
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

		public packet_party_team_change() : base("/on_party_team_change")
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
