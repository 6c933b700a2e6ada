namespace BelviRel.POCO
{
    /// <summary>
    /// Parameter type of SubmissionLevel.GetFacilityFromSubmissionMaterial, which reads none of
    /// its members.
    /// </summary>
    public class SubmissionMaterial
    {
    }
}
