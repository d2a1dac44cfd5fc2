/*
 * Maps unit letters to TempUnitType and WeightUnitType and back, and converts temperatures and
 * weights between metric and imperial. GramToWeightStr uses the global GS.WeightUnit to pick the
 * display unit.
 */
using System;

namespace EVLELOR
{
    /// <summary>
    /// 기력단위, 무게단위 등의 기본적인 unit
    /// </summary>
    public static class GARROLIA_Units
    {
        // Temperature Units
        public static TempUnitType StrToTempUnitType(string UnitStr)
        {
            TempUnitType Result = TempUnitType.Celsius;
            // A null UnitStr throws here. Only the first character counts and the match is
            // case-sensitive, so "Fahr" is Fahrenheit while "f" or "" is Celsius.
            UnitStr = UnitStr.Trim();
            if (!string.IsNullOrEmpty(UnitStr))
                if (UnitStr[0] == 'F')
                    Result = TempUnitType.Fahrenheit;
            return Result;
        }

        public static string TempUnitTypeToStr(TempUnitType UType)
        {
            // Enum values with no case keep "C".
            string UTypeStr = "C";
            switch (UType)
            {
                case TempUnitType.Celsius:
                    UTypeStr = "C";
                    break;
                case TempUnitType.Fahrenheit:
                    UTypeStr = "F";
                    break;
            }
            return UTypeStr;
        }

        public static WeightUnitType StrToWeightUnitType(string UnitStr)
        {
            WeightUnitType Result = WeightUnitType.Gram;
            UnitStr = UnitStr.Trim();
            if (!string.IsNullOrEmpty(UnitStr))
                if (UnitStr[0] == 'P')
                    Result = WeightUnitType.Pound;
            return Result;
        }

        public static string WeightUnitTypeToStr(WeightUnitType UType)
        {
            string UTypeStr = "G";
            switch (UType)
            {
                case WeightUnitType.Gram:
                    UTypeStr = "G";
                    break;
                case WeightUnitType.Pound:
                    UTypeStr = "P";
                    break;
            }
            return UTypeStr;
        }

        public static int CelsToFahr(int Temperature)
        {
            // Integer arithmetic that multiplies before dividing, truncating toward zero: 37 gives
            // 333/5=66, plus 32, so 98. -40 gives -40.
            return Temperature * 9 / 5 + 32;
        }

        public static string GramToWeightStr(int Gram)
        {
            if (GS.WeightUnit == WeightUnitType.Pound)
                return GramToPound(Gram).ToString() + " lb ";
            else
                return Gram.ToString() + " g";
        }

        public static double GramToPound(int Gram)
        {
            return Math.Round((double)Gram * 0.00220460, 2);
        }


        public static void GramToPoundOZ(int Gram, out int Pound, out double OZ)
        {
            Pound = 0;
            // The cast binds to OZ before the division, so Pound is a whole number. 1000 g gives
            // 35.3 oz, so Pound 2 and OZ about 3.3. Under 16 oz, Pound stays 0.
            OZ = Math.Round((double)Gram * 0.035274, 1);
            if (OZ >= 16)
            {
                Pound = (int)OZ / 16;
                OZ = OZ % 16;
            }

        }
        public static int PoundOZToGram(int Pound, double OZ)
        {
            // Each part is rounded on its own: 2 lb 3.3 oz gives 907 + 94 = 1001 g.
            return Convert.ToInt32(OZ * 28.34900) + Convert.ToInt32(Pound * 453.59200);
        }


        public static int PoundToGram(double Pound)
        {
            try
            {
                // 2.2046 lb is rounded to 2.2 first, giving 997.9, which becomes 998 g. Results
                // too large for int throw OverflowException, which the catch turns into 0.
                return Convert.ToInt32(Math.Round(Pound,2) / 0.00220460);
            }
            catch
            {
                return 0;
            }
        }
    }
}
