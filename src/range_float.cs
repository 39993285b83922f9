/// <summary>
/// A range of values, from _min to _max.
/// </summary>
public class range_float
{
	public float _min;
	public float _max;
}
