/*
 * Pairs a Tilte text with raw Image bytes for the export.
 */
namespace BelviRel.Json
{
    public class ETotalRange
    {
        public string Tilte;
        public byte[] Image;
    }
}
