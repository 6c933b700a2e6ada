/*
 * Six consecutive codes from 0, so default(SGSISType) is Population.
 */
namespace BelviRel.Etc
{
    public enum SGSISType
    {
        Population = 0,
        House = 1,
        Company = 2,
        Employee = 3,
        벼 = 4,
        보리 = 5
    }
}
