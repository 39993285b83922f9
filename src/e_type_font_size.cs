/// <summary>
/// Four entries valued 0 to 3 with _e_max at 4; _e_size_36 is 2, not 36.
/// </summary>
public enum e_type_font_size
{
	_e_size_25,

	_e_size_29,
	
	_e_size_36,
	
	_e_size_45,

	_e_max
}
