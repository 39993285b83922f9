/*
 * A state-machine state with no behaviour of its own: enter logs, execute only checks validity,
 * and _accept answers every transition request.
 */
using UnityEngine;

/// <summary>
/// 爆炸
/// </summary>
public class state_base_exp : FSMState
{
    private bool _accept = true;

    public state_base_exp()
    {
        stateID = StateID.ai_flee;
    }

    public override bool accept_next_state(StateID id)
    {
        return _accept;
    }

    public override void enter()
    {
        Debug.Log("state_base_exp:enter");
        if (!is_check_valid())
        {
            return;
        }
    }

    public override void exit()
    {
        if (!is_check_valid())
        {
            return;
        }

        // Reset only when the validity check passes; otherwise _accept keeps its value.
        _accept = true;
    }

    public override void execute()
    {
        if (!is_check_valid())
        {
            return;
        }
    }
}
