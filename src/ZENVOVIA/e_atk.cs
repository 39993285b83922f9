/*
 * Attack kind as an int: physical is 0, magical is 1.
 */
namespace ZENVOVIA
{
    public enum e_atk : int
    {
        PHYSIC = 0,
        MAGIC = 1,
    }
}
