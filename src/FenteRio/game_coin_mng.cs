/*
 * Keeps one game_coin per type string and pushes new counts and next charge times into those
 * coins, which reschedule themselves through the event scheduler passed in. New values come either
 * from an st_game_coin record or from each coin's own pause handling.
 */
using System.Collections.Generic;

namespace FenteRio
{
	public class game_coin_mng
	{
		Dictionary<string, game_coin> _game_coin_dic = new Dictionary<string, game_coin>();	

		public game_coin_mng()
		{

		}

		public void add_game_coin(game_coin _game_coin)
		{
			// The coin's own type is the key, so adding another coin of the same type replaces the
			// earlier one.
			_game_coin_dic[_game_coin.get_type()] = _game_coin;
		}

		public game_coin get_game_coin(string _type)
		{
			game_coin _out_game_coin;
			if (!_game_coin_dic.TryGetValue(_type, out _out_game_coin)) {
				return null;
			}

			return _out_game_coin;
		}

		public void set_update_st_game_coin(st_game_coin _st_game_coin, schedule.event_scheduler _event_scheduler)
		{
			game_coin _game_coin = get_game_coin((string)_st_game_coin._type);
			if (_game_coin != null) {
				// The count arrives as an object and is cast to string, then parsed as uint.
				// Records whose type has no registered coin are ignored.
				_game_coin.reset_schedule(uint.Parse((string)_st_game_coin._count), _st_game_coin._next_charge_time, _event_scheduler);	
			}
		}

		public void on_application_pause(bool b_pause, schedule.event_scheduler _event_scheduler)
		{
			foreach(game_coin _game_coin in _game_coin_dic.Values)
			{
				st_game_coin _st_game_coin = _game_coin.on_application_pause(b_pause);
				// A coin whose pause handler returns null keeps its current schedule.
				if (_st_game_coin != null) {
					_game_coin.reset_schedule(uint.Parse((string)_st_game_coin._count), _st_game_coin._next_charge_time, _event_scheduler);
				}
			}
		}
	}
}
