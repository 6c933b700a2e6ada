/*
 * Release model built on a CVessel, which it passes straight to the CReleaseModel base
 * constructor.
 */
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

        public override double GetReleaseRate(out PHASE Phase)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
