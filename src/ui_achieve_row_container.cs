/*
 * Records each achievement row's result and two flags in three parallel lists, then hands the row
 * code to the base container.
 */
using UnityEngine;
using System.Collections.Generic;

public class ui_achieve_row_container : ui_unit_row_container
{
    public List<int> _lst_result = new List<int>();
    public List<bool> _lst_rewardfinish = new List<bool>();
    public List<bool> _lst_done = new List<bool>();

    // Use this for initialization
    void Awake()
    {
    }

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Each call appends one entry to every list, so index i matches the i-th call; nothing here
    /// clears them.
    /// </summary>
    public void InitUnit(int p_code, int p_result, bool p_finish, bool p_done)
    {
        _lst_result.Add(p_result);
        _lst_rewardfinish.Add(p_finish);
        _lst_done.Add(p_done);

        base.InitUnit(p_code);
    }
}
