using System;
using EVLELOR;
using Xunit;

namespace LibraryTests
{
    public class EvlelorRulesTests
    {
        [Fact]
        public void UnitConversions()
        {
            Assert.Equal(98, GARROLIA_Units.CelsToFahr(37));
            Assert.Equal(-40, GARROLIA_Units.CelsToFahr(-40));
            Assert.Equal(2.2, GARROLIA_Units.GramToPound(1000));
            GARROLIA_Units.GramToPoundOZ(1000, out int pound, out double oz);
            Assert.Equal(2, pound);
            Assert.Equal(3.3, oz, 1);
            Assert.Equal(1001, GARROLIA_Units.PoundOZToGram(2, 3.3));
            Assert.Equal(998, GARROLIA_Units.PoundToGram(2.2046));
            Assert.Equal(WeightUnitType.Pound, GARROLIA_Units.StrToWeightUnitType(GARROLIA_Units.WeightUnitTypeToStr(WeightUnitType.Pound)));
        }

        [Fact]
        public void WeightStringFollowsTheUnitSetting()
        {
            var old = GS.WeightUnit;
            try
            {
                GS.WeightUnit = WeightUnitType.Gram;
                Assert.Equal("1000 g", GARROLIA_Units.GramToWeightStr(1000));
                GS.WeightUnit = WeightUnitType.Pound;
                Assert.Equal(2.2.ToString() + " lb ", GARROLIA_Units.GramToWeightStr(1000));
            }
            finally
            {
                GS.WeightUnit = old;
            }
        }

        [Theory]
        [InlineData("0200", GARROLIA_Hardware_Type.Key, GARROLIA_Box_Type.Unknown)]
        [InlineData("0570", GARROLIA_Hardware_Type.Box, GARROLIA_Box_Type.BoxKeyLockedwScale)]
        [InlineData("0B70", GARROLIA_Hardware_Type.Box, GARROLIA_Box_Type.BoxInsideKey)]
        [InlineData("0100", GARROLIA_Hardware_Type.Unknown, GARROLIA_Box_Type.Unknown)]
        public void HardwareVersionDecoding(string version, GARROLIA_Hardware_Type type, GARROLIA_Box_Type box)
        {
            Assert.Equal(type, GARROLIA_Hardware.GetTypeFromVersion(version));
            Assert.Equal(box, GARROLIA_Hardware.GetBoxTypeFromVersion(version));
            Assert.Equal(type == GARROLIA_Hardware_Type.Box, GARROLIA_Hardware.IsBox(version));
            Assert.Equal(type == GARROLIA_Hardware_Type.Key, GARROLIA_Hardware.IsKey(version));
        }

        [Fact]
        public void BoxFeatures()
        {
            Assert.True(GARROLIA_Hardware.BoxHasScale(GARROLIA_Box_Type.BoxInsideKeywScale));
            Assert.True(GARROLIA_Hardware.BoxHasInsideKey(GARROLIA_Box_Type.BoxInsideKeywScale));
            Assert.False(GARROLIA_Hardware.BoxHasScale(GARROLIA_Box_Type.BoxInsideKey));
            Assert.False(GARROLIA_Hardware.BoxHasInsideKey(GARROLIA_Box_Type.BoxSimRFID));
        }

        [Fact]
        public void TimeStructTimeCarriesOver()
        {
            var t = new GARROLIA_TStruct_Time(new DateTime(2020, 5, 6, 7, 8, 9));
            Assert.Equal(new DateTime(1, 1, 1, 7, 8, 9), t.GetDateTime());
            Assert.Equal(new DateTime(1, 1, 2, 1, 0, 0), new GARROLIA_TStruct_Time(25, 0, 0).GetDateTime());
            Assert.Equal(DateTime.MinValue, new GARROLIA_TStruct_Time(null).GetDateTime());
            Assert.Throws<ArgumentOutOfRangeException>(() => new GARROLIA_TStruct_Time(-1, 0, 0).GetDateTime());
        }
    }
}
