namespace FenteRio
{
	/// <summary>
	/// The game's base data that the server sends: the shop catalogue.
	/// </summary>
	public class db_basis_info
	{
		public shop_basis_info _shop_basis_info = new shop_basis_info();
	}
}
