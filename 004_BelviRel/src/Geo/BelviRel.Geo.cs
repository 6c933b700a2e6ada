/*
 * Five coordinate system codes from 0 to 4, so default(GeoType) is GEO.
 */
namespace BelviRel.Geo
{
    public enum GeoType
    {
        GEO = 0,
        KATEC = 1,
        TM = 2,
        GRS80 = 3,
        UTMK = 4
    }
}
