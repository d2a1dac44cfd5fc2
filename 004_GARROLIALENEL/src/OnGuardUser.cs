using System.Collections.Generic;
using System.Linq;
using GARROLIA_LENEL.Common;

namespace GARROLIA_LENEL
{
    /// <summary>
    /// An owner with its cards as the LENEL import compares them: from OnGuard (cardholder ID as ExtId, badges
    /// with Badgekey as card ExtId and badge ID as code) or from the cabinet database (OWNER/ACCESS_CODE EXTIDs).
    /// </summary>
    public class OnGuardUser
    {
        public string ExtId { get; set; }
        public string FirstName { get; set; }
        public string MidName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public int GID_OID { get; set; }
        public int OID { get; set; }
        public List<OnGuardCard> Cards { get; set; } = new List<OnGuardCard>();
        public ImportAction Action { get; set; }

        /// <summary>One cabinet owner from its rows (one a card); deleted cards are left out.</summary>
        public OnGuardUser(List<DatabaseOwnerWithCards> rows)
        {
            DatabaseOwnerWithCards first = rows[0];
            ExtId = first.OwnerExtId;
            FirstName = first.FirstName;
            MidName = first.MidName;
            LastName = first.LastName;
            Address = first.Address;
            Phone = first.Phone;
            GID_OID = first.GID_OID;
            OID = first.OID;
            Cards = rows.Where(r => !r.IsCardDeleted).Select(r => new OnGuardCard
            {
                Code = r.Code,
                ExtId = r.CardExtId,
                GID_CID = r.GID_CID,
                CID = r.CID,
                GID_OID = r.GID_OID,
                OID = r.OID
            }).ToList();
        }

        public OnGuardUser(Lnl_Cardholder pCardholder, Lnl_Badge pBadge)
        {
            ExtId = pCardholder.ID.ToString();
            FirstName = pCardholder.Firstname ?? "";
            MidName = pCardholder.Midname ?? "";
            LastName = pCardholder.Lastname ?? "";
            Address = pCardholder.Address ?? "";
            Phone = pCardholder.Phone1 ?? "";
            AddCard(pBadge);
        }

        public void AddCard(Lnl_Badge pBadge)
        {
            Cards.Add(new OnGuardCard { Code = pBadge.ID.ToString(), ExtId = pBadge.BadgeKey });
        }

        /// <summary>
        /// What the import has to do to bring the cabinet in line with OnGuard, by owner ExtId: owners only in
        /// OnGuard are Add, only in the cabinet Remove, in both Update where a name, address or phone differs,
        /// else Default. Their cards, by card ExtId: Add, Remove, Update (code changed) or None.
        /// </summary>
        public static Dictionary<string, OnGuardUser> SyncOnGuardUsers(Dictionary<string, OnGuardUser> pCabinetUsers, Dictionary<string, OnGuardUser> pLenelUsers)
        {
            var result = new Dictionary<string, OnGuardUser>();

            foreach (var lenel in pLenelUsers)
            {
                OnGuardUser cabinet;
                if (!pCabinetUsers.TryGetValue(lenel.Key, out cabinet))
                {
                    lenel.Value.Action = ImportAction.Add;
                    lenel.Value.Cards.ForEach(c => c.Action = ImportAction.Add);
                    result.Add(lenel.Key, lenel.Value);
                    continue;
                }

                OnGuardUser user = lenel.Value;
                user.GID_OID = cabinet.GID_OID;
                user.OID = cabinet.OID;
                user.Action = SameText(user.FirstName, cabinet.FirstName) && SameText(user.MidName, cabinet.MidName) &&
                              SameText(user.LastName, cabinet.LastName) && SameText(user.Address, cabinet.Address) &&
                              SameText(user.Phone, cabinet.Phone)
                    ? ImportAction.Default
                    : ImportAction.Update;

                var cabinetCards = cabinet.Cards.GroupBy(c => c.ExtId).ToDictionary(g => g.Key, g => g.First());
                foreach (OnGuardCard card in user.Cards)
                {
                    OnGuardCard old;
                    if (!cabinetCards.TryGetValue(card.ExtId, out old))
                        card.Action = ImportAction.Add;
                    else
                    {
                        card.GID_CID = old.GID_CID;
                        card.CID = old.CID;
                        card.Action = old.Code == card.Code ? ImportAction.None : ImportAction.Update;
                    }
                }
                var lenelCardIds = new HashSet<string>(user.Cards.Select(c => c.ExtId));
                foreach (OnGuardCard old in cabinet.Cards.Where(c => !lenelCardIds.Contains(c.ExtId)))
                {
                    old.Action = ImportAction.Remove;
                    user.Cards.Add(old);
                }
                result.Add(lenel.Key, user);
            }

            foreach (var cabinet in pCabinetUsers.Where(c => !pLenelUsers.ContainsKey(c.Key)))
            {
                cabinet.Value.Action = ImportAction.Remove;
                cabinet.Value.Cards.ForEach(c => c.Action = ImportAction.Remove);
                result.Add(cabinet.Key, cabinet.Value);
            }

            return result;
        }

        private static bool SameText(string a, string b)
        {
            return (a ?? "").Trim() == (b ?? "").Trim();
        }
    }
}
