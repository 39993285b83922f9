using System;

namespace FenteRio
{
	/// <summary>
	/// A coin that recharges by one every _charge_sec up to _max. Each charge is an event of the
	/// scheduler at _next_charge_time; a coin at its cap has none.
	/// </summary>
	public class game_coin
	{
		string _type;
		public uint _count;
		public uint _max;
		public uint _charge_sec;
		public DateTime _next_charge_time;
		int _event_id = -1;

		public game_coin(st_game_coin p_st_game_coin)
		{
			_type = p_st_game_coin._type;
			_max = p_st_game_coin._max;
			_charge_sec = p_st_game_coin._charge_sec;
		}

		public string get_type()
		{
			return _type;
		}

		public void reset_schedule(uint p_count, DateTime p_next_charge_time, schedule.event_scheduler p_event_scheduler)
		{
			_count = p_count;
			_next_charge_time = p_next_charge_time;
			p_event_scheduler.remove_event(_event_id);
			_event_id = -1;
			if (_count < _max && 0 < _charge_sec)
			{
				_event_id = p_event_scheduler.add_event(_next_charge_time, delegate ()
				{
					_event_id = -1;
					reset_schedule(_count + 1, _next_charge_time.AddSeconds(_charge_sec), p_event_scheduler);
				});
			}
		}

		/// <summary>
		/// No timer runs while the game is paused: back from a pause, the charges due meanwhile are
		/// counted from the clock and returned so the coin is scheduled again. Null when pausing.
		/// </summary>
		public st_game_coin on_application_pause(bool p_b_pause)
		{
			if (p_b_pause)
			{
				return null;
			}
			uint _charged = _count;
			DateTime _next = _next_charge_time;
			DateTime _now = util.server_now();
			while (_charged < _max && 0 < _charge_sec && _next <= _now)
			{
				++_charged;
				_next = _next.AddSeconds(_charge_sec);
			}
			st_game_coin _st_game_coin = new st_game_coin();
			_st_game_coin._type = _type;
			_st_game_coin._count = _charged.ToString();
			_st_game_coin._max = _max;
			_st_game_coin._charge_sec = _charge_sec;
			_st_game_coin._next_charge_time = _next;
			return _st_game_coin;
		}
	}
}
