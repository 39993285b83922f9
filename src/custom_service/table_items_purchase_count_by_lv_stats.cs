using Lidgren.Network;

namespace custom_service
{
	/// <summary>
	/// How many users of a level bought a number of items.
	/// </summary>
	public class table_items_purchase_count_by_lv_stats : table_items_purchase_count_stats
	{
		public int _level;

		public table_items_purchase_count_by_lv_stats()
		{
			_type = e_game_stats.e_items_purchase_count_by_lv_stats;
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
