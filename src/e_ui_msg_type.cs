/// <summary>
/// Sixteen message kinds numbered 0 to 15 by position; _e_max at 16 counts them and _e_invalid is
/// 17.
/// </summary>
public enum e_ui_msg_type
{
	_e_normal,

	_e_processing,

	_e_battle_invite,

	_e_gs_access,

	_e_gs_change,

	_e_zone_join,

	_e_use_jewel,

	_e_regen,

	_e_regen_auto,

	_e_notice,

	_e_connet_server,

	_e_change_channel,

	_e_reconnect_ing,

	_e_reconnect,

	_e_quite,

	_e_quite_process,

	_e_max,

	_e_invalid
}
