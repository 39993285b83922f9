using FenteRio;

/// <summary>
/// A gacha's result: the item drawn (or the kind and number of what was drawn).
/// </summary>
public class ui_panel_gacha_result : ui_panel_base
{
	public override string type() { return type_name(); }

	public static string type_name() { return "pl_gacha_result"; }

	public UILabel _lbl_name;

	public void set_result(e_gacha_drop_type p_drop_type, uint p_drop_index)
	{
		info_item _item = e_gacha_drop_type.ITEM == p_drop_type ? table_item.singleton.find_item((int)p_drop_index) : null;
		_lbl_name.text = null != _item ? _item.get_full_name() : p_drop_type + " " + p_drop_index;
	}

	public void on_exit()
	{
		request_finish();
	}
}
