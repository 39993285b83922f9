/*
 * Picks the game stats class to build from the type byte at the front of an incoming network
 * message and returns a new instance of it.
 */
using Lidgren.Network;

namespace custom_service
{
	public class table_game_stats_creator
	{
		public static game_stats create(NetIncomingMessage _im)
		{
			game_stats stats = null;

			// The type byte is peeked, not consumed, so the message's read position does not move.
			e_game_stats type = (e_game_stats)_im.PeekByte();

			switch (type)
			{
				case e_game_stats.e_level_dist_stats:			stats = new table_level_dist_stats();			break;
				case e_game_stats.e_enchant_usage_stats:		stats = new table_enchant_usage_stats();		break;
				case e_game_stats.e_dungeon_usage_stats:		stats = new table_dungeon_usage_stats();		break;

				// The single-item and multi-item purchase counts are separate enum values with
				// separate classes.
				case e_game_stats.e_item_purchase_count_stats:			stats = new table_item_purchase_count_stats();			break;
				case e_game_stats.e_items_purchase_count_stats:			stats = new table_items_purchase_count_stats();			break;

				case e_game_stats.e_items_purchase_count_by_lv_stats:			stats = new table_items_purchase_count_by_lv_stats();			break;
				case e_game_stats.e_item_purchase_count_by_lv_stats:			stats = new table_item_purchase_count_by_lv_stats();			break;

				case e_game_stats.e_service_indicators_stats:	stats = new table_service_indicators_stats();	break;
			}

			// Null when the byte matches none of the cases above.
			return stats;
		}
	}
}
