/*
 * Numbers five model kinds from 1, so default(ModelType), which is zero, names no member.
 */
namespace BelviRel
{
    public enum ModelType
    {
        Toxic = 1,
        BLEVE = 2,
        Poolfire = 3,
        Jetfire = 4,
        VCE = 5
    }
}
