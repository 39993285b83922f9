namespace ZENVOVIA
{
    /// <summary>
    /// An avatar's class; NONE when the avatar has no table row.
    /// </summary>
    public enum e_class : int
    {
        NONE = 0,
        WARRIOR = 1,
        KNIGHT = 2,
        ARCHER = 3,
        WIZARD = 4,
        CLERIC = 5,
    }
}
