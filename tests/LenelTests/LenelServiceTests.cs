using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using DorlaVan;
using EVLELOR;
using GARROLIA_LENEL;
using GARROLIA_LENEL.Database;
using Xunit;

namespace LenelTests
{
    /// <summary>The service's jobs, each from its start (ServiceThread) with a LENEL-side peer on port 1001.</summary>
    [Collection("LENEL service")]
    public class LenelServiceTests
    {
        private readonly LenelServiceFixture f;

        public LenelServiceTests(LenelServiceFixture fixture)
        {
            f = fixture;
        }

        [Fact]
        public void Start_SendsProgramRestartedAndPcInfoToThePeer()
        {
            f.WaitFrame(m => m.Command == CabinetCommand.Program_Restarted);
            var info = f.WaitFrame(m => m.Command == CabinetCommand.PC_Info);
            Assert.Equal(2048, info.Param1);
        }

        [Fact]
        public void SysPing_SwitchesEventSending()
        {
            f.Send(CabinetCommand.SYS_PING, 0);
            f.Wait(() => !Global.Main_LenelDBEnabled, 5);
            f.Send(CabinetCommand.SYS_PING, 1);
            f.Wait(() => Global.Main_LenelDBEnabled, 5);
        }

        [Fact]
        public void SetPanelId_StoresLnlPanelId()
        {
            f.Send(CabinetCommand.PC_SetPanelId, 5);
            f.Wait(() => DBHelper.PRG_Vars_GET("LNL_PANEL_ID") == 5, 10);
        }

        [Fact]
        public void FramesSentAtOnce_AreEachRead()
        {
            f.SendTogether(new CabinetMessage(CabinetCommand.PC_SetPanelId, 6), new CabinetMessage(CabinetCommand.PC_SetPanelId, 8));
            f.Wait(() => DBHelper.PRG_Vars_GET("LNL_PANEL_ID") == 8, 10);
            f.Send(CabinetCommand.PC_SetPanelId, 5);
            f.Wait(() => DBHelper.PRG_Vars_GET("LNL_PANEL_ID") == 5, 10);
        }

        [Fact]
        public void DatabaseReady_ImportsOwnersCardsAndLoxtopKeyGroups()
        {
            f.Send(CabinetCommand.PC_SetPanelId, 5);
            f.Send(CabinetCommand.PC_DatabaseReady, 0);

            GARROLIA_ResourceGroup group = null;
            f.Wait(() => (group = GARROLIA_ResourceGroup.GetList("2", "", "A").FirstOrDefault(g => g.GROUP_NAME == "Loxtop test (9101_9102)")) != null);
            var owner = GARROLIA_User.GetUserByEXTID("9001");
            Assert.Equal("Loxtop", owner.LASTNAME);
            Assert.Equal("95001", GARROLIA_AccessCode.GetByEXTID("9501").CODENAME);
            Assert.NotNull(GARROLIA_User.GetUserByEXTID("9002"));       // access level of panel 5, not loxtop: owner only
            Assert.Null(GARROLIA_User.GetUserByEXTID("9003"));          // panel 7
            Assert.DoesNotContain(GARROLIA_ResourceGroup.GetList("2", "", "A"), g => g.GROUP_NAME == "Office test" || g.GROUP_NAME == "Loxtop test panel 7");

            group.LoadMemberCards("A");
            Assert.Single(group.MemberACs, r => r.OID == owner.OID);
            group.LoadResources((int)GARROLIA_Resource_Type.Key);
            Assert.Equal(new[] { 9101, 9102 }, group.Resources.Where(r => r.DEL_STAT == "A" && r.ID > 9100).Select(r => r.ID).OrderBy(r => r));
        }

