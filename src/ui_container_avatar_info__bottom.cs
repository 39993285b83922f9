/*
 * Drives the bottom strip of the avatar info panel: the owned avatar list, the owned/max count
 * label, and buttons for list layout, options, collection and slot expansion. The parent calls
 * initialize__before_first_update once and then initialize_ui. initialize_ui loads the avatar
 * containers from the self control's inventory, marks the parent's original avatar as selected,
 * and sorts by settings read from PlayerPrefs. It then hands one util_avatar_slot_info per avatar
 * to the horizontal drag list. Per-container selection flags for ui_avatar_info are the shared
 * state that records the current avatar, and clicking a slot asks the parent to switch. Slot
 * expansion checks a cap and the cost, asks for confirmation, then sends a shop request whose
 * response refreshes the count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;

public class ui_container_avatar_info__bottom : MonoBehaviour
{
    public UIWidget _widget;
    public UIPanel _panel_list;
    public UIGrid _grid;

    /// <summary>
    /// Added to the pooled slot widget's size to give the grid cell size.
    /// </summary>
    public int _avatar_list_slot_h_margin;
    public int _avatar_list_slot_v_margin;

    public UILabel _label_avatar_count_static;
    public UILabel _label_avatar_count_value;
    public UILabel _label_collection_static;

    public UIDragScrollViewListHorizontal _list;

    public UIButton _button_avatar_list_normal;
    public UIButton _button_avatar_list_detail;

    List<obj_container> _avatar_list = new List<obj_container>();

    ui_panel_avatar_info _parent;
    /// <summary>
    /// The last avatar this component flagged as selected; change_avatar clears its flag before
    /// flagging the new one.
    /// </summary>
    obj_container _prev_selected_avatar;

    e_avatar_sort_by _avatar_sort_by;
    e_sort_order _sort_order;
    /// <summary>
    /// 0 turns grouping off for sorting; any other value turns it on.
    /// </summary>
    int _avatar_sort_groping;

    e_avatar_list_type _avatar_list_type;

    ///////////////////////////////////////////////////////////////////////////////////////////////

    public void release_resources()
    {
        // The coroutine is stopped before the list is finalized.
        stop_make_list_coroutine();
        clear_avatar_slot_list();
        _list.finalize();
    }

    public void initialize__before_first_update(ui_panel_avatar_info p_parent)
    {
        _parent = p_parent;
        _list.initialize(10);
        initialize__static_text();
        initialize__grid_width_and_height();
        update_data__avatar_list_type();
    }

    void initialize__static_text()
    {
        _label_avatar_count_static.text = get_coding_string.common.own();
        _label_collection_static.text = get_coding_string.common.illustrated_book();
    }

    void initialize__grid_width_and_height()
    {
        // Borrows one pooled slot only to read its widget size, then returns it. For example, a
        // 100x120 widget with margins 8 and 10 gives a 108x130 cell.
        ui_avatar_slot_type1 avatar_slot = mgr_gui.singleton.get_ui_avatar_slot_type1();
        _grid.cellWidth = avatar_slot._widget.width + _avatar_list_slot_h_margin;
        _grid.cellHeight = avatar_slot._widget.height + _avatar_list_slot_v_margin;
        mgr_gui.singleton.return_ui_avatar_slot_type1(avatar_slot);
    }

    public void change_avatar()
    {
        obj_container orig_avatar = _parent.get_orig_avatar();
        if (null == orig_avatar)
        {
            log_reporter.ReportError("avatar info bottom. current avatar is null.");
            return;
        }

        // Reselecting the same avatar leaves the flags untouched.
        if (orig_avatar == _prev_selected_avatar) return;

        if (null != _prev_selected_avatar)
        {
            _prev_selected_avatar.set_selected_from(e_selected_from.ui_avatar_info, false);
        }

        _prev_selected_avatar = orig_avatar;
        orig_avatar.set_selected_from(e_selected_from.ui_avatar_info, true);
    }

    public void initialize_ui()
    {
        if (_parent.is_back_to_current() == true)
        {
            initialize_ui__back_to_current();
        }
        else
        {
            initialize_ui__normal();
        }
    }

    void initialize_ui__normal()
    {
        initialize__avatar_list();
        update_ui__avatar_list();
        update_ui__avatar_count();
    }

    void initialize_ui__back_to_current()
    {
        initialize__avatar_list_back_to_current();
        update_ui__avatar_list();
        update_ui__avatar_count();
    }

    obj_container get_obj_container()
    {
        return _parent.get_obj_container();
    }

    public void initialize__after_first_update()
    {
    }

    void update_data__avatar_list_type()
    {
        // A missing key falls back to the normal layout. The normal button is shown for the normal
        // layout and the detail button for any other value.
        if (PlayerPrefs.HasKey(Constant.Logic._prefkey__avatar_list_type) == false)
        {
            _avatar_list_type = e_avatar_list_type.normal;
        }
        else
        {
            _avatar_list_type = (e_avatar_list_type)PlayerPrefs.GetInt(Constant.Logic._prefkey__avatar_list_type);
        }

        bool gameObject_active = (_avatar_list_type == e_avatar_list_type.normal);
        util_common.set_active(_button_avatar_list_normal.gameObject, gameObject_active);
        util_common.set_active(_button_avatar_list_detail.gameObject, !gameObject_active);
    }

    void update_data__sort_by()
    {
        if (PlayerPrefs.HasKey(Constant.Logic._prefkey__avatar_sort_by) == false)
        {
            // With no stored setting, the list sorts by grade.
            _avatar_sort_by = e_avatar_sort_by.grade;
        }
        else
        {
            _avatar_sort_by = (e_avatar_sort_by)PlayerPrefs.GetInt(Constant.Logic._prefkey__avatar_sort_by);
        }
    }

    void update_data__sort_order()
    {
        if (PlayerPrefs.HasKey(Constant.Logic._prefkey__avatar_sort_order) == false)
        {
            // With no stored setting, the order is descending.
            _sort_order = e_sort_order.descending;
        }
        else
        {
            _sort_order = (e_sort_order)PlayerPrefs.GetInt(Constant.Logic._prefkey__avatar_sort_order);
        }
    }

    void update_data__sort_grouping()
    {
        if (PlayerPrefs.HasKey(Constant.Logic._prefkey__avatar_sort__grouping) == false)
        {
            // With no stored setting, grouping is on.
            _avatar_sort_groping = 1;
        }
        else
        {
            _avatar_sort_groping = PlayerPrefs.GetInt(Constant.Logic._prefkey__avatar_sort__grouping);
        }
    }

    public void update__after_fade_in()
    {
    }

    public void update__from_parent()
    {
    }

    void update_ui__avatar_count()
    {
        int own_avatar_count = 0;
        // In single mode the owned count always shows 0, whatever the list holds.
        if (mgr_network.singleton._b_single == false)
        {
            own_avatar_count = _avatar_list.Count;
        }

        uint max_avatar_count = FenteRio.web.singleton._user_info._max_avatar_slot_count;

        StringBuilder builder = mgr_gui.singleton.get_string_builder();
        // For example, 12 owned avatars and a capacity of 50 give "12/50".
        builder.AppendFormat("{0}/{1}", own_avatar_count, max_avatar_count);
        _label_avatar_count_value.text = builder.ToString();
    }

    public void update_ui__avatar_list()
    {
        // The settings are read again on every refresh, so changes saved through the options panel
        // apply when callback_finish_set_option leads here through the parent.
        update_data__avatar_list_type();
        update_data__sort_by();
        update_data__sort_order();
        update_data__sort_grouping();

        bool grouping = true;
        if (_avatar_sort_groping == 0)
        {
            grouping = false;
        }

        // The list is sorted in place through ref, so later lookups see the sorted order.
        util_avatar.sort_avatar_list(_avatar_sort_by, _sort_order, grouping, false, ref _avatar_list);

        clear_avatar_slot_list();

        List<object> data_list = new List<object>();
        for (int i = 0; i < _avatar_list.Count; i++)
        {
            obj_container avatar = _avatar_list[i];
            // Null containers are skipped, so the data list can be shorter than _avatar_list.
            if (null == avatar)
            {
                continue;
            }

            util_avatar_slot_info slot_info = new util_avatar_slot_info();
            slot_info.set_data__container(avatar);
            slot_info.set_selected_from(e_selected_from.ui_avatar_info);
            // Slot clicks are bound by method name to on_click_avatar_slot on this component.
            slot_info.set_on_click_event(this, "on_click_avatar_slot");
            data_list.Add(slot_info);
        }

        _list.make_list(data_list);
    }

    IEnumerator _coroutine__make_list;
    void stop_make_list_coroutine()
    {
        if (_coroutine__make_list != null)
        {
            StopCoroutine(_coroutine__make_list);
            _coroutine__make_list = null;
        }
    }

    IEnumerator coroutine__make_list()
    {
        List<object> _z_data_list = new List<object>();
        for (int i = 0; i < _avatar_list.Count; ++i)
        {
            obj_container _z_avatar = _avatar_list[i];
            if (null == _z_avatar)
            {
                continue;
            }

            util_avatar_slot_info _z_slot_info = new util_avatar_slot_info();
            _z_slot_info.set_data__container(_z_avatar);
            _z_slot_info.set_selected_from(e_selected_from.ui_avatar_info);
            _z_slot_info.set_on_click_event(this, "on_click_avatar_slot");
            _z_data_list.Add(_z_slot_info);

            yield return null;
        }

        _list.make_list(_z_data_list);
    }

    void clear_avatar_slot_list()
    {
    }

    public void initialize__avatar_list()
    {
        _prev_selected_avatar = null;

        // A null inventory list is logged and replaced with an empty list, so sorting and counting
        // still work.
        obj_control control = mgr_obj.singleton.get_self_control();
        _avatar_list = control.get_avatar_container_list_from_inven();
        if (null == _avatar_list)
        {
            log_reporter.ReportError("make own avatar list failed. avatar list is null.");
            _avatar_list = new List<obj_container>();
            return;
        }

        // With no avatars, change_avatar is not reached and nothing is marked selected.
        if (_avatar_list.Count <= 0)
        {
            return;
        }

        // must release selected, then set cur avatar.
        for (int i = _avatar_list.Count - 1; i >= 0; i--)
        {
            obj_container avatar = _avatar_list[i];
            avatar.set_selected_from(e_selected_from.ui_avatar_info, false);
        }

        // _prev_selected_avatar was reset above, so this always flags the parent's original
        // avatar, or logs if the parent has none.
        change_avatar();
    }

    void initialize__avatar_list_back_to_current()
    {
        initialize__avatar_list();
    }

    public ui_avatar_slot_base get_avatar_slot_with_avatar_id(int p_avatar_id)
    {
        // Takes the column container of the avatar with that table id and walks three first-child
        // levels down to the avatar slot. Changing the slot prefab hierarchy breaks this lookup.
        UIColumnContainer cc = null;
        for (int i = 0; null != (cc = _list.get_column_container(i)); i++)
        {
            // Each column container's first data entry is cast to util_avatar_slot_info and
            // compared by its table index. If nothing matches, the loop ends on a null container
            // and the method returns null.
            if (((util_avatar_slot_info)cc.get_data_list()[0]).get_info_avatar_index() == p_avatar_id) break;
        }
        if (cc == null) return null;
        ui_avatar_slot_base avatar_slot = cc.get_transform().GetChild(0).GetChild(0).GetChild(0).gameObject.GetComponent<ui_avatar_slot_base>();
        if (null == avatar_slot)
        {
            return null;
        }
        return avatar_slot;
    }

    public void on_click_avatar_slot()
    {
        // UIEventTrigger.current is the trigger now firing; the slot component is expected on that
        // same object.
        UIEventTrigger uet = UIEventTrigger.current;
        ui_avatar_slot_type1 avatar_slot = uet.gameObject.GetComponent<ui_avatar_slot_type1>();
        util_avatar_slot_info slot_info = avatar_slot.get_avatar_slot_info();
        obj_container avatar_cont = slot_info.get_obj_container();
        // Clicking the avatar that is already selected does nothing.
        if (avatar_cont.is_selected_from(e_selected_from.ui_avatar_info) == false)
        {
            _parent.change_avatar__orig(slot_info.get_obj_container());
        }
    }

    public void on_click_option()
    {
        // callback_finish_set_option runs when the options panel finishes, and it re-sorts the
        // list through the parent.
        mgr_gui.singleton.request_avatar_info_option(new query_empty(callback_finish_set_option), _parent, mgr_gui.e_ui_panel_type.avatar_info_final);
    }

    public void callback_finish_set_option()
    {
        _parent.update_ui__avatar_list();
    }

    public void on_click_collection()
    {
        // The portrait settings are cleared before the current panel is closed and the collection
        // is opened.
        _parent.clear_portrait_settings(_parent.get_obj_container());
        mgr_gui.singleton.request_finish_current_ui_panel__step_into();
        mgr_gui.singleton.request_lobby_collection_from_avatar_info(get_obj_container());
    }

    public void on_click_avatar_list_normal()
    {
        // Both layout buttons close the current panel first, then open the chosen list panel for
        // the same parent.
        mgr_gui.singleton.request_finish_current_ui_panel__step_into();
        mgr_gui.singleton.request_avatar_info_list_normal(_parent);
    }

    public void on_click_avatar_list_detail()
    {
        mgr_gui.singleton.request_finish_current_ui_panel__step_into();
        mgr_gui.singleton.request_avatar_info_list_detail(_parent);
    }

    public void on_click_expand_avatar_slot()
    {
        int popup_depth = mgr_gui.singleton.get_popup_depth_front();

        int avatar_count = (int)FenteRio.web.singleton._user_info._max_avatar_slot_count;
        int max_avatar_count = (int)table_common.singleton.get_constant(ZENVOVIA.e_constant.CONSTANT_MAX_INVEN_AVATAR);
        // Blocks expansion once the current slot capacity has reached the table maximum; with a
        // maximum of 200 and a capacity of 200, only the error box appears.
        if (max_avatar_count <= avatar_count)
        {
            mgr_gui.singleton.request_message_box(
                table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_MAX_INVEN_AVATAR),
                e_ui_msg._e_ok, popup_depth);
            return;
        }

        FenteRio.info_shop info_shop = null;

        int shop_index = (int)table_common.singleton.get_constant(ZENVOVIA.e_constant.CONSTANT_SHOP_EXPAND_INVEN_AVATAR_00);
        // The shop entry for expansion is looked up by a table constant; if it is missing, the
        // click is logged and ignored.
        if (!FenteRio.web.singleton._db_basis_info._shop_basis_info._dic_info_shop.TryGetValue((uint)shop_index, out info_shop))
        {
            log_reporter.ReportError("can't find shop info. id = " + shop_index + ".");
            return;
        }

        // Without enough currency, the needed cost is shown and no confirmation is offered.
        if (false == util_user_cost.has_enough_cost(info_shop.info_cost_type, info_shop.info_cost))
        {
            string msg_lack_cost = util_user_cost.get_need_cost_string(info_shop.info_cost_type, info_shop.info_cost);
            mgr_gui.singleton.request_message_box_temp_log(msg_lack_cost, e_ui_msg._e_ok, popup_depth);
            return;
        }

        int expand_count = 5;

        string msg_format = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_WANT_TO_EXPAND_AVATAR_SLOT);
        // expand_count and the shop cost are passed as the two format arguments of the
        // confirmation text.
        string msg = string.Format(msg_format, expand_count, info_shop.info_cost);
        // callback_expand_avatar_slot is named as the handler on this gameObject for the yes/no
        // box.
        mgr_gui.singleton.request_message_box(msg, e_ui_msg._e_yes_no, popup_depth, this.gameObject, "callback_expand_avatar_slot");
    }

    public void callback_expand_avatar_slot()
    {
        int shop_index = (int)table_common.singleton.get_constant(ZENVOVIA.e_constant.CONSTANT_SHOP_EXPAND_INVEN_AVATAR_00);
        // The shop index is read again from the table rather than kept from the click handler.
        FenteRio.web.singleton.request_shop_act(false, shop_index, new FenteRio.web.on_req__callback(callback_shop_act_response));
    }

    public void callback_shop_act_response(object[] p_parameters)
    {
        // The first parameter is the success flag. Only on success is the count label redrawn,
        // reading the updated capacity from the user info.
        bool is_request_success = (bool)p_parameters[0];
        if (is_request_success == false) return;

        update_ui__avatar_count();
    }
}
