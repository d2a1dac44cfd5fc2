using System;
using DRASABEX;
using DRASABEX.Devices;
using Xunit;

namespace DrasabexTests
{
    /// <summary>The cabinet jobs of the running service (issue 7), against the board stand-in.</summary>
    [Collection("Service")]
    public class CabinetJobTests
    {
        private readonly ServiceFixture m_Svc;

        public CabinetJobTests(ServiceFixture pSvc)
        {
            m_Svc = pSvc;
            EVLELOR.DAL.ConnectionString = TestEnv.ConnectionString;
        }

        [Fact]
        public void BoardsAreBuiltFromTheLayoutAndPolled()
        {
            Assert.True(DevBOARDs.IsVBACHN(ServiceFixture.KeyVBA, ServiceFixture.KeyPlaces));
            Assert.False(DevBOARDs.IsVBACHN(ServiceFixture.KeyVBA, ServiceFixture.KeyPlaces + 1));
            // the main board's status answer (board version) and a key place's version answer are recorded
            Assert.True(TestEnv.WaitFor(() => TestEnv.DevData(0, 0, 1, 101) == "0410", 10000), "main board version");
            Assert.True(TestEnv.WaitFor(() => TestEnv.DevData(ServiceFixture.KeyVBA, 1, 1, 20) == "0100", 15000), "key place version");
        }

        [Fact]
        public void KeyTakenAndReturnedShowsInAllDevStsAsTheWebApiReadsIt()
        {
            const int chn = 2;
            Assert.True(TestEnv.WaitFor(() => TestEnv.DevState(ServiceFixture.KeyVBA, chn, 3, 4) == 1, 15000), "key not in place at start");

            m_Svc.Board("take " + ServiceFixture.KeyVBA + " " + chn);
            Assert.True(TestEnv.WaitFor(() => TestEnv.DevState(ServiceFixture.KeyVBA, chn, 3, 4) == 0, 10000), "taken");
            Assert.Equal(0, TestEnv.DevState(ServiceFixture.KeyVBA, chn, 3, 1));
            Assert.Equal(0, ApiKeyState(chn));

            m_Svc.Board("return " + ServiceFixture.KeyVBA + " " + chn);
            Assert.True(TestEnv.WaitFor(() => TestEnv.DevState(ServiceFixture.KeyVBA, chn, 3, 4) == 1, 10000), "returned");
            Assert.Equal(1, ApiKeyState(chn));
        }

        [Fact]
        public void PowerFailAndRestoreAreLogged()
        {
            long before = TestEnv.MaxLogNum();
            m_Svc.Board("volt 1200");   // 12.00 V: below the power-fail limit, above the shutdown limit
            try
            {
                Assert.True(TestEnv.WaitFor(() => TestEnv.LogBinHas("POWERFAIL", before), 10000), "no POWERFAIL");
            }
            finally
            {
                m_Svc.Board("volt 1380");
            }
            Assert.True(TestEnv.WaitFor(() => TestEnv.LogBinHas("POWEROK", before), 10000), "no POWEROK");
        }

        /// <summary>The key's state as the web API's GET /Keys reads it (DAL.P_TBL_ALLDEVSTS_GET, DCT 3 BIT 4).</summary>
        private static int? ApiKeyState(int pCHN)
        {
            int gid = Convert.ToInt32(TestEnv.Scalar("SELECT F_SYS_GID()"));
            var rows = EVLELOR.DAL.P_TBL_ALLDEVSTS_GET(gid, ServiceFixture.KeyVBA, pCHN, 3, 4);
            return rows.Count > 0 ? rows[0].STATE : (int?)null;
        }
    }
}
