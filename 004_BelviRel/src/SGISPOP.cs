/*
 * Holds two strings plus a max and a min double, with no behavior.
 */
namespace BelviRel
{
    public class SGISPOP
    {
        public string item_name;
        public string item_code;
        public double max;
        public double min;
    }
}
