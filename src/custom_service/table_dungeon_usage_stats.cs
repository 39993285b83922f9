/*
 * After the marker byte come three Int32s: dungeon id, play count and clear count. read and write
 * must keep this same order.
 */
using Lidgren.Network;

namespace custom_service
{
	/// <summary>
	/// A dungeon's plays and clears.
	/// </summary>
	public class table_dungeon_usage_stats : game_stats
	{
		public int _dungeon_id;
		public int _play_count;
		public int _clear_count;

		public table_dungeon_usage_stats()
		{
			// The marker that write sends; read overwrites it with the byte it reads.
			_type = e_game_stats.e_dungeon_usage_stats;
		}

		public override void read(NetIncomingMessage _im)
		{
			base.read(_im);
			_dungeon_id = _im.ReadInt32();
			_play_count = _im.ReadInt32();
			_clear_count = _im.ReadInt32();
		}

		public override void write(NetOutgoingMessage _om)
		{
			base.write(_om);
			_om.Write(_dungeon_id);
			_om.Write(_play_count);
			_om.Write(_clear_count);
		}
	}
}
