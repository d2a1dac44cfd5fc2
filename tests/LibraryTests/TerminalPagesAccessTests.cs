using System;
using System.Linq;
using EVLELOR;
using EVLELOR.Common;
using EVLELOR.DataContexts;
using Xunit;

namespace LibraryTests
{
    /// <summary>
    /// The rules the terminal's login, user, key group, right group and key pages rest on, through the EVLELOR calls
    /// those pages make, against the database (MariaDB behind the SQL Server stand-in on 127.0.0.1:1433).
    /// </summary>
    public class TerminalPagesAccessTests
    {
        static TerminalPagesAccessTests()
        {
            DAL.ConnectionString = "Data Source=127.0.0.1,1433;Initial Catalog=AKCSDBV10;User ID=sa;Password=keycab";
            DAL.SP_EncStr = StrUtil.DecryptSafely(GS.SP_EncStr);
            Admin = GARROLIA_User.GetUser(1, 1);
        }

        static readonly GARROLIA_User Admin;

        static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>An owner with one access code of the given type, as pageUserAC_Edit saves them.</summary>
        static GARROLIA_User NewOwnerWithCode(GARROLIA_AC_Type type, string code, out GARROLIA_AccessCode ac)
        {
            var owner = GARROLIA_User.CreateNew("", "Term", "", Unique("Pickup"), Admin);
            ac = GARROLIA_AccessCode.CreateNew();
            ac.CODE_TYPE = (int)type;
            ac.CODE = code;
            ac.CODENAME = "pickup";
            Assert.True(ac.IsValid("EN"), string.Join("; ", ac.ValidErrors));
            Assert.True(ac.Save(Admin));
            owner.AddNewAC(ac, Admin);
            return owner;
        }

        /// <summary>A group of the given type (2 key group, 3 right group) as pageGroupList / pageRightGroupList make it.</summary>
        static GARROLIA_ResourceGroup NewGroup(int type)
        {
            var g = GARROLIA_ResourceGroup.CreateNew();
            g.GID = DAL.SYSGID;
            g.TYPE = type;
            g.GROUP_NAME = Unique("G");
            g.GROUP_DESC = "pickup";
            Assert.True(g.SaveProperties(Admin));
            return g;
        }

        static int NewKey(string name)
        {
            return DAL.P_TBL_RESOURCE_ADDMOD(DAL.SYSGID, 0, 0, 0, (int)GARROLIA_Resource_Type.Key, name, "", "", "", 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, "A");
        }

        [Fact]
        public void LoginByCardFindsTheCardOwnerButNotAsACode()
        {
            string card = Unique("K");
            var owner = NewOwnerWithCode(GARROLIA_AC_Type.Card, card, out var ac);

            var user = new GARROLIA_User();
            Assert.True(user.Login(card, GARROLIA_AC_Type.Card));
            Assert.True(user.CanLogin);
            Assert.Equal(owner.OID, user.OID);
            Assert.Equal(ac.CID, user.LoggedAC.CID);
            Assert.False(new GARROLIA_User().Login(card, GARROLIA_AC_Type.Code));
        }

        [Fact]
        public void AccessCodeRulesRejectShortAndUsedCodes()
        {
            string code = new Random().Next(10000000, 99999999).ToString();
            NewOwnerWithCode(GARROLIA_AC_Type.Code, code, out _);
            Assert.True(new GARROLIA_User().Login(code, GARROLIA_AC_Type.Code));

            var again = GARROLIA_AccessCode.CreateNew();
            again.CODE_TYPE = (int)GARROLIA_AC_Type.Code;
            again.CODE = code;
            Assert.True(again.IsNew);
            Assert.False(again.IsValid("EN"));

            again.CODE = "1";
            Assert.False(again.IsValid("EN"));
            Assert.NotEmpty(again.ValidErrors);

            again.NeverExpire = true;
            Assert.True(again.NeverExpire);
            Assert.Equal('1', again.MASK[0]);
        }

        /// <summary>pageUserAC_Edit's message for a card already in use is the seeded English text, also in a language the seed has no text for.</summary>
        [Fact]
        public void UsedCardMessageIsTheSeededEnglishText()
        {
            string card = Unique("U");
            NewOwnerWithCode(GARROLIA_AC_Type.Card, card, out _);
            var again = GARROLIA_AccessCode.CreateNew();
            again.CODE_TYPE = (int)GARROLIA_AC_Type.Card;
            again.CODE = card;
            Assert.False(again.IsValid("HU"));
            Assert.Equal("This card is already in use!", again.ValidErrors.Single());
        }

