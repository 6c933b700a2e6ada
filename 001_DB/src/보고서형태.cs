/*
 * Declares a two-member enum whose implicit values are 장외 = 0 and 위해관리 = 1.
 */
namespace DB
{
    public enum 보고서형태
    {
        장외,
        위해관리
    }
}
