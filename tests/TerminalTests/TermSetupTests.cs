using System;
using System.IO;
using Xunit;

namespace TerminalTests
{
    /// <summary>TermSetup.xml as the terminal loads and saves it (TermConfig), and its encrypted strings (StrUtil).</summary>
    public class TermSetupTests
    {
        static string ShippedFile
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(TermSetupTests).Assembly.Location), "TermSetup.xml"); }
        }

        [Fact]
        public void ShippedSetupLoadsWithPlainConnectionsToEncrypt()
        {
            TermConfig cfg = TermConfig.Load(ShippedFile);
            Assert.Equal("2014", cfg.SQL_Server_Type);
            Assert.StartsWith("####", cfg.SQL2014_AKCSDBV_Connection);
            Assert.Contains("Initial Catalog=AKCSDBV10", cfg.SQL2014_AKCSDBV_Connection);
            Assert.StartsWith("####", cfg.SQL2014_MASTER_Connection);
            Assert.Equal("", cfg.SP_EncStr);
            Assert.Equal("", cfg.ScreenSize);
            Assert.Equal(10, cfg.CallHelperInterval);
            Assert.DoesNotContain("Custom", File.ReadAllText(ShippedFile));
        }

        [Fact]
        public void SavedSetupLoadsBackTheSame()
        {
            string file = Path.Combine(Path.GetTempPath(), "TermSetup_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                TermConfig cfg = TermConfig.Load(ShippedFile);
                string plain = cfg.SQL2014_AKCSDBV_Connection.Replace("####", "");
                cfg.SQL2014_AKCSDBV_Connection = StrUtil.Encrypt(plain);
                cfg.ScreenSize = "800x480";
                cfg.LoggingLevel = 7;
                TermConfig.Save(cfg, file);

                TermConfig back = TermConfig.Load(file);
                Assert.Equal(cfg.SQL2014_AKCSDBV_Connection, back.SQL2014_AKCSDBV_Connection);
                Assert.Equal(plain, StrUtil.DecryptSafely(back.SQL2014_AKCSDBV_Connection));
                Assert.Equal("800x480", back.ScreenSize);
                Assert.Equal(7, back.LoggingLevel);
                Assert.Equal(cfg.RoomNotArmedMessage, back.RoomNotArmedMessage);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void StrUtilRoundTripsAndRejectsPlainText()
        {
            string plain = "Data Source=127.0.0.1,1433;Password=é€";
            string enc = StrUtil.Encrypt(plain);
            Assert.NotEqual(plain, enc);
            Assert.Equal(plain, StrUtil.Decrypt(enc));
            Assert.Equal("", StrUtil.DecryptSafely("not base64 !"));
        }
    }
}
