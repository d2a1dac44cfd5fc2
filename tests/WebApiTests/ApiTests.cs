using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Json;
using System.Threading;

using DrasaBexunicationApi.Model;

using EVLELOR;
using EVLELOR.DataContexts;

using Xunit;

namespace WebApiTests
{
    [Collection("api")]
    public sealed class ApiTests(ApiFixture api)
    {
        private void Post(string url, object body)
        {
            api.Client.PostAsJsonAsync(url, body).Result.EnsureSuccessStatusCode();
        }

        private static User NewUser(string extId, string lastName, string code, string cardExtId, ImportAction action, params Key[] keys)
        {
            return new User { ExtId = extId, LastName = lastName, FirstName = "F", Card = new Card { Code = code, ExtId = cardExtId }, Keys = keys.ToList(), Action = action };
        }

        private static bool IsGone<T>(T obj, Func<T, string> delStat) where T : class => obj == null || delStat(obj) != "A";

        [Fact]
        public void TestConnect_Keys_get_and_rename()
        {
            Assert.True(api.Client.GetAsync("/TestConnect").Result.IsSuccessStatusCode);
            var key = api.NewKey("WebApi key " + ApiFixture.NewId());

            var keys = api.Client.GetFromJsonAsync<List<KeyData>>("/Keys").Result;
            Assert.Contains(keys, k => k.Id == key.RID.ToString() && k.Name == key.NAME);

            var newName = "Renamed " + ApiFixture.NewId();
            Post("/Keys", new[] { new KeyData { Id = key.RID.ToString(), Name = newName } });

            keys = api.Client.GetFromJsonAsync<List<KeyData>>("/Keys").Result;
            Assert.Contains(keys, k => k.Id == key.RID.ToString() && k.Name == newName);
        }

        /// <summary>Add, Update, None and Remove of users (owner and card found by EXTID), their key rights, then DeleteAllUsers.</summary>
        [Fact]
        public void DataSync_users_import_actions()
        {
            var key = api.NewKey("WebApi user key " + ApiFixture.NewId());
            var ext = ApiFixture.NewId();
            var cardExt = "C" + ext;

            Post("/DataSync/UploadUsers", new[] { NewUser(ext, "Alpha", ext + "1", cardExt, ImportAction.Add, new Key { ExtId = key.RID.ToString(), Action = ImportAction.Add }) });
            var user = GARROLIA_User.GetUserByEXTID(ext);
            Assert.Equal("Alpha", user.LASTNAME);
            var card = GARROLIA_AccessCode.GetByEXTID(cardExt);
            Assert.Equal(ext + "1", card.CODE);
            card.LoadOwnResourceGroup();
            Assert.Contains(DAL.P_TRM_RESOURCE_GRP_RIGHTS_GETALL(card.OwnResourceGroup.GID, card.OwnResourceGroup.RGID), r => r.RID == key.RID);

            Post("/DataSync/UploadUsers", new[] { NewUser(ext, "Beta", ext + "2", cardExt, ImportAction.Update) });
            Assert.Equal("Beta", GARROLIA_User.GetUserByEXTID(ext).LASTNAME);
            Assert.Equal(ext + "2", GARROLIA_AccessCode.GetByEXTID(cardExt).CODE);

            Post("/DataSync/UploadUsers", new[] { NewUser(ext, "Beta", ext + "2", cardExt, ImportAction.None, new Key { ExtId = key.RID.ToString(), Action = ImportAction.Remove }) });
            Assert.DoesNotContain(DAL.P_TRM_RESOURCE_GRP_RIGHTS_GETALL(card.OwnResourceGroup.GID, card.OwnResourceGroup.RGID), r => r.RID == key.RID);

            Post("/DataSync/UploadUsers", new[] { NewUser(ext, "Beta", ext + "2", cardExt, ImportAction.Remove) });
            Assert.True(IsGone(GARROLIA_User.GetUserByEXTID(ext), u => u.DEL_STAT));

            var ext2 = ApiFixture.NewId();
            Post("/DataSync/UploadUsers", new[] { NewUser(ext2, "Gamma", ext2 + "1", "C" + ext2, ImportAction.Add) });
            Assert.NotNull(GARROLIA_User.GetUserByEXTID(ext2));
            Post("/DataSync/DeleteAllUsers", new object());
            Assert.True(IsGone(GARROLIA_User.GetUserByEXTID(ext2), u => u.DEL_STAT));
        }

