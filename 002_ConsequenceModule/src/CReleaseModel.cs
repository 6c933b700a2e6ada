/*
 * Base for the release models: it holds the vessel that each GetReleaseRate reads, and returns the
 * release phase through an out parameter.
 */
namespace ConsequenceModule
{
    public abstract class CReleaseModel
    {
        protected CVessel m_Vessel;

        public abstract double GetReleaseRate(out PHASE Phase);
        public CReleaseModel()
        {
        }
        public CReleaseModel(CVessel Vessel)
        {
            m_Vessel = Vessel;
        }
    }

}
