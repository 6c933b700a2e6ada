/*
 * Two zero-based enums of four consecutive codes each, so each enum's first member is its default.
 */
namespace BelviRel.Dialogs
{
    public enum CompareCategory {
        독성최악 = 0,
        독성대안 = 1,
        화재폭발최악 = 2,
        화재폭발대안 = 3
    }
    public enum ChangeType { 
        신규설비설치 = 0,
        기존설비위치미변경 = 1,
        기존설비위치변경 = 2,
        영업허가자품목추가 = 3
    }
}
