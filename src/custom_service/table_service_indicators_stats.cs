/*
 * Carries the service's daily indicators over the network as three 32-bit integers in a fixed
 * order, after the game_stats fields.
 */
using Lidgren.Network;

namespace custom_service
{
	/// <summary>
	/// The service's daily figures: active users, new users, sales.
	/// </summary>
	public class table_service_indicators_stats : game_stats
	{
		public int _dau;
		public int _new_user;
		public int _sales;

		public table_service_indicators_stats()
		{
			_type = e_game_stats.e_service_indicators_stats;
		}

		public override void read(NetIncomingMessage _im)
		{
			base.read(_im);
			// Read as daily active users, then new users, then sales; write must send them in this
			// same order.
			_dau = _im.ReadInt32();
			_new_user = _im.ReadInt32();
			_sales = _im.ReadInt32();
		}

		public override void write(NetOutgoingMessage _om)
		{
			base.write(_om);
			_om.Write(_dau);
			_om.Write(_new_user);
			_om.Write(_sales);
		}
	}
}
