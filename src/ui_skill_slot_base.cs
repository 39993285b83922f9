using UnityEngine;

/// <summary>
/// One skill's slot: its icon, its cooldown (the fill and the seconds left) and its cost (the
/// fill and the points), as the skill reports them; a click uses it.
/// </summary>
public class ui_skill_slot_base : MonoBehaviour
{
	public UISprite _spr_icon;
	public UISprite _spr_cool;
	public UILabel _lbl_cool;
	public UISprite _spr_cost;
	public UILabel _lbl_cost;
	public char_skill _skill;
	public ui_panel_skill_slot _owner;

	public void set_info(ui_panel_skill_slot p_owner, char_skill p_skill)
	{
		_owner = p_owner;
		_skill = p_skill;
		_spr_icon.spriteName = _skill.get_icon();
		refresh();
	}

	public void refresh()
	{
		_spr_cool.fillAmount = _skill.get_cool_rate();
		_lbl_cool.text = _skill.is_enable_only_cool() ? string.Empty : _skill.get_cool_time().ToString();
		_spr_cost.fillAmount = _skill.get_rate_cost();
		_lbl_cost.text = 0 < _skill.get_skill_cost() ? _skill.get_skill_cost().ToString() : string.Empty;
	}

	public void on_click()
	{
		_owner.on_click_slot(this);
	}
}
