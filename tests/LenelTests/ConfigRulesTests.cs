using System.IO;
using GARROLIA_LENEL;
using Xunit;

namespace LenelTests
{
    /// <summary>The service's XML configuration file as its start reads it.</summary>
    public class ConfigRulesTests
    {
        [Fact]
        public void BadValue_KeepsTheFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "lenel-tests-config");
            string text = "<?xml version=\"1.0\"?>\n<XMLConfig><TraceLevel>eight</TraceLevel></XMLConfig>";
            File.WriteAllText(path + ".xml", text);
            try
            {
                LenelServiceFixture.SetAppSetting("ConfigXMLPath", path);
                ServiceThread_Tools.SetupMainConfigurationPath();
                ServiceThread_Tools.ReadConfigurations();
                Assert.Equal(text, File.ReadAllText(path + ".xml"));
            }
            finally
            {
                File.Delete(path + ".xml");
            }
        }
    }
}
