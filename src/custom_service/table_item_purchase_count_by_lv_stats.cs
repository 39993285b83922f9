using Lidgren.Network;

namespace custom_service
{
	/// <summary>
	/// How many times users of a level bought an item.
	/// </summary>
	public class table_item_purchase_count_by_lv_stats : table_item_purchase_count_stats
	{
		public int _level;

		public table_item_purchase_count_by_lv_stats()
		{
			_type = e_game_stats.e_item_purchase_count_by_lv_stats;
		}

		public override void read(NetIncomingMessage _im)
		{
			base.read(_im);
			_level = _im.ReadInt32();
		}

		public override void write(NetOutgoingMessage _om)
		{
			base.write(_om);
			_om.Write(_level);
		}
	}
}
