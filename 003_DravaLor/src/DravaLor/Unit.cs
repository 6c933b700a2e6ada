/*
 * Declares one enum of measured quantity kinds and one of coordinate system types.
 */
namespace DravaLor
{
    public enum EUNIT
    {
        LENGTH,
        TIME,
        PRESSURE,
        MASS,
        TEMP,
        VOLUME,
        DENSITY,
        EQUIPMENTCOST,
        ENVIRONMENTCOST,
        PDENSITY,
        SQUAREAREA,
        SQUAREAREAPERYEAR,
        SPEED
    };
    public enum GeoType
    {
        /// <summary>
        /// GEO is fixed at 0, so KATEC through UTMK take 1 to 4.
        /// </summary>
        GEO = 0,
        KATEC,
        TM,
        GRS80,
        UTMK
    }
}