        /// <summary>
        /// A time restriction as pageTimeRestrictions saves it (per weekday its DailyTime periods) reads back with its
        /// day times, and the login's LoadTimeRestrictions marks its key while today's forbidden part covers now; after
        /// an edit that allows today, it no longer does.
        /// </summary>
        [Fact]
        public void TimeRestrictionSavedAsThePageDoesIsReadBackAndAppliedAtLogin()
        {
            var owner = NewOwnerWithCode(GARROLIA_AC_Type.Card, Unique("T"), out var ac);
            int key = NewKey(Unique("Key"));
            KeyGroupOf(key, owner, ac);
            int today = (int)DateTime.Now.DayOfWeek == 0 ? 7 : (int)DateTime.Now.DayOfWeek, other = today % 7 + 1;
            DateTime day = GARROLIA_TimeStruct.MinDate, endOfDay = day.AddDays(1).AddSeconds(-1);

            var tr = new GARROLIA_TimeRestriction() { Name = Unique("TR") };
            void Save(bool todayForbidden)
            {
                tr.Save(Admin);
                tr.DeleteTStructList(Admin);
                tr.AddWeeklyPeriod(today, day, endOfDay, todayForbidden);
                tr.AddWeeklyPeriod(other, day, day.AddHours(8), true);
                tr.AddWeeklyPeriod(other, day.AddHours(8), endOfDay, false);
                tr.SaveTStructList(Admin);
            }
            Save(true);
            tr.LoadResources();
            tr.SetResource(DAL.SYSGID, key, "A");
            tr.SaveResources(Admin);

            var read = GARROLIA_TimeRestriction.GetList(null, tr.Name).Single();
            read.LoadTStructList();
            Assert.Equal(3, read.TStructList.Count);
            var morning = read.TStructList.Single(ts => ts.Day == other && ts.Action == GARROLIA_TStruct_Action.BEGEND_WEEKLY);
            Assert.Equal(new TimeSpan(8, 0, 0), morning.EndTime.TimeOfDay);
            Assert.Equal(GARROLIA_TimeRestriction.WeeklyType, morning.TYPE);

            bool enabled = GS.TRest_Enabled;
            try
            {
                GS.TRest_Enabled = true;
                var user = new GARROLIA_User();
                Assert.True(user.Login(ac.CODE, GARROLIA_AC_Type.Card));
                user.LoggedAC.LoadAll();
                user.LoadTimeRestrictions();
                Assert.Equal(1, user.LoggedAC.GetResource(DAL.SYSGID, key).TRestAction);
                Assert.Equal(tr.Name, user.LoggedAC.GetResource(DAL.SYSGID, key).TRestName);

                Save(false);
                user.LoggedAC.LoadAll();
                user.LoadTimeRestrictions();
                Assert.Equal(0, user.LoggedAC.GetResource(DAL.SYSGID, key).TRestAction);
            }
            finally
            {
                GS.TRest_Enabled = enabled;
            }
        }

        [Fact]
        public void RightsOfARightGroupAreLoadedForItsMemberCode()
        {
            var owner = NewOwnerWithCode(GARROLIA_AC_Type.Card, Unique("R"), out var ac);
            var group = NewGroup(GARROLIA_AccessCode.RightGroupType);

            // rights ticked in the right group's checklist (pageRightGroups / pageRightGroupRights): resources GID 0, RID = right
            group.LoadResources((int)GARROLIA_Resource_Type.Right);
            group.SetResource(0, (int)GARROLIA_UserRight.R_Terminal_Login, "A");
            group.SetResource(0, (int)GARROLIA_UserRight.R_Keys_VIEW, "A");
            Assert.True(group.SaveResources(Admin));
            Assert.True(group.HasRight(GARROLIA_UserRight.R_Keys_VIEW));
            Assert.False(group.HasRight(GARROLIA_UserRight.R_Setup));

            // the code joins the group (pageUserAC_RightGroup)
            ac.LoadRightGroupMarkerList();
            Assert.Empty(ac.MemberOfRightGroupList);
            ac.SetRightGroup(group.GID, group.RGID, "A");
            ac.SaveRightGroups(owner.GID, owner.OID, Admin);

            var user = new GARROLIA_User();
            Assert.True(user.Login(ac.CODE, GARROLIA_AC_Type.Card));
            user.LoggedAC.LoadUserRights();
            var rights = user.LoggedAC.UserRights;
            Assert.True(rights.R_Terminal_Login);
            Assert.True(rights.R_Keys_VIEW);
            Assert.False(rights.R_Keys_EDIT);
            Assert.False(rights.R_Setup);
            Assert.True(rights.IsInGroup(group.GROUP_NAME));

            // and leaves it again
            ac.LoadRightGroupMarkerList();
            Assert.Contains(ac.MemberOfRightGroupList, m => m.GID == group.GID && m.RGID == group.RGID);
            ac.SetRightGroup(group.GID, group.RGID, "T");
            ac.SaveRightGroups(owner.GID, owner.OID, Admin);
            Assert.False(GARROLIA_UserRights.Load(ac.GID, ac.CID).R_Keys_VIEW);
        }

