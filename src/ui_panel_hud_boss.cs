/*
 * Drives the boss health panel. set_info binds a boss, fills in its name and health, and lays out
 * one star per grade. set_hp tweens the bar and the sprite fill toward a new ratio; when the
 * slider tween ends, check_hp closes the panel if the boss is dead. Opening and closing use the
 * same fade-and-slide as the background strips. The panel registers as mgr_gui's _pl_hud_boss
 * while it is open, and _query runs when it finishes.
 */
using UnityEngine;

public class ui_panel_hud_boss : ui_panel_base
{
    public query_empty _query;
    private obj_container _boss;
    public UIProgressBar _pb_hp;
    public TweenUISlider _tw_slider;
    public TweenUISpriteFill _tw_sprfill;
    public UISprite _spr_fill;
    public UILabel _lbl_name;
    public UILabel _lbl_hp;
    public UISprite _spr_star;
    public GameObject _root_grade;
    public UISprite _spr_job;

    private void Awake()
    {
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void set_info(obj_container p_boss)
    {
        // _boss has to be set before set_hp, because set_hp reads the health numbers from _boss
        // and not from its argument.
        _boss = p_boss;
        set_hp(_boss, _boss.get_hp_ratio());
        if (null != _lbl_name)
            _lbl_name.text = _boss.get_avatar_name();
        storage_char boss_char = p_boss._char;
        // class_icon is read here but not used anywhere in this method.
        string class_icon = boss_char.get_data().get_class_icon();

        Transform star_transform = null != _spr_star ? _spr_star.gameObject.transform : null;
        GameObject star = null;
        float star_width = 0f;
        // Stars are placed 80% of a sprite's width apart, so they overlap; for example, a width of
        // 40 gives a step of 32.
        if (null != _spr_star)
            star_width = _spr_star.width * 0.8f;
        // One copy of the star sprite is made per grade under _root_grade. With grade 3 and a step
        // of 32, the copies sit at x offsets 0, 32 and 64 from the template.
        for (int i = 0; i < p_boss._char.get_grade(); i++)
        {
            if (_root_grade != null && null != _spr_star)
                star = NGUITools.AddChild(_root_grade, _spr_star.gameObject);
            if (null != star)
            {
                star.transform.localPosition = new Vector3(star_transform.localPosition.x + i * star_width, star_transform.localPosition.y, 0f);
                // Each copy is switched on explicitly, so the template star can stay hidden.
                star.SetActive(true);
            }
        }
    }

    public void set_hp(obj_container p_boss, float p_val)
    {
        if (null == _pb_hp)
            return;
        if (null != _tw_slider)
        {
            // The slider tweens from its current value, so repeated hits animate on from wherever
            // the bar is, and check_hp is called by name when the tween ends.
            _tw_slider.method = UITweener.Method.BounceIn;
            _tw_slider.from = _pb_hp.value;
            _tw_slider.to = p_val;
            _tw_slider.eventReceiver = gameObject;
            _tw_slider.callWhenFinished = "check_hp";
            _tw_slider.ResetToBeginning();
            _tw_slider.enabled = true;
        }
        // The sprite fill uses its own linear tween toward the same ratio, so it moves alongside
        // the slider.
        if (null != _tw_sprfill && null != _spr_fill)
        {
            _tw_sprfill.method = UITweener.Method.Linear;
            _tw_sprfill.from = _spr_fill.fillAmount;
            _tw_sprfill.to = p_val;
            _tw_sprfill.ResetToBeginning();
            _tw_sprfill.enabled = true;
        }
        if (_lbl_hp != null)
            _lbl_hp.text = string.Format("{0}/{1}", _boss.get_hp(), (int)_boss.get_hp_max());
    }

    public void check_hp()
    {
        if (null == _boss)
            return;
        // Dead bosses close the panel only after the health tween has finished playing.
        if (_boss.is_dead())
            request_finish();
    }

    public string get_weapon(ZENVOVIA.e_weapon p_val)
    {
        string icon = string.Empty;
        // SWORD_SHIELD and WAND have their own icons; every other weapon value falls through to
        // the shared one.
        if (p_val == ZENVOVIA.e_weapon.SWORD_SHIELD)
            icon = "tanker_icon";
        else if (p_val == ZENVOVIA.e_weapon.WAND)
            icon = "healer_icon";
        else
            icon = "sword&staff_icon";
        return icon;
    }

    public Color get_element(ZENVOVIA.e_elem p_val)
    {
        Color color = Color.white;
        string coding = string.Empty;
        // ALL and any element not listed keep coding empty, so the method returns plain white.
        if (p_val == ZENVOVIA.e_elem.ALL)
            coding = string.Empty;
        else if (p_val == ZENVOVIA.e_elem.FIRE)
            coding = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_PROPERTY_FIRE);
        else if (p_val == ZENVOVIA.e_elem.WATER)
            coding = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_PROPERTY_WATER);
        else if (p_val == ZENVOVIA.e_elem.WOOD)
            coding = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_PROPERTY_TREE);
        else if (p_val == ZENVOVIA.e_elem.LIGHT)
            coding = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_PROPERTY_LIGHT);
        else if (p_val == ZENVOVIA.e_elem.DARK)
            coding = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_PROPERTY_DARK);

        if (string.IsNullOrEmpty(coding))
            return color;

        // The coding string is split on '|' and each part is parsed as a float into channels r, g,
        // b, a in order. For example, "1|0.5|0" gives r=1, g=0.5, b=0, and alpha stays 1 from
        // white.
        string[] parts = coding.Split(new char[] { '|' });
        for (int i = 0; i < parts.Length; i++)
        {
            string part = parts[i];
            color[i] = float.Parse(part);
        }
        return color;
    }

    public override void end_panel()
    {
        if (null == m_tw_end_alpha)
        {
            finish();
            return;
        }
        if (null == m_tw_end_pos)
        {
            finish();
            return;
        }
        m_tw_end_alpha.from = 1f;
        m_tw_end_alpha.to = 0f;
        m_tw_end_alpha.ResetToBeginning();
        m_tw_end_alpha.enabled = true;
        m_tw_end_pos.method = _tw_e_method;
        m_tw_end_pos.eventReceiver = gameObject;
        m_tw_end_pos.callWhenFinished = "finish";
        // Closing plays the slide in reverse using the endpoints saved when the panel opened.
        m_tw_end_pos.from = _v_to;
        m_tw_end_pos.to = _v_from;
        m_tw_end_pos.ResetToBeginning();
        m_tw_end_pos.enabled = true;
    }

    public override void start_panel()
    {
        int depth = 10;
        mgr_gui.adjust_depth(gameObject, depth);
        if (null != mgr_gui.singleton)
            mgr_gui.singleton._pl_hud_boss = this;
        if (null == m_tw_end_alpha)
        {
            finish();
            return;
        }
        if (null == m_tw_end_pos)
        {
            finish();
            return;
        }
        m_tw_end_alpha.from = 0f;
        m_tw_end_alpha.to = 1f;
        m_tw_end_alpha.ResetToBeginning();
        m_tw_end_alpha.enabled = true;
        m_tw_end_pos.method = _tw_s_method;
        m_tw_end_pos.eventReceiver = gameObject;
        m_tw_end_pos.callWhenFinished = "start";
        // The tween's editor endpoints are kept so the closing slide can run the same path
        // backwards.
        _v_from = m_tw_end_pos.from;
        _v_to = m_tw_end_pos.to;
        m_tw_end_pos.ResetToBeginning();
        m_tw_end_pos.enabled = true;
    }

    public override void start()
    {
        base.start();
    }

    public override void request_finish()
    {
        // Dropping the registration first means mgr_gui no longer hands health updates to a panel
        // that is closing.
        if (null != mgr_gui.singleton)
            mgr_gui.singleton._pl_hud_boss = null;
        base.request_finish();
    }

    public override void finish()
    {
        // _query runs on every finish, whether the panel closed with a tween or at once because a
        // tween was missing.
        if (_query != null)
            _query();
        base.finish();
    }
}
