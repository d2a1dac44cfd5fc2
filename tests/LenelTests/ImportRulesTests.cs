using System.Collections.Generic;
using DrasaBexunicationApi.Model;
using GARROLIA_LENEL;
using GARROLIA_LENEL.Common;
using Xunit;

namespace LenelTests
{
    /// <summary>How the import compares OnGuard's cardholders with the cabinet's owners.</summary>
    public class ImportRulesTests
    {
        private static OnGuardUser Lenel(int id, string lastName, params int[] badges)
        {
            var user = new OnGuardUser(new Lnl_Cardholder { ID = id, Firstname = "F", Lastname = lastName }, new Lnl_Badge { ID = badges[0], BadgeKey = "k" + badges[0], PersonID = id });
            for (int i = 1; i < badges.Length; i++)
                user.AddCard(new Lnl_Badge { ID = badges[i], BadgeKey = "k" + badges[i], PersonID = id });
            return user;
        }

        private static OnGuardUser Cabinet(int id, string lastName, params (int code, string key)[] cards)
        {
            var rows = new List<DatabaseOwnerWithCards>();
            foreach (var c in cards)
                rows.Add(new DatabaseOwnerWithCards { OwnerExtId = id.ToString(), FirstName = "F", MidName = "", LastName = lastName, Address = "", Phone = "", GID_OID = 1, OID = id, GID_CID = 1, CID = c.code, CardExtId = c.key, Code = c.code.ToString() });
            return new OnGuardUser(rows);
        }

        [Fact]
        public void Sync_AddsUpdatesRemovesOwnersAndCards()
        {
            var cabinet = new Dictionary<string, OnGuardUser>
            {
                { "1", Cabinet(1, "Same", (10, "k10")) },
                { "2", Cabinet(2, "Old", (20, "k20"), (21, "k21")) },
                { "3", Cabinet(3, "Gone", (30, "k30")) },
            };
            var lenel = new Dictionary<string, OnGuardUser>
            {
                { "1", Lenel(1, "Same", 10) },
                { "2", Lenel(2, "New", 20, 22) },
                { "4", Lenel(4, "Fresh", 40) },
            };

            var sync = OnGuardUser.SyncOnGuardUsers(cabinet, lenel);

            Assert.Equal(ImportAction.Default, sync["1"].Action);
            Assert.Equal(ImportAction.None, sync["1"].Cards[0].Action);
            Assert.Equal(ImportAction.Update, sync["2"].Action);
            Assert.Equal(ImportAction.None, sync["2"].Cards.Find(c => c.ExtId == "k20").Action);
            Assert.Equal(ImportAction.Add, sync["2"].Cards.Find(c => c.ExtId == "k22").Action);
            Assert.Equal(ImportAction.Remove, sync["2"].Cards.Find(c => c.ExtId == "k21").Action);
            Assert.Equal(ImportAction.Remove, sync["3"].Action);
            Assert.Equal(ImportAction.Add, sync["4"].Action);
            Assert.Equal("40", sync["4"].Cards[0].Code);
        }

        [Fact]
        public void Sync_ChangedCodeOfACardIsAnUpdate()
        {
            var cabinet = new Dictionary<string, OnGuardUser> { { "1", Cabinet(1, "Same", (10, "k11")) } };
            var lenel = new Dictionary<string, OnGuardUser> { { "1", Lenel(1, "Same", 11) } };

            var card = OnGuardUser.SyncOnGuardUsers(cabinet, lenel)["1"].Cards[0];

            Assert.Equal(ImportAction.Update, card.Action);
            Assert.Equal(10, card.CID);
        }
    }
}