        [Fact]
        public void KeyGroupMembersAndKeysAreSavedAndReadBack()
        {
            var owner = NewOwnerWithCode(GARROLIA_AC_Type.Card, Unique("M"), out var ac);
            var group = NewGroup(GARROLIA_AccessCode.KeyGroupType);
            int k1 = NewKey(Unique("Key")), k2 = NewKey(Unique("Key"));

            // keys (pageGroupKeys)
            group.LoadResources(null, "A");
            group.SetResource(DAL.SYSGID, k1, "A");
            group.SetResource(DAL.SYSGID, k2, "A");
            Assert.True(group.SaveResources(Admin));
            group.SetResource(DAL.SYSGID, k2, "T");
            group.SaveResources(Admin);

            // members (pageGroupMembers)
            group.LoadMemberCards("A");
            Assert.Empty(group.MemberACs);
            group.SetMemberAC(owner.GID, owner.OID, ac.GID, ac.CID, "A");
            Assert.True(group.SaveMemberACs(Admin));

            var read = GARROLIA_ResourceGroup.Get(group.GID, group.RGID);
            read.LoadResources(null, "A");
            Assert.True(read.HasRightToResource(DAL.SYSGID, k1));
            Assert.False(read.HasRightToResource(DAL.SYSGID, k2));
            read.LoadMemberCards("A");
            Assert.True(read.IsMember(owner.GID, owner.OID, ac.GID, ac.CID));

            // the member's code sees the group and may take its key
            ac.LoadResGroupMarkerList();
            Assert.Contains(ac.MemberOfResGroupList, m => m.RGID == group.RGID);
            var user = new GARROLIA_User();
            Assert.True(user.Login(ac.CODE, GARROLIA_AC_Type.Card));
            user.LoggedAC.LoadAll();
            Assert.NotNull(user.LoggedAC.GetResource(DAL.SYSGID, k1));
            Assert.Null(user.LoggedAC.GetResource(DAL.SYSGID, k2));

            // and no longer once taken out of the group
            read.SetMemberAC(owner.GID, owner.OID, ac.GID, ac.CID, "T");
            read.SaveMemberACs(Admin);
            read.LoadMemberCards("A");
            Assert.False(read.IsMember(owner.GID, owner.OID, ac.GID, ac.CID));
            user.LoggedAC.LoadAll();
            Assert.Null(user.LoggedAC.GetResource(DAL.SYSGID, k1));
        }

        [Fact]
        public void OwnersARightGroupMayEditAreSavedAndRemoved()
        {
            var owner = GARROLIA_User.CreateNew("", "Ed", "", Unique("Able"), Admin);
            var group = NewGroup(GARROLIA_AccessCode.RightGroupType);

            group.LoadEditableUsers();
            Assert.Empty(group.EditableUsers);
            group.SetEditableUser(owner.GID, owner.OID, "A");
            group.SaveEditableUsers(Admin);

            var read = GARROLIA_ResourceGroup.Get(group.GID, group.RGID);
            read.LoadEditableUsers();
            Assert.Contains(read.EditableUsers, u => u.GID_OID == owner.GID && u.OID == owner.OID && u.DelStat == "A");

            read.DeleteActSelectedOwners(Admin);
            read.LoadEditableUsers();
            Assert.Empty(read.EditableUsers);
        }

