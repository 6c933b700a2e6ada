/*
 * Environment export data: two raw byte arrays and five text fields, null until assigned.
 */
namespace BelviRel.Json
{
    public class EEnvironment
    {
        public byte[] Layout;
        public byte[] ProtectImage;

        public string Population;
        public string House;
        public string Company;
        
        public string Agriculture;
        public string Water;
    }
}
