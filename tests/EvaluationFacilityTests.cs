/*
 * Checks EvaluationFacility.Volume for each vessel-shape index: a sphere from its diameter, a
 * cylinder for shapes 1 and 2, zero for shape 3, and an exception for any higher index.
 */
using System;
using DB;
using Xunit;

namespace Tests
{
    public class EvaluationFacilityTests
    {
        static EvaluationFacility Vessel(int shape, double diameter, int diameterUnit, double length, int lengthUnit)
        {
            return new EvaluationFacility { 용기형태인덱스 = shape, 용기직경 = diameter, 용기직경인덱스 = diameterUnit, 용기길이 = length, 용기길이인덱스 = lengthUnit };
        }

        [Fact]
        public void VolumeFollowsTheVesselShape()
        {
            Assert.Equal(4.0 / 3.0 * Math.PI, Vessel(0, 2, 0, 0, 0).Volume, 9);
            // 3π for 200 (unit 1) and 3000 (unit 2) means unit 1 divides the diameter by 100 and
            // unit 2 divides the length by 1000. That gives π·1²·3, the same as the next line's
            // plain 2 and 3.
            Assert.Equal(3 * Math.PI, Vessel(1, 200, 1, 3000, 2).Volume, 9);
            Assert.Equal(3 * Math.PI, Vessel(2, 2, 0, 3, 0).Volume, 9);
            Assert.Equal(0.0, Vessel(3, 2, 0, 3, 0).Volume);
            Assert.Throws<Exception>(() => Vessel(4, 2, 0, 3, 0).Volume);
        }
    }
}
