/*
 * Row type shared by the three scenario lists in ExportRoot; every value, one-letter fields
 * included, is a preformatted string.
 */
namespace BelviRel.Json
{
    public class EScenarioResult
    {
        //기본정보
        public string ScenarioName;
        public string Category;
        public string T;
        public string P;
        public string Mass;
        public string Material;
        public string Phase;

        //누출
        public string Leak;
        public string m;
        
        //화재 폭발 시간
        public string R;

        public string OC;
    }
}
