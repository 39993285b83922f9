/*
 * Static Unity helpers for toggling GameObjects, reparenting and placing transforms, immediately
 * destroying materials, and formatting durations and server time. Reparenting also reapplies GUI
 * depth when the new parent carries a UIWidget. Duration text is built in the StringBuilder taken
 * from mgr_gui.singleton.
 */
using System;
using System.Text;
using UnityEngine;

public class util_common
{
    public util_common()
    {
    }

    /// <summary>
    /// Compares against activeInHierarchy, so under an inactive ancestor a request for false makes
    /// no call and the object keeps its own active flag, while a request for true still calls
    /// SetActive.
    /// </summary>
    public static void set_active(GameObject p_gameobject, bool p_active)
    {
        if (p_active != p_gameobject.activeInHierarchy)
        {
            p_gameobject.SetActive(p_active);
        }
    }

    /// <summary>
    /// Compares against activeSelf, so the object's own flag always ends equal to p_active,
    /// whatever its ancestors' state.
    /// </summary>
    public static void set_active_force(GameObject p_gameobject, bool p_active)
    {
        if (p_active != p_gameobject.activeSelf)
        {
            p_gameobject.SetActive(p_active);
        }
    }

    public static void set_parent(Transform p_parent, Transform p_child)
    {
        // Assigning parent keeps the world position, so the next two lines snap the child to the
        // parent's origin at unit scale.
        p_child.parent        = p_parent;
        p_child.localPosition = Vector3.zero;
        p_child.localScale    = Vector3.one;

        // Only parents with a UIWidget trigger a depth update, using the parent's own depth as the
        // base.
        UIWidget widget = p_parent.gameObject.GetComponent<UIWidget>();

        if (null != widget)
        {
            mgr_gui.adjust_depth(p_parent.gameObject, widget.depth);
        }
    }

    public static void set_same_localposition(Transform p_target, Transform p_copy_from)
    {
        p_target.localScale    = Vector3.one;
        p_target.localPosition = p_copy_from.localPosition;
    }

	public static void set_same_worldposition(Transform p_target, Transform p_copy_from)
	{
		p_target.localScale = Vector3.one;
		p_target.position   = p_copy_from.position;
	}

    public static void set_adjacent_localposition(UIWidget p_front, UIWidget p_next, float p_margin)
    {
        Vector3 pos = p_front.transform.localPosition;
        // Places p_next to the right of p_front, e.g. front at x=100 with width 50 and margin 5
        // gives x=155; y and z are copied from p_front.
        pos.x += p_front.width + p_margin;

        p_next.transform.localPosition = pos;
    }

    public static void destory_material_array(Material[] p_material_array)
    {
        int count = p_material_array.Length;
        for (int i = 0; i < count; ++i)
        {
            GameObject.DestroyImmediate(p_material_array[i]);
        }
    }

    public static void destory_material(Material p_material)
    {
        GameObject.DestroyImmediate(p_material);
    }

    /// <summary>
    /// Uses the Hours, Minutes and Seconds components, skips zeros and leaves a trailing space:
    /// 3725 gives "1h 2m 5s ", 0 gives "", and 90000 (one day and one hour) gives "1h ".
    /// </summary>
    public static string get_hour_min_sec_from_sec(int p_sec)
    {
        TimeSpan timespan = TimeSpan.FromSeconds(p_sec);

        StringBuilder stringBuilder = mgr_gui.singleton.get_string_builder();

        if (0 < timespan.Hours)
        {
            stringBuilder.AppendFormat("{0}h ", timespan.Hours);
        }

        if (0 < timespan.Minutes)
        {
            stringBuilder.AppendFormat("{0}m ", timespan.Minutes);
        }

        if (0 < timespan.Seconds)
        {
            stringBuilder.AppendFormat("{0}s ", timespan.Seconds);
        }

        return stringBuilder.ToString();
    }

    public static DateTime get_localized_server_datetime()
    {
        // Adds the device's local-minus-UTC offset to the server time, e.g. on a UTC+9 device the
        // result is nine hours after server_now().
        TimeSpan timeSpan = System.DateTime.Now - System.DateTime.UtcNow;
        return FenteRio.util.server_now().Add(timeSpan);
    }
}
