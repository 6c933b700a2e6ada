/*
 * One row of the export's material table: an int No followed by property columns, each kept as a
 * preformatted string. No units are fixed and no parsing happens here, so the values appear
 * exactly as the filler wrote them.
 */
namespace BelviRel.Json
{
    public class EMaterial
    {

        public int No;
        public string Process;
        public string MaterialName;
        public string CASNo;
        public string Formula;
        public string Phase;
        public string Concentration;  //사용농도
        public string LFL;            //연소하한계
        public string UFL;            //연소상한계
        public string Toxic;          //독성(독성농도/치사농도)
        public string AIT;            //자연발화온도
        public string FT;             //인람점
        public string BP;             //끓는점
        public string VP;             //증기압 (상온)
        public string CR;             //상온증기비 (공기기준)
        public string YearMass;       //년간처리능력
        public string DayMass;        //일간처리능력
        public string Note;           //비고란
    }
}
