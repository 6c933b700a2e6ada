namespace BelviRel.Json
{
    /// <summary>
    /// Piping row; design pressure and temperature are text, so any unit text travels with the
    /// value.
    /// </summary>
    public class EPipe
    {

        public int No;
        public string Category;     //배관구분
        public string Fluid;        //유체명
        public string DP;           //설계압력
        public string DT;           //설계온도
        public string Pipe;         //Pipe
        public string Gasket;       //Gasket
        public string Note;         //비고
    }
}
