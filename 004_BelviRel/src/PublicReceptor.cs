/*
 * Holds eleven boolean flags, used by their names as they stand, each false on construction, with
 * no behavior of their own.
 */
namespace BelviRel
{
    public class PublicReceptor
    {
        public bool 학교 { get; set; }
        public bool 병원 { get; set; }
        public bool 공공건물 { get; set; }
        public bool 주택 { get; set; }
        public bool 빌딩 { get; set; }
        public bool 다중이용시설 { get; set; }
        public bool 교정시설 { get; set; }
        public bool 공공휴양지 { get; set; }
        public bool 운송시설 { get; set; }
        public bool 공업시설 { get; set; }
        public bool 주유소_충전소 { get; set; }
    }
}
