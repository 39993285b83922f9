/*
 * Asks /on_skill_lv_up to raise one skill of one avatar. The avatar is named by its owned id and
 * the skill by its index. The reply holds only the shared response fields.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_skill_lv_up: Levels an avatar's skill up.
	/// </summary>
	public class packet_skill_lv_up : packet
	{
		public class request
		{
			public ulong _avatar_id;
			public uint _skill_idx;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_skill_lv_up() : base("/on_skill_lv_up")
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
