namespace FenteRio
{
	/// <summary>
	/// A product of the point shop.
	/// </summary>
	public class info_point_shop
	{
		public long info_id;
	}
}
