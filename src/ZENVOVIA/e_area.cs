namespace ZENVOVIA
{
    /// <summary>
    /// The shape a skill covers.
    /// </summary>
    public enum e_area : int
    {
        ARC = 0,
        CIRCLE = 1,
        LINE = 2,
    }
}
