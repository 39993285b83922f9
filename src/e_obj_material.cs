/// <summary>
/// Material kinds valued 0 to 6, with _e_none at 0 as the default.
/// </summary>
public enum e_obj_material
{
	_e_none,

	_e_soil,

	_e_wood,

	_e_iron,

	_e_water,

	_e_fire,

	_e_ston
}
