/*
 * Three states coded 0 to 2, the same numbers that MapMode uses.
 */
namespace BelviRel.Wrapper
{
    public enum MAPMODE
    {
        NORMAL = 0,
        POSITION = 1,
        DRAWING = 2
    }
}
