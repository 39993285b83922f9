public delegate void TreeVisitor<T>(T nodeData);

/// <summary>
/// NullTransition is pinned to 0, so a default Transition means no transition.
/// </summary>
public enum Transition
{
    NullTransition = 0,	// Use this transition to represent a non-existing transition in your system
    arrive_target,
    move_target,
    finish_animation,
    attack_target,
};
