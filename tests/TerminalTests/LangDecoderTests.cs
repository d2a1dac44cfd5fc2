using GARROLIA;
using Xunit;

namespace TerminalTests
{
    /// <summary>
    /// The languages the language code allows. Without a code, or with one the licence decoder does not take
    /// (the decoder stand-in takes none), English alone is allowed.
    /// </summary>
    public class LangDecoderTests
    {
        [Fact]
        public void NoCodeAllowsEnglishOnly()
        {
            var dec = new GARROLIA_Lang_Decoder("00001", "");
            Assert.Single(dec.EnabledLangList);
            Assert.Equal("EN", dec.EnabledLangList[0].LangID);
            Assert.True(dec.IsLangEnabled("EN"));
            Assert.False(dec.IsLangEnabled("DE"));
        }

        [Fact]
        public void UndecodableCodeAllowsEnglishOnly()
        {
            var dec = new GARROLIA_Lang_Decoder("00001", "ABCD-EFGH-1234");
            Assert.Single(dec.EnabledLangList);
            Assert.True(dec.IsLangEnabled("EN"));
            Assert.False(dec.IsLangEnabled("HU"));
        }

        [Fact]
        public void NewCodeReplacesTheList()
        {
            var dec = new GARROLIA_Lang_Decoder("00001", "ABCD");
            dec.SetLangCode("");
            Assert.Equal("", dec.Lang_Code);
            Assert.Single(dec.EnabledLangList);
            Assert.Equal("00001", dec.HWID);
        }
    }
}
