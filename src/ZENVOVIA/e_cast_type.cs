namespace ZENVOVIA
{
    /// <summary>
    /// How a skill is cast; NONE fires at once.
    /// </summary>
    public enum e_cast_type : int
    {
        NONE = 0,
    }
}