        /// <summary>A key sent with the Remove action to a user who does not hold it is not granted.</summary>
        [Fact]
        public void DataSync_user_key_to_remove_is_not_granted()
        {
            var key = api.NewKey("WebApi removed key " + ApiFixture.NewId());
            var ext = ApiFixture.NewId();

            Post("/DataSync/UploadUsers", new[] { NewUser(ext, "Delta", ext + "1", "C" + ext, ImportAction.Add, new Key { ExtId = key.RID.ToString(), Action = ImportAction.Remove }) });
            var card = GARROLIA_AccessCode.GetByEXTID("C" + ext);
            card.LoadOwnResourceGroup();
            Assert.DoesNotContain(DAL.P_TRM_RESOURCE_GRP_RIGHTS_GETALL(card.OwnResourceGroup.GID, card.OwnResourceGroup.RGID), r => r.RID == key.RID);
        }

        /// <summary>Access levels: a group found by its EXTID, its keys by RID, Add/Update/Remove, then DeleteAllAccessLevels.</summary>
        [Fact]
        public void DataSync_access_levels_import_actions()
        {
            var key = api.NewKey("WebApi level key " + ApiFixture.NewId());
            var ext = "AL" + ApiFixture.NewId();

            Post("/DataSync/UploadAccessLevels", new[] { new AccessLevel { ExtId = ext, Name = "Level A", Keys = { new Key { ExtId = key.RID.ToString(), Action = ImportAction.Add } }, Action = ImportAction.Add } });
            var group = GARROLIA_ResourceGroup.GetByEXTID(ext);
            Assert.Equal("Level A", group.GROUP_NAME);
            Assert.Equal(2, group.TYPE);
            group.LoadResources();
            Assert.Contains(group.Resources, r => r.ID == key.RID);

            Post("/DataSync/UploadAccessLevels", new[] { new AccessLevel { ExtId = ext, Name = "Level B", Keys = { new Key { ExtId = key.RID.ToString(), Action = ImportAction.Remove } }, Action = ImportAction.Update } });
            group = GARROLIA_ResourceGroup.GetByEXTID(ext);
            Assert.Equal("Level B", group.GROUP_NAME);
            group.LoadResources();
            Assert.DoesNotContain(group.Resources, r => r.ID == key.RID);

            Post("/DataSync/UploadAccessLevels", new[] { new AccessLevel { ExtId = ext, Name = "Level B", Action = ImportAction.Remove } });
            Assert.True(IsGone(GARROLIA_ResourceGroup.GetByEXTID(ext), g => g.DEL_STAT));

            var ext2 = "AL" + ApiFixture.NewId();
            Post("/DataSync/UploadAccessLevels", new[] { new AccessLevel { ExtId = ext2, Name = "Level C", Action = ImportAction.Add } });
            Assert.NotNull(GARROLIA_ResourceGroup.GetByEXTID(ext2));
            Post("/DataSync/DeleteAllAccessLevels", new object());
            Assert.True(IsGone(GARROLIA_ResourceGroup.GetByEXTID(ext2), g => g.DEL_STAT));
            Assert.Empty(GARROLIA_ResourceGroup.GetList("2", ""));
        }

