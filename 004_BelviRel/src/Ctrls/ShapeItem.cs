/*
 * Plain data record with one int and five string properties, named in Korean.
 */
namespace BelviRel.Ctrls
{
    public class ShapeItem
    {
        public int 아이디 {get;set;}
        public string 타입명 {get;set;}
        public string 명칭 {get;set;}
        public string 모양 {get;set;}
        public string 색상 {get;set;}
        public string 보더색상 {get;set;}
    }
}
