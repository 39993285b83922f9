namespace custom_service
{
	/// <summary>
	/// The marker byte of a game stats record (table_game_stats_creator).
	/// </summary>
	public enum e_game_stats
	{
		e_level_dist_stats,
		e_enchant_usage_stats,
		e_dungeon_usage_stats,
		e_item_purchase_count_stats,
		e_items_purchase_count_stats,
		e_items_purchase_count_by_lv_stats,
		e_item_purchase_count_by_lv_stats,
		e_service_indicators_stats,
		e_invalid,
	}
}
