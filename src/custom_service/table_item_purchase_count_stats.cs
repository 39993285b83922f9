/*
 * After the marker byte come item id and count as Int32s. The by-level subclass appends its level
 * after these, so this order also fixes that subclass's layout.
 */
using Lidgren.Network;

namespace custom_service
{
	/// <summary>
	/// How many times an item was bought.
	/// </summary>
	public class table_item_purchase_count_stats : game_stats
	{
		public int _item_id;
		public int _count;

		public table_item_purchase_count_stats()
		{
			_type = e_game_stats.e_item_purchase_count_stats;
		}

		public override void read(NetIncomingMessage _im)
		{
			base.read(_im);
			_item_id = _im.ReadInt32();
			_count = _im.ReadInt32();
		}

		public override void write(NetOutgoingMessage _om)
		{
			base.write(_om);
			_om.Write(_item_id);
			_om.Write(_count);
		}
	}
}