        [Fact]
        public void KeyTakenAndReturnedShowsInOwnerResState()
        {
            var owner = GARROLIA_User.CreateNew("", "Holder", "", Unique("Keys"), Admin);
            string name = Unique("Key");
            int rid = NewKey(name);
            var key = GARROLIA_Resource.Get(DAL.SYSGID, rid, "A");

            using (var dc = new MainDCDataContext(DAL.ConnectionString))
                dc.P_TBL_OWNER_RES_STATE_ADDMOD(DAL.SYSGID, rid, owner.GID, owner.OID, 0, DateTime.Now);
            owner.LoadPickedUpKeys();
            Assert.Contains(owner.PickedUpKeysList, k => k.RID == rid);
            Assert.Contains(owner.LASTNAME, key.GetStatusInfo("EN"));

            using (var dc = new MainDCDataContext(DAL.ConnectionString))
                dc.P_TBL_OWNER_RES_STATE_ADDMOD(DAL.SYSGID, rid, 0, 0, 1, DateTime.Now);
            owner.LoadPickedUpKeys();
            Assert.DoesNotContain(owner.PickedUpKeysList, k => k.RID == rid);
            Assert.DoesNotContain(owner.LASTNAME, key.GetStatusInfo("EN"));

            // deleted on pageKeys: gone from the key list
            key.Delete(Admin);
            var p = new GetResourceListParams();
            p.SetParams(100, 1, name, "A", "2,3", null, null);
            Assert.DoesNotContain(GARROLIA_Resource.GetList(p).Resources, r => r.RID == rid);
        }

        /// <summary>A key group with the key whose member is the code (pageGroupKeys, pageGroupMembers).</summary>
        static GARROLIA_ResourceGroup KeyGroupOf(int key, GARROLIA_User owner, GARROLIA_AccessCode ac)
        {
            var g = NewGroup(GARROLIA_AccessCode.KeyGroupType);
            g.LoadResources(null, "A");
            g.SetResource(DAL.SYSGID, key, "A");
            g.SaveResources(Admin);
            g.LoadMemberCards("A");
            g.SetMemberAC(owner.GID, owner.OID, ac.GID, ac.CID, "A");
            g.SaveMemberACs(Admin);
            return g;
        }

        static void SetPoint(int vba, int chn, int dct, int bit, int state, string data)
        {
            using (var dc = new MainDCDataContext(DAL.ConnectionString))
                dc.P_TBL_ALLDEVSTS_ADDMOD(DAL.SYSGID, vba, chn, dct, bit, state, data, 1, 1, "A");
        }

        [Fact]
        public void PickupListFollowsTheChosenKeyGroupAndSelectsOnlyKeysInTheCabinet()
        {
            var owner = NewOwnerWithCode(GARROLIA_AC_Type.Card, Unique("S"), out var ac);
            int inKey = NewKey(Unique("In")), outKey = NewKey(Unique("Out"));
            KeyGroupOf(inKey, owner, ac);
            var g2 = KeyGroupOf(outKey, owner, ac);
            using (var dc = new MainDCDataContext(DAL.ConnectionString))
            {
                dc.P_TBL_OWNER_RES_STATE_ADDMOD(DAL.SYSGID, inKey, 0, 0, (int)GARROLIA_InStock.Yes, DateTime.Now);
                dc.P_TBL_OWNER_RES_STATE_ADDMOD(DAL.SYSGID, outKey, owner.GID, owner.OID, (int)GARROLIA_InStock.No, DateTime.Now);
            }

            var user = new GARROLIA_User();
            Assert.True(user.Login(ac.CODE, GARROLIA_AC_Type.Card));
            user.LoggedAC.LoadAll(false);
            user.LoggedAC.SetSelectedResourceGroup(0, 0); // pageSelectResGroup's "All"
            Assert.Equal(2, user.LoggedAC.KeyBoxList.Count);
            user.LoggedAC.SelectAllKeyBox(true);
            Assert.Equal(1, user.LoggedAC.GetSelectedKeyCnt());
            Assert.Equal(inKey, user.LoggedAC.GetSelectedResourceList().Single().RID);
            Assert.False(user.LoggedAC.IsDoubleIdentResourceSelected());

            user.LoggedAC.SetSelectedResourceGroup(g2.GID, g2.RGID);
            Assert.Equal(outKey, user.LoggedAC.KeyBoxList.Single().RID);
            Assert.Equal(GARROLIA_InStock.No, user.LoggedAC.KeyBoxList[0].InStock);
        }

