namespace BelviRel.Json
{
    /// <summary>
    /// Safety valve row. Operating, design and set pressures are separate strings, and their
    /// relative order is not checked.
    /// </summary>
    public class ESafetyValve
    {
        public int No;
        public string Category;     //안전밸브 그룹
        public string Protector;    //보호대상설비
        public string Fluid;        //유체명
        public string Phase;        //상태
        public string NozzleIn;     //입구
        public string NozzleOut;    //출구
        public string CapacityA;    //처리량/분출용량
        public string CapacityB;    //토출량
        public string OP;           //운전압력
        public string DP;           //설계압력
        public string SP;           //배출압력
        public string Body;         //Body
        public string Connector;    //Connector
        public string Precision;    //주밸브정밀도
        public string Outlet;       //방출구(직경)
        public string Note;         //비고
    }
}
