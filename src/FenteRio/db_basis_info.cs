using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// The game's base data that the server sends: the shop catalogue and the events.
	/// </summary>
	public class db_basis_info
	{
		public shop_basis_info _shop_basis_info = new shop_basis_info();
		public List<info_event> _info_event_list = new List<info_event>();
	}
}