        [Fact]
        public void RightsOfTheCodesRightGroupsAreNotOfferedForPickup()
        {
            var user = new GARROLIA_User();
            Assert.True(user.Login("1234", GARROLIA_AC_Type.Code));   // the administrator: WEB_ADMIN and TERMINAL_ADMIN
            user.LoggedAC.LoadAll(false);
            Assert.True(user.LoggedAC.UserRights.R_Terminal_Login);
            Assert.DoesNotContain(user.LoggedAC.KeyBoxList, r => r.TYPE == GARROLIA_Resource_Type.Right);
        }

        [Fact]
        public void FreeValueStorageBoxIsOfferedUntilItIsLeasedToACode()
        {
            var owner = NewOwnerWithCode(GARROLIA_AC_Type.Card, Unique("V"), out var ac);
            int box = DAL.P_TBL_RESOURCE_ADDMOD(DAL.SYSGID, 0, 0, 0, (int)GARROLIA_Resource_Type.Box, Unique("VS"), "", "", "", 0, 2, 2, 0, 0, 0, 0, 1, 0, 0, 1, 0, 1, 1, "A");
            var user = new GARROLIA_User();
            Assert.True(user.Login(ac.CODE, GARROLIA_AC_Type.Card));
            user.LoggedAC.LoadFreeValueStorageBoxes();
            Assert.Contains(user.LoggedAC.KeyBoxList, r => r.RID == box && r.IsValueStorage);

            // pageOpenValueStorageBox closes the filled box: it is leased to the code
            DAL.P_TRM_RESOURCE_SAVE_FOR_AC(owner.GID, owner.OID, ac.GID, ac.CID, DAL.SYSGID, box, 1, 1, "A");
            user.LoggedAC.LoadFreeValueStorageBoxes();
            Assert.DoesNotContain(user.LoggedAC.KeyBoxList, r => r.RID == box);
            user.LoggedAC.LoadAll(false);
            Assert.NotNull(user.LoggedAC.GetResource(DAL.SYSGID, box));

            // emptied: free again
            DAL.P_TRM_RESOURCE_SAVE_FOR_AC(owner.GID, owner.OID, ac.GID, ac.CID, DAL.SYSGID, box, 1, 1, "T");
            user.LoggedAC.LoadFreeValueStorageBoxes();
            Assert.Contains(user.LoggedAC.KeyBoxList, r => r.RID == box);
        }

        [Fact]
        public void KeyPlaceBoxTypeAndDoorAreReadFromTheDeviceStates()
        {
            int vba = new Random().Next(200, 900);
            string rfid = Unique("RF");
            var owner = NewOwnerWithCode(GARROLIA_AC_Type.Card, Unique("P"), out var ac);
            int key = DAL.P_TBL_RESOURCE_ADDMOD(DAL.SYSGID, 0, 0, 0, (int)GARROLIA_Resource_Type.Key, Unique("K"), "", "", rfid, 0, vba, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, "A");
            KeyGroupOf(key, owner, ac);
            // the key's RFID is read at channel 5 of the board, not at its own place (channel 1)
            SetPoint(vba, 1, 3, 4, 1, null);
            SetPoint(vba, 5, 3, 20, 0, rfid);

            var user = new GARROLIA_User();
            Assert.True(user.Login(ac.CODE, GARROLIA_AC_Type.Card));
            user.LoggedAC.LoadAll(false);
            var res = user.LoggedAC.GetResource(DAL.SYSGID, key);
            Assert.Equal(new[] { vba, 5 }, new[] { res.A_VBA, res.A_CHN });
            Assert.Same(res, user.LoggedAC.GetResourceByRFID(rfid));

            SetPoint(vba, 1, 1, 20, 0, "0972");
            res.CheckBoxType();
            Assert.Equal(GARROLIA_Box_Type.BoxInsideKeywScale, res.BoxType);
            Assert.False(res.CheckBoxDoorOpen());
            SetPoint(vba, 1, 3, 4, 0, null);
            Assert.True(res.CheckBoxDoorOpen());
        }

        [Fact]
        public void FactoryRightGroupsAreTheSeededOnes()
        {
            Assert.True(GARROLIA_Util.IsFactoryRightGroup("WEB_ADMIN"));
            Assert.True(GARROLIA_Util.IsFactoryRightGroup("terminal_admin"));
            Assert.False(GARROLIA_Util.IsFactoryRightGroup("Night shift"));
            Assert.Contains(GARROLIA_ResourceGroup.GetList("1", null, "A"), g => GARROLIA_Util.IsFactoryRightGroup(g.GROUP_NAME));
        }
    }
}
