/*
 * Lays out a row of sprites centred inside a parent widget. If the first sprite is shorter than
 * the parent, it scales every sprite up to the parent's height. If the row would be wider than the
 * parent, it shrinks the gap between sprites. It then reparents each sprite and places them left
 * to right.
 */
using System.Collections.Generic;
using UnityEngine;
public class ui_grade_icon
{
    public static void set_stars_position(List<UISprite> p_grade_icon_list, UIWidget p_parent_widget, int p_x_offset)
    {
        int count = p_grade_icon_list.Count;
        if (count <= 0)
        {
            return;
        }
        int parentHeight = p_parent_widget.height;
        float scale = 1f;
        UISprite firstIcon = p_grade_icon_list[0];
        // Scaling is only ever upward. Every sprite gets the first sprite's scaled size.
        if (firstIcon.height < p_parent_widget.height)
        {
            scale = (float)parentHeight / (float)firstIcon.height;
            int scaledWidth = (int)((float)firstIcon.width * scale);
            int scaledHeight = (int)((float)firstIcon.height * scale);
            for (int i = 0; i < p_grade_icon_list.Count; i++)
            {
                UISprite icon = p_grade_icon_list[i];
                if (null == icon)
                {
                    continue;
                }
                icon.SetDimensions(scaledWidth, scaledHeight);
            }
        }
        // The first sprite's width now reflects any resize above.
        float totalWidth = (float)firstIcon.width * (float)count + (float)p_x_offset * ((float)count - 1f);
        if (count > 1 && totalWidth > (float)p_parent_widget.width)
        {
            // Integer maths can make the gap negative. For example, with parent width 100, sprite
            // width 40, three sprites and gap 10, the row is 140, so the gap becomes (100-120)/2 =
            // -10.
            p_x_offset = (p_parent_widget.width - firstIcon.width * count) / (count - 1);
        }
        totalWidth = (float)firstIcon.width * (float)count + (float)p_x_offset * ((float)count - 1f);
        // Continuing that example, the row is 100 wide, so the sprites sit at x = -30, 0 and 30.
        float startX = -totalWidth / 2f + (float)(firstIcon.width / 2);
        Vector3 startPosition = Vector3.zero;
        startPosition.x = startX;
        Vector3 localPosition = startPosition;
        for (int j = 0; j < count; j++)
        {
            UISprite icon = p_grade_icon_list[j];
            icon.transform.parent = p_parent_widget.transform;
            icon.transform.localPosition = localPosition;
            icon.transform.localScale = Vector3.one;
            // Matches the parent's depth.
            icon.depth = p_parent_widget.depth;
            localPosition.x += (float)firstIcon.width + (float)p_x_offset;
        }
    }
}
