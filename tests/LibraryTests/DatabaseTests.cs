using System;
using System.Linq;
using EVLELOR;
using Xunit;

namespace LibraryTests
{
    /// <summary>
    /// EVLELOR's own calls against the database that scripts/db-start.sh starts (MariaDB behind the
    /// SQL Server stand-in on 127.0.0.1:1433), with Mono's SqlClient.
    /// </summary>
    public class DatabaseTests
    {
        static DatabaseTests()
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

        [Fact]
        public void SeededAdministratorLogsInWithRights()
        {
            var user = new GARROLIA_User();
            Assert.True(user.Login("1234", GARROLIA_AC_Type.Code));
            Assert.Equal(1, user.OID);
            user.LoggedAC.LoadUserRights();
            Assert.True(user.LoggedAC.UserRights.R_Web_Login);
            Assert.True(user.LoggedAC.UserRights.IsInGroup("TERMINAL_ADMIN"));
            Assert.False(new GARROLIA_User().Login("1234", GARROLIA_AC_Type.Card));
        }

        [Fact]
        public void OwnerSavedComesBackFromGetUserAndList()
        {
            string last = Unique("Tester");
            var made = GARROLIA_User.CreateNew("", "Ann", "", last, Admin);
            Assert.True(made.OID > 0);

            var read = GARROLIA_User.GetUser(made.GID, made.OID);
            Assert.Equal("Ann", read.FIRSTNAME);
            Assert.Equal(last, read.LASTNAME);

            read.FIRSTNAME = "Anna";
            read.Save(Admin);
            Assert.Equal("Anna", GARROLIA_User.GetUser(made.GID, made.OID).FIRSTNAME);

            var list = GARROLIA_User.GetList(10, 1, "LASTNAME", "asc", last);
            Assert.Single(list);
            Assert.Equal(1, list[0].TOTALROWCNT);
        }

        [Fact]
        public void OwnerSaveAndDeleteReportSuccess()
        {
            var owner = GARROLIA_User.CreateNew("", "Eve", "", Unique("Saver"), Admin);
            owner.FIRSTNAME = "Eva";
            Assert.True(owner.Save(Admin));
            Assert.True(GARROLIA_User.Delete(owner.GID, owner.OID, Admin));
        }

        [Fact]
        public void AccessCodeSavedForOwnerIsFoundByCode()
        {
            var owner = GARROLIA_User.CreateNew("", "Bob", "", Unique("Coder"), Admin);
            var ac = GARROLIA_AccessCode.CreateNew();
            ac.CODE_TYPE = (int)GARROLIA_AC_Type.Card;
            ac.CODE = Unique("C");
            ac.CODENAME = "card";
            Assert.True(ac.Save(Admin));
            owner.AddNewAC(ac, Admin);

            var found = GARROLIA_AccessCode.GetByCode(ac.CODE, GARROLIA_AC_Type.Card);
            Assert.Equal(ac.CID, found.CID);
            Assert.Null(GARROLIA_AccessCode.GetByCode(ac.CODE, GARROLIA_AC_Type.Code));
            Assert.Equal(owner.OID, GARROLIA_User.GetUserByAccessCode(ac.CODE, GARROLIA_AC_Type.Card).OID);
            Assert.Contains(GARROLIA_AccessCode.GetACsOfUser(owner.GID, owner.OID), a => a.CODE == ac.CODE);

            var copy = GARROLIA_AccessCode.CreateNew();
            copy.CODE_TYPE = ac.CODE_TYPE;
            copy.CODE = ac.CODE;
            Assert.False(copy.Save(Admin));
        }

        [Fact]
        public void ResourceRenamedAndDeleted()
        {
            int gid = DAL.SYSGID;
            int rid = DAL.P_TBL_RESOURCE_ADDMOD(gid, 0, 0, 0, (int)GARROLIA_Resource_Type.Key, Unique("Key"), "", "", "", 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, "A");
            Assert.True(rid > 0);
            string name = Unique("Renamed");
            DAL.P_TBL_RESOURCE_SET_NAME(gid, rid, name, 1, 1);
            Assert.Equal(name, GARROLIA_Resource.GetName(gid, rid));
            Assert.Contains(DAL.P_WEB_RESOURCES_GETALL(null, null, 100, 1, name, "2", null, null, null, null, null, null, null, "A"), r => r.RID == rid);

            DAL.P_TBL_RESOURCE_SET_DEL_STAT(gid, rid, "T", 1, 1);
            Assert.Null(GARROLIA_Resource.Get(gid, rid, "A"));
            Assert.DoesNotContain(DAL.P_WEB_RESOURCES_GETALL(null, null, 100, 1, name, "2", null, null, null, null, null, null, null, "A"), r => r.RID == rid);
        }

        [Fact]
        public void PagedListReturnsTotalRowCount()
        {
            string last = Unique("Pager");
            for (int i = 0; i < 3; i++)
            {
                GARROLIA_User.CreateNew("", "P" + i, "", last, Admin);
            }
            var page2 = GARROLIA_User.GetList(2, 2, "FIRSTNAME", "asc", last);
            Assert.Single(page2);
            Assert.Equal(3, page2[0].TOTALROWCNT);
            Assert.Equal("P2", page2[0].FIRSTNAME);
        }
    }
}
