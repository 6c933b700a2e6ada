using System;

namespace ConsequenceModule
{
    /// <summary>
    /// 表示灾难性破坏的释放类
    /// </summary>
    public class CCatastrophicRupture : CReleaseModel
    {
        /// <summary>
        /// 创建灾难性破坏的释放类
        /// </summary>
        /// <param name="Vessel">容器</param>
        public CCatastrophicRupture(CVessel Vessel) : base(Vessel)
        {

        }

        /// <summary>
        /// 저장량 전체가 10분(600초) 동안 누출되는 방출률 (kg/s)
        /// </summary>
        public override double GetReleaseRate(out PHASE Phase)
        {
            Phase = m_Vessel.Phase;
            return m_Vessel.Mass / 600;
        }
    }
}
