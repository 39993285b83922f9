/*
 * Carries one level-distribution statistic over the network: the game_stats fields, then the level
 * and how many users are at it.
 */
using Lidgren.Network;

namespace custom_service
{
	/// <summary>
	/// How many users are at a level.
	/// </summary>
	public class table_level_dist_stats : game_stats
	{
		public int _level;
		public int _user_count;

		public table_level_dist_stats()
		{
			_type = e_game_stats.e_level_dist_stats;
		}

		public override void read(NetIncomingMessage _im)
		{
			base.read(_im);
			// Same order as write: level, then user count.
			_level = _im.ReadInt32();
			_user_count = _im.ReadInt32();
		}

		public override void write(NetOutgoingMessage _om)
		{
			base.write(_om);
			_om.Write(_level);
			_om.Write(_user_count);
		}
	}
}
