/*
 * Equips the item named by _item_id on the avatar named by _avatar_id; both are unsigned 64-bit
 * ids and the reply adds no fields.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_item_equip: Equips an item on an avatar.
	/// </summary>
	public class packet_item_equip : packet
	{
		public class request
		{
			public ulong _avatar_id;
			public ulong _item_id;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_item_equip() : base("/on_item_equip")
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
