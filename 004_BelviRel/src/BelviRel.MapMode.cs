/*
 * Names three map interaction states numbered 0 to 2, with None as the default.
 */
namespace BelviRel
{
    public enum MapMode
    {
        None = 0,
        Point = 1,
        Draw = 2
    }
}
