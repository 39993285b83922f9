/*
 * Sends an avatar id and a bead index. write strips each field's leading underscore, so they go
 * out as avatar_id and bead_index beside acc_id and token.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_attr_bead_use: Uses an attribute bead on an avatar.
	/// </summary>
	public class packet_attr_bead_use : packet
	{
		public class request
		{
			public ulong _avatar_id;
			public uint _bead_index;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_attr_bead_use() : base("/on_attr_bead_use")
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