        [Fact]
        public void AddAndRemoveCardholder_ImportOrDropOneCard()
        {
            f.Send(CabinetCommand.PC_SetPanelId, 5);
            using (var dc = new LENELDataClassesDataContext(DBHelper.ConnectionString))
                dc.P_TBL_PRG_PARAMS_ADDMOD(1, null, "LNL_DEL_MIS_OWNERS", null, 1, null, null, null);

            File.WriteAllText(f.DataFile, OnGuard.Json(
                ", { \"ID\": 95004, \"Badgekey\": 9504, \"PersonID\": 9004, " + OnGuard.Active + " }",
                ", { \"ID\": 9004, \"Firstname\": \"Test\", \"Lastname\": \"Added\" }",
                ", { \"AccessLevelID\": 90, \"Badgekey\": 9504 }"));
            f.Send(CabinetCommand.PC_AddCardholder, 95004);
            f.Wait(() => GARROLIA_User.GetUserByEXTID("9004") != null);
            Assert.Equal("95004", GARROLIA_AccessCode.GetByEXTID("9504").CODENAME);

            File.WriteAllText(f.DataFile, OnGuard.Json());
            f.Send(CabinetCommand.PC_RemoveCardholder, 95004);
            f.Wait(() => Db.Query<string>("SELECT o.DEL_STAT FROM OWNER o JOIN EXTID x ON x.GID = o.GID AND x.ID = o.OID AND x.TYPE = 'OWNER' WHERE x.EXT_ID = {0}", "9004").Single() == "T");
        }

        [Fact]
        public void GetEvents_SendsLogBinRowsByLogTyp()
        {
            long login = Db.AddLog("LOGIN", 1, 1);
            long logout = Db.AddLog("LOGOUT", 1, 1);
            long fail = Db.AddLog("POWERFAIL");
            long ok = Db.AddLog("POWEROK");
            long unknown = Db.AddLog("UNKNOWN_CARD", pDesc: "4711");
            long other = Db.AddLog("SRV_START");

            f.Send(CabinetCommand.PC_GetEvents, 0);

            // requested log: Param2 46 (the DB trigger pushes the same rows too)
            Func<long, CabinetMessage> requested = n => f.WaitFrame(m => m.Param3 == n && m.Param2 == 46);
            Assert.Equal(CabinetCommand.PC_DoorLogin, requested(login).Command);
            Assert.Equal(CabinetCommand.PC_DoorLogout, requested(logout).Command);
            Assert.Equal(CabinetCommand.PC_PowerSupplyProcess, requested(fail).Command);
            Assert.Equal(CabinetCommand.PC_PowerSupplyProcess, requested(ok).Command);
            var card = requested(unknown);
            Assert.Equal(CabinetCommand.PC_DeviceNotify, card.Command);
            Assert.Equal(4711, card.Param1);
            Assert.DoesNotContain(f.Frames(), m => m.Param3 == other && m.ParamS == "SRV_START");
        }

        [Fact]
        public void DbTrigger_PushesNewLogBinRows()
        {
            f.Send(CabinetCommand.SYS_PING, 1);
            long login = Db.AddLog("LOGIN", 1, 1);

            var frame = f.WaitFrame(m => m.Param3 == login && m.Param2 != 46);
            Assert.Equal(CabinetCommand.PC_DoorLogin, frame.Command);
            Assert.Equal("LOGIN", frame.ParamS);
        }

        [Fact]
        public void TerminalCommands_ReachTheLnlMessagePipe()
        {
            var msg = HistoryThroughPipe(4321);
            Assert.Equal(CabinetCommand.PC_GetHistory, msg.Command);
            Assert.Equal(4321, msg.Param1);

            // written while no client is there: the server waits once for the next one and keeps it
            f.SendTogether(new CabinetMessage(CabinetCommand.PC_GetHistory, 1), new CabinetMessage(CabinetCommand.PC_GetHistory, 2), new CabinetMessage(CabinetCommand.PC_GetHistory, 3));
            System.Threading.Thread.Sleep(1000);
            Assert.Equal(4322, HistoryThroughPipe(4322).Param1);
        }

        /// <summary>Connects to the pipe, asks for the history and returns the first line that isn't a HeartBeat.</summary>
        private CabinetMessage HistoryThroughPipe(int pParam1)
        {
            using (var pipe = new NamedPipeClientStream(".", "LnlMessage", PipeDirection.In))
            {
                pipe.Connect(10000);
                f.Send(CabinetCommand.PC_GetHistory, pParam1);
                var reader = new StreamReader(pipe);
                string line;
                while ((line = reader.ReadLine()) == "HeartBeat")
                {
                }
                return CabinetMessage.Deserialize(line);
            }
        }
    }
}
