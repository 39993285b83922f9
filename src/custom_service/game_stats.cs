using Lidgren.Network;

namespace custom_service
{
	/// <summary>
	/// A game stats record on the wire: its marker byte (e_game_stats), then its own fields. The
	/// creator only peeks the marker, so read reads it again; write writes the same order.
	/// </summary>
	public class game_stats
	{
		public e_game_stats _type = e_game_stats.e_invalid;

		public virtual void read(NetIncomingMessage _im)
		{
			_type = (e_game_stats)_im.ReadByte();
		}

		public virtual void write(NetOutgoingMessage _om)
		{
			_om.Write((byte)_type);
		}
	}
}
