namespace ZENVOVIA
{
    /// <summary>
    /// Until when a buff put on by a quest holds.
    /// </summary>
    public enum e_buff_push : int
    {
        STAGE_END = 0,
    }
}
