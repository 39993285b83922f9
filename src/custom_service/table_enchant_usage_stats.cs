/*
 * After the marker byte come three Int32s: level, tries and successes. read and write keep the
 * same order, so a record written here reads back field for field.
 */
using Lidgren.Network;

namespace custom_service
{
	/// <summary>
	/// Enchants tried at an enchant level, and how many succeeded.
	/// </summary>
	public class table_enchant_usage_stats : game_stats
	{
		public int _level;
		public int _try_count;
		public int _success_count;

		public table_enchant_usage_stats()
		{
			// The marker that write sends; read replaces it with whatever byte it reads.
			_type = e_game_stats.e_enchant_usage_stats;
		}

		public override void read(NetIncomingMessage _im)
		{
			base.read(_im);
			_level = _im.ReadInt32();
			_try_count = _im.ReadInt32();
			_success_count = _im.ReadInt32();
		}

		public override void write(NetOutgoingMessage _om)
		{
			base.write(_om);
			_om.Write(_level);
			_om.Write(_try_count);
			_om.Write(_success_count);
		}
	}
}
