/*
 * Picks which game log type an incoming network message holds by peeking at its first byte, and
 * returns a new, empty instance of the matching log class.
 */
using Lidgren.Network;

public class game_log_creator {
    public game_log_creator() {
        
    }

    public static game_log create(NetIncomingMessage _im) {
        // Stays null when the byte matches none of the cases below.
        game_log log = null;

        // PeekByte reads the byte without advancing the message's read position, so the kind byte
        // is still at the front for whatever reads the message next.
        e_game_log name = (e_game_log)_im.PeekByte();
        
        // Each case only constructs an object; no message fields are read here.
        switch (name) {
            case e_game_log.e_shop: {
                log = new shop_log();
            } break;

            case e_game_log.e_cash_item: {
                log = new cash_item_log();
            } break;

            case e_game_log.e_item_consume: {
                log = new item_consume_log();
            } break;

            case e_game_log.e_item_equip: {
                log = new item_equip_log();
            } break;

            case e_game_log.e_strength: {
                log = new strength_log();
            } break;

            case e_game_log.e_stamina: {
                log = new stamina_log();
            } break;

            case e_game_log.e_dungeon: {
                log = new dungeon_log();
            } break;

            case e_game_log.e_skill: {
                log = new skill_log();
            } break;

            case e_game_log.e_quest: {
                log = new quest_log();
            } break;

            case e_game_log.e_level_up: {
                log = new level_up_log();
            } break;

            case e_game_log.e_wave: {
                log = new wave_log();
            } break;

            case e_game_log.e_cash_shop: {
                log = new cash_shop_log();
            } break;

            case e_game_log.e_cheat: {
                log = new cheat_log();
            } break;

            case e_game_log.e_ccu: {
                log = new ccu_log();
            } break;

        }
        
        // Callers get null for an unrecognised kind byte and must check for it.
        return log;
    }
}
