namespace BelviRel.Json
{
    /// <summary>
    /// Equipment row. Design and operating values are text, so a design value below the operating
    /// value is not caught here.
    /// </summary>
    public class EFacility
    {
        public int No;
        public string Category;    //설비구분
        public string Name;        //설비명
        public string Fluid;       //유체명
        public string Phase;       //상태
        public string Connection;  //연결배관직경
        public string DP;          //설계압력
        public string OP;          //운전압력
        public string DT;          //설계온도
        public string OT;          //운전온도
        public string DV;          //설계유량(용량)
        public string OV;          //운전유량(용량)
        public string Material;    //재질
        public string DesignStandard;//설계기준(ASME)
        public string Note;        //비고
    }
}
