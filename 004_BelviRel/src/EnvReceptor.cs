/*
 * Holds nine boolean flags and one string, which start as false and null, with no behavior of
 * their own.
 */
namespace BelviRel
{
    public class EnvReceptor
    {
        public bool 국립공원 { get; set; }
        public bool 산림_및_유적지 { get; set; }
        public bool 상수원 { get; set; }
        public bool 취수원 { get; set; }
        public bool 하천 { get; set; }
        public bool 농경지 { get; set; }
        public bool 생태_경관보호지 { get; set; }
        public bool 습지보호지역 { get; set; }
        public bool 기타 { get; set; }
        public string 환경기타내용 { get; set; }
    }
}
