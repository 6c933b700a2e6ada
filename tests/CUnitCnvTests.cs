/*
 * Checks CUnitCnv conversions, called as value, source unit index, target unit index, against
 * fixed reference values and against round trips through every table index. The third Assert.Equal
 * argument is the number of decimal places compared.
 */
using DravaLor;
using Xunit;

namespace Tests
{
    public class CUnitCnvTests
    {
        [Fact]
        public void LengthConvertsBetweenEveryUnitAndBack()
        {
            Assert.Equal(1.0, CUnitCnv.Length(1609.344, 0, 7), 9);
            Assert.Equal(0.3048, CUnitCnv.Length(1, 5, 0), 6);
            // Converting from index 0 to i and back must give 12.5 again, so a row whose factors
            // do not invert each other fails.
            for (int i = 0; i < CUnitCnv.m_LengthUnit.Length; i++)
                Assert.Equal(12.5, CUnitCnv.Length(CUnitCnv.Length(12.5, 0, i), i, 0), 9);
        }

        [Fact]
        public void PressureTempAndMassRoundTrip()
        {
            Assert.Equal(101325.0, CUnitCnv.Pressure(1, 4, 0), 0);
            Assert.Equal(14.69, CUnitCnv.Pressure(1, 4, 5), 2);
            // Temperature needs an offset as well as a factor: 0 in unit 1 is 273.15 in unit 0,
            // and the round trip below applies the offset both ways.
            Assert.Equal(273.15, CUnitCnv.Temp(0, 1, 0), 9);
            Assert.Equal(100.0, CUnitCnv.Temp(CUnitCnv.Temp(100, 1, 2), 2, 1), 9);
            Assert.Equal(2.20462, CUnitCnv.Mass(1, 0, 3), 4);
            Assert.Equal(7.0, CUnitCnv.Mass(CUnitCnv.Mass(7, 2, 1), 1, 2), 9);
        }

        // each table's row 0 holds how many of a unit make one base unit, and area indices are
        // length indices, as the dike area's index is
        [Fact]
        public void VolumeDensityAndAreaConvertFromTheBaseUnit()
        {
            Assert.Equal(0.1337, CUnitCnv.Volume(1, 0, 1), 4);
            Assert.Equal(0.2048, CUnitCnv.Density(1, 0, 1), 4);
            Assert.Equal(0.006944, CUnitCnv.EquipmentCost(1, 0, 1), 6);
            // SquareArea and Area must agree for every index.
            for (int i = 0; i < CUnitCnv.m_SquareAreaUnit.Length; i++)
                Assert.Equal(1.0, CUnitCnv.SquareArea(2.5, i, 0) / CUnitCnv.Area(2.5, i, 0), 4);
            Assert.Equal("Volume", CUnitCnv.GetUnitName(EUNIT.VOLUME));
        }
    }
}
