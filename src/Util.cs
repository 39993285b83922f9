/*
 * Accepts only strictly positive ints as valid table ids.
 */
using UnityEngine;

public class Util
{
    public Util()
    {
    }

    public static bool is_valid_table_id(int p_table_id)
    {
        return p_table_id > 0;
    }
}
