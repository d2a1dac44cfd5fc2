using System.Linq;
using EVLELOR;
using Xunit;

namespace TerminalTests
{
    /// <summary>
    /// The on-screen keyboard layouts: the name found again from the stored string.
    /// </summary>
    public class LayoutTests
    {
        static readonly string[] All =
        {
            GARROLIA_Layout.EnglishChars, GARROLIA_Layout.HungarianChars, GARROLIA_Layout.SwedishChars, GARROLIA_Layout.GermanChars,
            GARROLIA_Layout.PolishChars, GARROLIA_Layout.TurkishChars, GARROLIA_Layout.SerbianChars, GARROLIA_Layout.RussianChars,
            GARROLIA_Layout.SpanishChars, GARROLIA_Layout.CroatianChars, GARROLIA_Layout.RomanianChars, GARROLIA_Layout.FrenchChars,
            GARROLIA_Layout.CzechChars, GARROLIA_Layout.SlovenianChars
        };

        [Fact]
        public void LayoutNameComesBackFromTheStoredString()
        {
            Assert.Equal("English", GARROLIA_Layout.GetLayoutName(GARROLIA_Layout.EnglishChars));
            Assert.Equal("Hungarian", new GARROLIA_Layout(2001, GARROLIA_Layout.HungarianChars).Name);
            Assert.Equal("", GARROLIA_Layout.GetLayoutName(""));
            Assert.Equal(All.Length, All.Select(GARROLIA_Layout.GetLayoutName).Distinct().Count());
        }
    }
}
