using DravaLor;
using Xunit;

namespace Tests
{
    public class CUnitCnvTests
    {
        [Fact]
        public void LengthConvertsBetweenEveryUnitAndBack()
        {
            // Units are indices into m_LengthUnit. Every unit must round-trip through unit 0 to
            // within 9 decimals.
            Assert.Equal(1.0, CUnitCnv.Length(1609.344, 0, 7), 9);
            Assert.Equal(0.3048, CUnitCnv.Length(1, 5, 0), 6);
            for (int i = 0; i < CUnitCnv.m_LengthUnit.Length; i++)
                Assert.Equal(12.5, CUnitCnv.Length(CUnitCnv.Length(12.5, 0, i), i, 0), 9);
        }

        [Fact]
        public void PressureTempAndMassRoundTrip()
        {
            // One of pressure unit 4 gives 101325 of unit 0 and 14.69 of unit 5.
            Assert.Equal(101325.0, CUnitCnv.Pressure(1, 4, 0), 0);
            Assert.Equal(14.69, CUnitCnv.Pressure(1, 4, 5), 2);
            Assert.Equal(273.15, CUnitCnv.Temp(0, 1, 0), 9);
            Assert.Equal(100.0, CUnitCnv.Temp(CUnitCnv.Temp(100, 1, 2), 2, 1), 9);
            Assert.Equal(2.20462, CUnitCnv.Mass(1, 0, 3), 4);
            Assert.Equal(7.0, CUnitCnv.Mass(CUnitCnv.Mass(7, 2, 1), 1, 2), 9);
        }
    }
}
