/*
 * One export row of five text fields: Name, Category, Dist, Source and Note.
 */
namespace BelviRel.Json
{
    public class EProtection
    {
        public string Name;
        public string Category;
        public string Dist;
        public string Source;
        public string Note;
    }
}
