using GARROLIA;
using Xunit;

namespace TerminalTests
{
    /// <summary>
    /// The feature bits of the terminal's licence (vParam5): bits 0-4 (sync, config change, interface, web UI,
    /// upgrade) are granted when the bit is clear, bits 5-9 when it is set.
    /// </summary>
    public class LicenseTests
    {
        [Fact]
        public void EmptyLicenceGrantsTheInvertedBitsOnly()
        {
            var lic = new GARROLIA_License(0, 0);
            Assert.True(lic.btSync);
            Assert.True(lic.btConfigChange);
            Assert.True(lic.btInterface);
            Assert.True(lic.btWebUI);
            Assert.True(lic.btUpgrade);
            Assert.False(lic.btVoiceFeedBack);
            Assert.False(lic.btEmailAlert);
            Assert.False(lic.btFleetMgmt);
            Assert.False(lic.btCamera);
            Assert.False(lic.btRemoteOpening);
        }

        [Fact]
        public void DecodedBitsGiveTheFeatures()
        {
            // bit 0 set: no sync; bit 8 set: camera; bit 5 set: voice feedback
            var lic = new GARROLIA_License((ushort)(1 | (1 << 5) | (1 << 8)), 0);
            Assert.False(lic.btSync);
            Assert.True(lic.btConfigChange);
            Assert.True(lic.btVoiceFeedBack);
            Assert.True(lic.btCamera);
            Assert.False(lic.btFleetMgmt);
        }
    }
}
