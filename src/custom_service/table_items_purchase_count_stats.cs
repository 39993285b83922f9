/*
 * Carries one purchase-count statistic over the network: the game_stats fields first, then the
 * purchase count and the user count.
 */
using Lidgren.Network;

namespace custom_service
{
	/// <summary>
	/// How many users bought a number of items.
	/// </summary>
	public class table_items_purchase_count_stats : game_stats
	{
		public int _purchase_count;
		public int _user_count;

		public table_items_purchase_count_stats()
		{
			_type = e_game_stats.e_items_purchase_count_stats;
		}

		public override void read(NetIncomingMessage _im)
		{
			base.read(_im);
			// The order must match write; the by-level subclass appends its level after these two.
			_purchase_count = _im.ReadInt32();
			_user_count = _im.ReadInt32();
		}

		public override void write(NetOutgoingMessage _om)
		{
			base.write(_om);
			_om.Write(_purchase_count);
			_om.Write(_user_count);
		}
	}
}
