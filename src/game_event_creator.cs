/*
 * Picks a game_event object from the type byte at the front of an incoming Lidgren message, and
 * returns null for any other type.
 */
using Lidgren.Network;

public class game_event_creator
{
    public static game_event create(NetIncomingMessage _im)
    {
        game_event _ge = null;

        // PeekByte leaves the read position in place, so the chosen event can still read this byte
        // itself.
        e_game_event _e_game_event = (e_game_event)_im.PeekByte();
        switch (_e_game_event)
        {
            case e_game_event.e_multi_exp_event:
                _ge = new multi_exp_event();
                break;
            case e_game_event.e_stamina_give_event:
                _ge = new stamina_give_event();
                break;
            case e_game_event.e_wave_content_block_event:
                _ge = new game_event();
                break;
        }

        return _ge;
    }
}
