/*
 * A root with an id and errMsg, plus a result holding one coordinate pair as posX and posY
 * doubles.
 */
namespace BelviRel
{
    public class SGIS3TransCoord
    {
        public string id { get; set; }
        public string errMsg { get; set; }
        public SGIS3TransCoordResult result { get; set; }
    }

    public class SGIS3TransCoordResult
    {
        public double posX { get; set; }
        public double posY { get; set; }
    }
}
