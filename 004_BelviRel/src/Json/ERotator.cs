namespace BelviRel.Json
{
    /// <summary>
    /// Rotating equipment row; outlet conditions and capacity are text with no unit enforcement.
    /// </summary>
    public class ERotator
    {
        public int No;
        public string Category;    //설비구분
        public string Name;        //설비명
        public string ConnectionIn; //입구직경
        public string ConnectionOut;//출구직경
        public string Fluid;       //유체명
        public string POut;        //출구압력
        public string TOut;        //출구온도
        public string FOut;        //출구유량
        public string Capacity;    //명판성능
        public string Material;    //재질
        public string Note;        //비고
    }
}
