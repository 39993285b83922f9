/// <summary>
/// Four interrupt policies valued 0 to 3, with DontCare explicitly 0 as the default.
/// </summary>
public enum e_sound_interrupt
{
    DontCare = 0,

    Interrupt,

    DontInterrupt,

    DontInterruptButInterruptOthers
}
