/*
 * Picks the game log class to build from the type byte at the front of an incoming network message
 * and returns a new instance of it.
 */
using Lidgren.Network;

namespace custom_service
{
	public class table_game_log_creator
	{
		public static game_log create(NetIncomingMessage _im)
		{
			game_log log = null;

			// PeekByte leaves the read position unchanged, so the type byte is still unread
			// afterwards. Any byte value casts to the enum, even one with no named member.
			e_game_log type = (e_game_log)_im.PeekByte();

			switch (type)
			{
				case e_game_log.e_shop:				log = new table_shop_log();				break;
				case e_game_log.e_cash_item:		log = new table_cash_item_log();		break;
				case e_game_log.e_item_consume:		log = new table_item_consume_log();		break;
				case e_game_log.e_item_equip:		log = new table_item_equip_log();		break;
				case e_game_log.e_strength:			log = new table_strength_log();			break;
				case e_game_log.e_stamina:			log = new table_stamina_log();			break;
				case e_game_log.e_dungeon:			log = new table_dungeon_log();			break;
				case e_game_log.e_skill:			log = new table_skill_log();			break;
				case e_game_log.e_quest:			log = new table_quest_log();			break;
				case e_game_log.e_level_up:			log = new table_level_up_log();			break;
				case e_game_log.e_wave:				log = new table_wave_log();				break;
				case e_game_log.e_cash_shop:		log = new table_cash_shop_log();		break;
				case e_game_log.e_cheat:			log = new table_cheat_log();			break;
				case e_game_log.e_ccu:				log = new table_ccu_log();				break;
			}

			// Stays null when the byte matches no case, so callers must handle a null result.
			return log;
		}
	}
}