        /// <summary>Time zones: weekly structures per day, member users and keys, Add/Update/Remove, then DeleteAllTimeZones.</summary>
        [Fact]
        public void DataSync_time_zones_import_actions()
        {
            var key = api.NewKey("WebApi zone key " + ApiFixture.NewId());
            var userExt = ApiFixture.NewId();
            Post("/DataSync/UploadUsers", new[] { NewUser(userExt, "Zone", userExt + "1", "C" + userExt, ImportAction.Add) });
            var user = GARROLIA_User.GetUserByEXTID(userExt);
            var ext = "TZ" + ApiFixture.NewId();

            var zone = new DrasaBexunicationApi.Model.TimeZone
            {
                ExtId = ext, Name = "Zone A", Action = ImportAction.Add,
                Monday = new TimeInterval { Start = new TimeSpan(8, 0, 0), End = new TimeSpan(17, 0, 0) },
                Keys = { new Key { ExtId = key.RID.ToString(), Action = ImportAction.Add } },
                Users = { new UserLight { ExtId = userExt, Action = ImportAction.Add } }
            };
            Post("/DataSync/UploadTimeZones", new[] { zone });
            var tr = GARROLIA_TimeRestriction.GetByEXTID(ext);
            Assert.Equal("Zone A", tr.Name);
            var structs = DAL.P_TRM_TIME_STRUCT_GETALL_FOR_TREST(tr.GID, tr.TID, null, "A");
            // Monday 08:00-17:00: closed before, open, closed after; the other days 00:00-00:00: open part and closed rest.
            Assert.Equal(3, structs.Count(s => s.DAY == 1));
            Assert.Equal(15, structs.Count);
            tr.LoadResources();
            Assert.Contains(tr.Resources, r => r.ID == key.RID);
            tr.LoadMemberUsers();
            Assert.Contains(tr.MemberUsers, u => u.ID == user.OID);

            zone = new DrasaBexunicationApi.Model.TimeZone
            {
                ExtId = ext, Name = "Zone B", Action = ImportAction.Update,
                Monday = new TimeInterval { Start = new TimeSpan(9, 0, 0), End = new TimeSpan(23, 59, 0) },
                Users = { new UserLight { ExtId = userExt, Action = ImportAction.Remove } }
            };
            Post("/DataSync/UploadTimeZones", new[] { zone });
            tr = GARROLIA_TimeRestriction.GetByEXTID(ext);
            Assert.Equal("Zone B", tr.Name);
            structs = DAL.P_TRM_TIME_STRUCT_GETALL_FOR_TREST(tr.GID, tr.TID, null, "A");
            Assert.Equal(2, structs.Count(s => s.DAY == 1));
            Assert.Equal(14, structs.Count);
            tr.LoadMemberUsers();
            Assert.DoesNotContain(tr.MemberUsers, u => u.ID == user.OID);

            Post("/DataSync/UploadTimeZones", new[] { new DrasaBexunicationApi.Model.TimeZone { ExtId = ext, Action = ImportAction.Remove } });
            Assert.True(IsGone(GARROLIA_TimeRestriction.GetByEXTID(ext), t => t.DEL_STAT));

            var ext2 = "TZ" + ApiFixture.NewId();
            Post("/DataSync/UploadTimeZones", new[] { new DrasaBexunicationApi.Model.TimeZone { ExtId = ext2, Name = "Zone C", Action = ImportAction.Add } });
            Assert.NotNull(GARROLIA_TimeRestriction.GetByEXTID(ext2));
            Post("/DataSync/DeleteAllTimeZones", new object());
            Assert.True(IsGone(GARROLIA_TimeRestriction.GetByEXTID(ext2), t => t.DEL_STAT));
            Assert.Empty(GARROLIA_TimeRestriction.GetList("1"));
        }

        private static void AddLogRow(string desc)
        {
            using (var context = new MainDCDataContext(DAL.ConnectionString))
            {
                context.ExecuteCommand("INSERT INTO dbo.[LOG_BIN] ([GID], [LOG_TYP], [DATE_K], [DATE_E], [DESC]) VALUES ({0}, {1}, {2}, {2}, {3})",
                    DAL.SYSGID, "KeyReturn", DateTime.Now, desc);
            }
        }

        /// <summary>Version, realtime (a new LOG_BIN row is handed out once) and the archive in pages.</summary>
        [Fact]
        public void Events_version_realtime_and_archive_paging()
        {
            Assert.True(api.Client.GetAsync("/Events/StartRealtime").Result.IsSuccessStatusCode);
            Assert.Equal("1.0.0", api.Client.GetStringAsync("/Events/GetVersion").Result);
            api.Client.GetFromJsonAsync<List<EventData>>("/Events/GetRealtime").Wait();

            var desc = "WebApi event " + ApiFixture.NewId();
            AddLogRow(desc);
            var seen = new List<EventData>();
            for (int i = 0; i < 20 && !seen.Any(e => e.Description == desc); i++)
            {
                Thread.Sleep(500);
                seen.AddRange(api.Client.GetFromJsonAsync<List<EventData>>("/Events/GetRealtime").Result);
            }
            Assert.Single(seen, e => e.Description == desc);
            Thread.Sleep(2500);
            Assert.DoesNotContain(api.Client.GetFromJsonAsync<List<EventData>>("/Events/GetRealtime").Result, e => e.Description == desc);

            AddLogRow(desc + " 2");
            AddLogRow(desc + " 3");
            var since = DateTime.Now.AddHours(-1).ToString("yyyy-MM-ddTHH:mm:ss");
            var page1 = api.Client.GetFromJsonAsync<List<EventData>>($"/Events/LoadArchiveEvents?lastDateTime={since}&page=1&count=2").Result;
            var page2 = api.Client.GetFromJsonAsync<List<EventData>>($"/Events/LoadArchiveEvents?lastDateTime={since}&page=2&count=2").Result;
            Assert.Equal(2, page1.Count);
            Assert.True(page1[0].Id > page1[1].Id);
            Assert.NotEmpty(page2);
            Assert.All(page2, e => Assert.True(e.Id < page1[1].Id));
            Assert.Equal(desc + " 3", page1[0].Description);
        }
    }
}
