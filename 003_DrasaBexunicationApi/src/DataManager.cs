/*
 * Synchronises imported users, cards, access levels, time zones and keys with the backend through
 * the GARROLIA_* entity classes and the DAL stored-procedure wrappers. The constructor sets the
 * static DAL connection string and passphrase and loads the administrator record. Every later
 * Save, Delete and stored-procedure call runs as that administrator, so construction must come
 * before any other call. The static DAL settings are shared by every instance. Each Sync method
 * dispatches on ImportAction: Add creates, Remove deletes, Update rewrites, and None only
 * refreshes memberships, while the DeleteAll methods remove entities and then their remaining
 * active EXTID rows.
 */
using EVLELOR;
using EVLELOR.DataContexts;
using GalveLor;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaBexunicationApi.Model;

namespace DrasaBexunicationApi
{
    internal sealed class DataManager : IDataManager
    {
        /// <summary>
        /// Record loaded by GetUser for the first administrator found. It is passed as the acting
        /// user to every save and delete, and its GID and OID go into the DAL procedures.
        /// </summary>
        private readonly GARROLIA_User admin;
        private readonly ILogger logger;

        public DataManager(ILogger logger, string connectionString)
        {
            this.logger = logger;

            // DAL.ConnectionString is static, so this also decides where every MainDCDataContext
            // created later in this class connects.
            DAL.ConnectionString = connectionString;
            // The decrypted value is passed as parameter {0} to DecryptByPassphrase in
            // GetAllCabinetCards.
            DAL.SP_EncStr = StrUtil.DecryptSafely(GS.SP_EncStr);

            // The first list entry is loaded again by GID and OID so that admin holds the full
            // GetUser record. If the list is empty, admin is null and reading admin.GID throws a
            // NullReferenceException.
            var admins = GARROLIA_User.GetList(1, 1, null, null, "Administrator");
            var admin = admins.FirstOrDefault();
            this.admin = GARROLIA_User.GetUser(admin.GID.Value, admin.OID.Value);
        }

        /// <summary>
        /// Builds one KeyData per resource from GetList. For each device status row it reads three
        /// state values, then joins them to the resources by RID. A resource with no status row
        /// gets Position 0 and false for IsFixed and State.
        /// </summary>
        public IEnumerable<KeyData> GetKeys()
        {
            var keys = GARROLIA_Resource.GetList(null, null, 200, 1).Resources;
            // Select is deferred, so the three DAL queries per status row run only when ToList at
            // the end enumerates the join.
            var keyStats = DAL.P_TRM_ALLDEVSTS_GETALL("FULL").Select(s =>
            {
                // Only the STATE of the first returned row is kept, and it is null when the query
                // returns no rows. The numeric arguments choose which state is read.
                var values = DAL.P_TBL_ALLDEVSTS_GET(s.GID, s.VBA, s.CHN, 1, 11);
                var openings = DAL.P_TBL_ALLDEVSTS_GET(s.GID, s.VBA, s.CHN, 3, 6);
                var closings = DAL.P_TBL_ALLDEVSTS_GET(s.GID, s.VBA, s.CHN, 3, 4);

                return new
                {
                    RID = s.RID,
                    CHN = s.CHN,
                    Position = values.FirstOrDefault()?.STATE,
                    IsFixed = openings.FirstOrDefault()?.STATE,
                    OptoSensor = closings.FirstOrDefault()?.STATE
                };
            });

            // GroupJoin keeps resources that have no status. SingleOrDefault throws if two status
            // rows share one RID.
            var keysValues = keys.GroupJoin(keyStats, k => k.RID, kStat => kStat.RID, (k, kStat) => (k, kStat))
                 .Select(key =>
                {
                    var matchedStat = key.kStat.SingleOrDefault();

                    return new KeyData
                    {
                        Id = key.k.RID.ToString(),
                        Name = key.k.NAME,
                        Position = matchedStat?.Position ?? 0,
                        IsFixed = matchedStat?.IsFixed == 1,
                        State = matchedStat?.OptoSensor == 1
                    };
                });

            // Materialising here makes every DAL query finish before the method returns.
            return keysValues.ToList();
        }

        /// <summary>
        /// The result is discarded; the call is made only so that any exception from GetSysId
        /// reaches the caller.
        /// </summary>
        public void TestConnect()
        {
            var sysId = GARROLIA_Resource.GetSysId();
        }

        /// <summary>
        /// Renames resources whose RID as text equals an imported Id; ids with no match are
        /// ignored. The Join yields one pair per duplicate imported Id, so the last duplicate's
        /// name is the one saved.
        /// </summary>
        public void UpdateKeys(IEnumerable<KeyData> keysForUpdate)
        {
            var keys = GARROLIA_Resource.GetList(null, null, 200, 1).Resources;
            var keysUpdateValues = keys.Join(keysForUpdate, k => k.RID.ToString(), kStat => kStat.Id, (currK, forUpdK) => (currK, forUpdK));

            foreach (var keysUpdateValue in keysUpdateValues)
            {
                keysUpdateValue.currK.NAME = keysUpdateValue.forUpdK.Name;
                keysUpdateValue.currK.Save(admin);
            }
        }

        public void SyncUsers(List<User> users)
        {
            logger.Debug("-- LENEL-Import -- SendOwnersToCabinet...");
            
            // ToDictionary throws on a duplicate or null ExtId before Upload runs, so nothing is
            // written in that case.
            var allUsersDictionary = users.ToDictionary(item => item.ExtId, item => item);
            Upload(allUsersDictionary);
            
            logger.Debug($"-- LENEL-Import -- SendOwnersToCabinet count={allUsersDictionary.Count}");
        }

        public void DeleteAllUsers()
        {
            logger.Debug("-- LENEL-Import -- Delete all users...");
            DeleteUsers();
            logger.Debug("-- LENEL-Import -- Delete all users done");
        }

        public void SyncAccessLevels(List<AccessLevel> accessLevels)
        {
            logger.Debug("-- LENEL-Import -- SendAccessLevelsToCabinet...");
            // As in SyncUsers, a duplicate ExtId throws before any group is touched.
            var allDalremexAccessLevelsDictionary = accessLevels.ToDictionary(item => item.ExtId, item => item);
            UploadAccessLevels(allDalremexAccessLevelsDictionary);
            logger.Debug($"-- LENEL-Import -- SendAccessLevelsToCabinet count={allDalremexAccessLevelsDictionary.Count}");
        }

        public void DeleteAllAccessLevels()
        {
            logger.Debug("-- LENEL-Import -- Delete all access levels...");
            DeleteAccessLevels();
            logger.Debug("-- LENEL-Import -- Delete all access levels done");
        }

        /// <summary>
        /// Time zones are processed in list order. A zone is saved before its periods, users and
        /// keys are written, because AddDayPeriod reads the restriction's GID and TID. An exception
        /// stops the loop, and zones already processed stay saved.
        /// </summary>
        public void SyncTimeZones(List<Model.TimeZone> timeZones)
        {
            timeZones.ForEach(item =>
            {
                switch (item.Action)
                {
                    case ImportAction.Add:
                        // TYPE 1 is the same value DeleteAllTimeZones passes to GetList, so
                        // restrictions created here are the ones it removes.
                        var timeZoneRestriction = new GARROLIA_TimeRestriction
                        {
                            Name = item.Name,
                            TYPE = 1,
                            EXT_ID = item.ExtId
                        };
                        timeZoneRestriction.Save(admin);
                        logger.Debug("Add TimeZone " + timeZoneRestriction.Name);
                        UpdatePeriod(item, timeZoneRestriction);
                        UpdateUserList(item, timeZoneRestriction);
                        UpdateKeys(item, timeZoneRestriction);
                        break;
                    case ImportAction.Remove:
                        var timeZoneRestrictionForDelete = GARROLIA_TimeRestriction.GetByEXTID(item.ExtId);
                        if (timeZoneRestrictionForDelete != null)
                        {
                            logger.Debug("Remove TimeZone " + timeZoneRestrictionForDelete.Name);
                            timeZoneRestrictionForDelete.Delete(admin);
                        }

                        break;
                    // None and Update share this path. UpdatePeriod returns at once for None, so
                    // None rewrites the name and then refreshes only users and keys. An unknown
                    // ExtId is skipped without logging.
                    case ImportAction.None:
                    case ImportAction.Update:
                        var timeZoneRestrictionForUpdate = GARROLIA_TimeRestriction.GetByEXTID(item.ExtId);
                        if (timeZoneRestrictionForUpdate == null)
                        {
                            break;
                        }
                        timeZoneRestrictionForUpdate.Name = item.Name;
                        timeZoneRestrictionForUpdate.Save(admin);
                        UpdatePeriod(item, timeZoneRestrictionForUpdate);
                        UpdateUserList(item, timeZoneRestrictionForUpdate);
                        UpdateKeys(item, timeZoneRestrictionForUpdate);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            });
        }

        /// <summary>
        /// Deletes every restriction returned for type "1", then marks deleted every
        /// TIME_RESTRICTION external id that is still active. This includes ids whose restriction
        /// was not in that list.
        /// </summary>
        public void DeleteAllTimeZones()
        {
            var restrictions = GARROLIA_TimeRestriction.GetList("1");
            restrictions.ForEach(item => { item.Delete(admin); });
            
            using (var mainDc = new MainDCDataContext(DAL.ConnectionString))
            {
                var extNewIds = mainDc.ExecuteQuery<string>("SELECT [EXT_ID] \r\nFROM  dbo.[EXTID] \r\nWHERE TYPE = 'TIME_RESTRICTION' and DEL_STAT = 'A'").ToList();
                extNewIds.ForEach(item => { DAL.P_TBL_EXTID_DELETE("TIME_RESTRICTION", item, admin.GID, admin.OID); });
            }
        }

        /// <summary>
        /// Update clears the stored weekly structures before the seven days are added again, which
        /// keeps periods from piling up. Add starts from a new restriction, and None changes
        /// nothing. SaveTStructList persists the rebuilt list in one call.
        /// </summary>
        private void UpdatePeriod(Model.TimeZone timeZone, GARROLIA_TimeRestriction restriction)
        {
            switch (timeZone.Action)
            {
                case ImportAction.None:
                    return;
                case ImportAction.Update:
                    restriction.DeleteTStructList(admin);
                    break;
            }
            logger.Debug("Update TimeZone Period " + restriction.Name);

            // Days are numbered 1 for Monday through 7 for Sunday in these calls.
            AddDayPeriod(restriction, timeZone.Monday, 1);
            AddDayPeriod(restriction, timeZone.Tuesday, 2);
            AddDayPeriod(restriction, timeZone.Wednesday, 3);
            AddDayPeriod(restriction, timeZone.Thursday, 4);
            AddDayPeriod(restriction, timeZone.Friday, 5);
            AddDayPeriod(restriction, timeZone.Saturday, 6);
            AddDayPeriod(restriction, timeZone.Sunday, 7);

            restriction.SaveTStructList(admin);
        }

        /// <summary>
        /// Current membership is loaded first so SetMemberUser edits it, and one SaveMemberUsers
        /// persists all changes. Add sets state A and Remove sets state T. Other actions and users
        /// not found by ExtId are skipped. Distinct uses the user model's equality.
        /// </summary>
        private void UpdateUserList(Model.TimeZone timeZone, GARROLIA_TimeRestriction restriction)
        {
            restriction.LoadMemberUsers();
            timeZone.Users.Distinct().ForEach(item =>
            {
                switch (item.Action)
                {
                    case ImportAction.Add:
                    {
                        var user = GARROLIA_User.GetUserByEXTID(item.ExtId);
                        if (user != null)
                        {
                            restriction.SetMemberUser(user.GID, user.OID, "A");
                            logger.Debug($"SetMemberUser TimeZone {restriction.Name} PIN {item.ExtId} STATE A");
                        }
                        break;
                    }
                    case ImportAction.Remove:
                    {
                        var user = GARROLIA_User.GetUserByEXTID(item.ExtId);
                        if (user != null)
                        {
                            restriction.SetMemberUser(user.GID, user.OID, "T");
                            logger.Debug($"SetMemberUser TimeZone {restriction.Name} PIN {item.ExtId} STATE T");
                        }
                        break;
                    }
                }
            });
            restriction.SaveMemberUsers(admin);
        }

        /// <summary>
        /// Imported keys match resources where ExtId equals RID as text. The resource's RID and GID
        /// are copied onto the imported key objects, and unmatched keys are dropped. Add sets state
        /// A and Remove sets state T. Any other enum value throws before SaveResources, so none of
        /// this zone's key changes are saved.
        /// </summary>
        private void UpdateKeys(Model.TimeZone timeZone, GARROLIA_TimeRestriction restriction)
        {
            restriction.LoadResources();

            var all = GARROLIA_Resource.GetList(null, null, 200, 1);
            var keyResource = all.Resources.ToList();

            var keys = timeZone.Keys.Join(keyResource, k => k.ExtId, v => v.RID.ToString(), (key, resource) =>
            {
                key.RID = resource.RID;
                key.GID = resource.GID;
                return key;
            }).ToList();

            keys.ForEach(item =>
            {
                switch (item.Action)
                {
                    case ImportAction.Add:
                        restriction.SetResource(item.GID, item.RID, "A");
                        logger.Debug($"SetResource TimeZone {restriction.Name} Key {item.ExtId} STATE A");
                        break;
                    case ImportAction.Remove:
                        restriction.SetResource(item.GID, item.RID, "T");
                        logger.Debug($"SetResource TimeZone {restriction.Name} Key {item.ExtId} STATE T");
                        break;
                    // The position of the default label does not matter in C#: None and Update
                    // still reach the break below.
                    default:
                        throw new ArgumentOutOfRangeException();
                    case ImportAction.None:
                    case ImportAction.Update:
                        break;
                }
            });
            restriction.SaveResources(admin);
        }

        /// <summary>
        /// Splits one day into up to three weekly structures. The first covers 00:00 to Start and
        /// is added unless Start is midnight. The second, of type END_WEEKLY, covers Start to End.
        /// The third covers End to 23:59 and is added unless End is 23:59. Example: 08:00–17:30 on
        /// day 1 gives 00:00–08:00, 08:00–17:30 and 17:30–23:59. Example: 00:00–23:59 gives only
        /// the middle structure. Every DateTime is on 1 January 1900, so only its time of day
        /// matters.
        /// </summary>
        private static void AddDayPeriod(GARROLIA_TimeRestriction restriction, TimeInterval interval, int day)
        {
            var dateForStart = GARROLIA_TimeStruct.MinDate;
            var dateForEnd = GARROLIA_TimeStruct.MaxDate;

            if (interval.Start.Hours != 0 || interval.Start.Minutes != 0)
            {
                // The leading segment from midnight to the interval start uses BEGEND_WEEKLY.
                var tStructStart = new GARROLIA_TimeStruct(-1, -1, restriction.GID, restriction.TID, 10, GARROLIA_TStruct_Action.BEGEND_WEEKLY,
                    "WEEKLY", day, new DateTime(1900, 1, 1, 0, 0, 0), new DateTime(1900, 1, 1, interval.Start.Hours, interval.Start.Minutes, 0), 1,
                    dateForStart, dateForEnd, "A");
                restriction.TStructList.Add(tStructStart);
            }

            // The END_WEEKLY structure for Start to End is added for every day, even when the
            // interval is empty.
            var tStructEnd = new GARROLIA_TimeStruct(-1, -1, restriction.GID, restriction.TID, 10, GARROLIA_TStruct_Action.END_WEEKLY,
                    "WEEKLY", day, new DateTime(1900, 1, 1, interval.Start.Hours, interval.Start.Minutes, 0), new DateTime(1900, 1, 1, interval.End.Hours, interval.End.Minutes, 0), 1,
                    dateForStart, dateForEnd, "A");
            restriction.TStructList.Add(tStructEnd);

            if (interval.End.Hours != 23 || interval.End.Minutes != 59)
            {
                // The trailing segment from End to 23:59 uses BEGEND_WEEKLY, as the leading one
                // does.
                var tStructBeg = new GARROLIA_TimeStruct(-1, -1, restriction.GID, restriction.TID, 10, GARROLIA_TStruct_Action.BEGEND_WEEKLY,
                    "WEEKLY", day, new DateTime(1900, 1, 1, interval.End.Hours, interval.End.Minutes, 0), new DateTime(1900, 1, 1, 23, 59, 0), 1,
                    dateForStart, dateForEnd, "A");
                restriction.TStructList.Add(tStructBeg);
            }
        }

        /// <summary>
        /// Loads the cabinet card map and the resource list once for all access levels. For each
        /// level it resolves keys and cards, then dispatches on the level's Action. TYPE 2 on new
        /// groups is the value DeleteAccessLevels passes to GetList.
        /// </summary>
        private void UploadAccessLevels(Dictionary<string, AccessLevel> accessLevelsForSync)
        {
            var cabinetCards = GetAllCabinetCards();
            List<GARROLIA_Resource> keys = GARROLIA_Resource.GetList(null, null, 200, 1).Resources;

            accessLevelsForSync.ForEach(item =>
            {
                // Keys match resources where ExtId equals RID as text; the matched RID and GID are
                // written onto the imported key objects.
                var keysFin = item.Value.Keys.Join(keys, k => k.ExtId, key => key.RID.ToString(), (key, resource) =>
                {
                    key.RID = resource.RID;
                    key.GID = resource.GID;
                    return key;
                }).ToList();

                // Cards not found in the cabinet map are dropped. Found cards receive Code, CID
                // and the owner ids, which UpdateCardsInGroup needs for P_TBL_L_RIGHTS_ADD2.
                var cardsFin = item.Value.Cards.Select(card =>
                {
                    if (!cabinetCards.ContainsKey(card.ExtId))
                    {
                        return null;
                    }

                    var cabinetCard = cabinetCards[card.ExtId];
                    card.Code = cabinetCard.Code;
                    card.CID = cabinetCard.CID;
                    card.GID_CID = cabinetCard.GID_CID;
                    card.OID = cabinetCard.OID;
                    card.GID_OID = cabinetCard.GID_OID;

                    return card;
                }).Where(card => card != null).ToList();

                // keysFin and cardsFin are built for every action, even though the Remove branch
                // only deletes the group.
                if (item.Value.Action == ImportAction.Remove)
                {
                    var group = GARROLIA_ResourceGroup.GetByEXTID(item.Value.ExtId);
                    if (group != null)
                    {
                        group.Delete(admin);
                        logger.Debug("DelAccessLevel with ext id " + item.Key + " and name " + group.GROUP_NAME);
                    }
                }
                else if (item.Value.Action == ImportAction.Add)
                {
                    var groupNew = GARROLIA_ResourceGroup.CreateNew();
                    groupNew.TYPE = 2;
                    groupNew.GROUP_NAME = item.Value.Name;
                    groupNew.EXT_ID = item.Value.ExtId;
                    groupNew.SaveProperties(admin);
                    UpdateKeysInGroup(groupNew, keysFin);
                    UpdateCardsInGroup(groupNew, cardsFin);
                }
                else if (item.Value.Action == ImportAction.Update)
                {
                    // The dictionary key is the level's ExtId, as built in SyncAccessLevels.
                    var group = GARROLIA_ResourceGroup.GetByEXTID(item.Key);
                    group.EXT_ID = item.Value.ExtId;
                    group.GROUP_NAME = item.Value.Name;
                    group.SaveProperties(admin);
                    UpdateKeysInGroup(group, keysFin);
                    UpdateCardsInGroup(group, cardsFin);
                }
                else if (item.Value.Action == ImportAction.None)
                {
                    var group = GARROLIA_ResourceGroup.GetByEXTID(item.Key);
                    UpdateKeysInGroup(group, keysFin);
                    UpdateCardsInGroup(group, cardsFin);
                }
            });
        }

        /// <summary>
        /// Returns the active access cards that have an active rights link to an active owner,
        /// keyed by external id. The WHERE conditions on lr and o drop rows that have no owner, so
        /// the left joins behave like inner joins. DecryptByPassphrase uses DAL.SP_EncStr as the
        /// passphrase and the card's CID as the authenticator.
        /// </summary>
        private static Dictionary<string, Card> GetAllCabinetCards()
        {
            using (var mainDc = new MainDCDataContext(DAL.ConnectionString))
            {
                // LINQ to SQL measures CommandTimeout in seconds, so this query may run for up to
                // 300 seconds.
                mainDc.CommandTimeout = 300;
                var cards = mainDc.ExecuteQuery<Card>(
                    @"SELECT DISTINCT CONVERT(varchar(128), DecryptByPassphrase(CONVERT(varchar(8000), {0}), ac.CODE, 1, CONVERT(varbinary, ac.CID))) AS Code, EXT_ID as ExtId, ID as CID, ac.GID as GID_CID, o.OID, o.GID as GID_OID
FROM EXTID as ex
join ACCESS_CODE as ac
on ex.GID = ac.GID and ex.ID = ac.CID

left join dbo.[L_RIGHTS] lr on lr.GID_CID = ac.GID and lr.CID = ac.CID
left join dbo.[OWNER] o on o.GID = lr.GID_OID and o.OID = lr.OID

WHERE ex.[TYPE] = 'ACCESS'
AND ac.DEL_STAT = 'A'
AND lr.DEL_STAT = 'A'
AND o.DEL_STAT = 'A'
AND ex.DEL_STAT = 'A'", DAL.SP_EncStr);
                // DISTINCT removes only identical rows. A card linked to two owners gives two rows
                // with one ExtId, and ToDictionary then throws.
                return cards.ToDictionary(item => item.ExtId, item => item);
            }
        }

        /// <summary>
        /// Update cards are in both lists, so their rights link is first set to T and then to A.
        /// Cards with action None are left alone.
        /// </summary>
        private void UpdateCardsInGroup(GARROLIA_ResourceGroup group, IReadOnlyCollection<Card> cards)
        {
            var del_acsData = cards.Where(c => c.Action == ImportAction.Remove || c.Action == ImportAction.Update).ToList();
            del_acsData.ForEach(c => DAL.P_TBL_L_RIGHTS_ADD2(c.GID_CID, c.CID, c.GID_OID, c.OID, group.GID, group.RGID, admin.GID, admin.OID, "T"));
            logger.Debug($"Remove {del_acsData.Count} cards from group {@group.GROUP_NAME}");

            var add_acsData = cards.Where(c => c.Action == ImportAction.Add || c.Action == ImportAction.Update).ToList();
            add_acsData.ForEach(c => DAL.P_TBL_L_RIGHTS_ADD2(c.GID_CID, c.CID, c.GID_OID, c.OID, group.GID, group.RGID, admin.GID, admin.OID, "A"));
            logger.Debug($"Add {add_acsData.Count} cards to group {@group.GROUP_NAME}");
        }

        /// <summary>
        /// Removals are saved before additions, using two SaveResources calls. Keys with Update or
        /// None are ignored.
        /// </summary>
        private void UpdateKeysInGroup(GARROLIA_ResourceGroup group, IReadOnlyCollection<Model.Key> keys)
        {
            group.LoadResources();
            var keysForRemove = keys.Where(k => k.Action == ImportAction.Remove).ToList();
            keysForRemove.ForEach(k => group.SetResource(k.GID, k.RID, "T"));
            group.SaveResources(admin);
            logger.Debug($"Remove {keysForRemove.Count} keys from group {group.GROUP_NAME}");

            var keysForAdd = keys.Where(k => k.Action == ImportAction.Add).ToList();
            keysForAdd.ForEach(k => group.SetResource(k.GID, k.RID, "A"));
            group.SaveResources(admin);
            logger.Debug($"Add {keysForAdd.Count} keys to group {group.GROUP_NAME}");
        }

        private void DeleteAccessLevels()
        {
            // LoadExtId runs on each type "2" group before Delete. Afterwards, every GROUP
            // external id still active is marked deleted.
            GARROLIA_ResourceGroup.GetList("2", "").Do(item => item.LoadExtId()).ForEach(item => { item.Delete(admin); });
            
            using (var mainDc = new MainDCDataContext(DAL.ConnectionString))
            {
                var extNewIds = mainDc.ExecuteQuery<string>("SELECT [EXT_ID] \r\nFROM  dbo.[EXTID] \r\nWHERE TYPE = 'GROUP' and DEL_STAT = 'A'").ToList();
                extNewIds.ForEach(item => { DAL.P_TBL_EXTID_DELETE("GROUP", item, admin.GID, admin.OID); });
            }
        }

        /// <summary>
        /// Add saves the new user in UpdateUser before CreateCard, so the card can be attached to a
        /// stored user. The card is created before UpdateRight, which reads the user's first access
        /// code.
        /// </summary>
        private void Upload(IReadOnlyDictionary<string, User> usersForSync)
        {
            usersForSync.ForEach(item =>
            {
                if (item.Value.Action == ImportAction.Remove)
                {
                    GARROLIA_User user = GARROLIA_User.GetUserByEXTID(item.Value.ExtId);
                    if (user != null)
                    {
                        GARROLIA_User.Delete(user.GID, user.OID, admin, item.Value.ExtId);
                        logger.Debug($"DelOwner with ext id " + item.Key + " and lastname " + user.LASTNAME);
                    }
                }
                else if (item.Value.Action == ImportAction.Add)
                {
                    GARROLIA_User userNew = GARROLIA_User.CreateNew();
                    // LASTNAME is logged before UpdateUser fills it in, so this shows the value of
                    // a freshly created record.
                    logger.Debug($"mportAction.Add " + item.Key + " and lastname " + userNew.LASTNAME);
                    UpdateUser(userNew, item);
                    CreateCard(item.Value, userNew);
                    UpdateRight(item, userNew);
                }
                else if (item.Value.Action == ImportAction.Update)
                {
                    // The log line below reads user.Value at once, so the lookup runs there. If no
                    // user has that ExtId, reading LASTNAME throws.
                    var user = new Lazy<GARROLIA_User>(() => GARROLIA_User.GetUserByEXTID(item.Key));
                    logger.Debug($"mportAction.Update " + item.Key + " and lastname " + user.Value.LASTNAME);
                    UpdateUser(user.Value, item);
                    UpdateCards(item, user);
                    UpdateRight(item, user.Value);
                }
                else if (item.Value.Action == ImportAction.None)
                {
                    var user = new Lazy<GARROLIA_User>(() => GARROLIA_User.GetUserByEXTID(item.Key));
                    logger.Debug($"mportAction.None " + item.Key + " and lastname " + user.Value.LASTNAME);
                    UpdateCards(item, user);
                    UpdateRight(item, user.Value);
                }
            });
        }

        /// <summary>
        /// Copies the imported fields and saves as admin; for a new user this is the first save.
        /// </summary>
        private void UpdateUser(GARROLIA_User dalremexUser, KeyValuePair<string, User> newUser)
        {
            dalremexUser.EXT_ID = newUser.Value.ExtId;
            dalremexUser.FIRSTNAME = newUser.Value.FirstName;
            dalremexUser.MIDNAME = newUser.Value.MidName;
            dalremexUser.LASTNAME = newUser.Value.LastName;
            dalremexUser.OWN_ADDR = newUser.Value.Address;
            dalremexUser.TEL_NUM1 = newUser.Value.Phone;

            dalremexUser.Save(admin);
        }

        /// <summary>
        /// Switches on the user's Action rather than on the card's, so a user marked None changes
        /// no cards.
        /// </summary>
        private void UpdateCards(KeyValuePair<string, User> dalremexUsers, Lazy<GARROLIA_User> user)
        {
            switch (dalremexUsers.Value.Action)
            {
                case ImportAction.Remove:
                    DeleteCard(dalremexUsers.Value, user.Value);
                    break;
                case ImportAction.Add:
                    CreateCard(dalremexUsers.Value, user.Value);
                    break;
                case ImportAction.Update:
                    UpdateCard(dalremexUsers.Value, user.Value);
                    break;
            }
        }

        /// <summary>
        /// Uses the user's first access code; First throws if the user has none. A negative RGID
        /// means the code's own group is not stored yet, so it is saved and linked before rights
        /// are read. Keys not yet granted are added with A unless marked Remove. Granted keys
        /// marked Remove are set to T, and all others are left as they are. Example: granted {R1},
        /// imported R1 Remove and R2 Add gives R1 set to T and R2 set to A. The imported Card must
        /// be non-null.
        /// </summary>
        private void UpdateRight(KeyValuePair<string, User> dalremexUsers, GARROLIA_User user)
        {
            user.LoadACs();

            var access = user.AccessCodes.First();
            access.LoadOwnResourceGroup();
            var accessGroup = access.OwnResourceGroup;

            List<GARROLIA_Resource> keys = GARROLIA_Resource.GetList(null, null, 200, 1).Resources;

            if (accessGroup.RGID < 0)
            {
                accessGroup.SaveProperties(admin);
                DAL.P_TBL_L_RIGHTS_ADD(access.GID, access.CID, user.GID, user.OID, access.GID, accessGroup.RGID, admin.GID, admin.OID);
            }

            var oldKeys = DAL.P_TRM_RESOURCE_GRP_RIGHTS_GETALL(user.GID, accessGroup.RGID);
            var keysFin = dalremexUsers.Value.Keys.Join(keys, k => k.ExtId, key => key.RID.ToString(), (key, resource) =>
            {
                key.RID = resource.RID;
                key.GID = resource.GID;
                return key;
            }).ToList();
            
            keysFin.ForEach(item =>
            {
                var isExist = oldKeys.FirstOrDefault(it => it.GID == item.GID && it.RID == item.RID);
                if (isExist == null)
                {
                    if (item.Action != ImportAction.Remove)
                    {
                        DAL.P_TBL_L_RESOURCE_GRP_ADDMOD(access.GID, accessGroup.RGID, item.GID, item.RID, dalremexUsers.Value.Card.GID_OID,
                            dalremexUsers.Value.Card.OID, "A");
                    }
                }
                else
                {
                    if (item.Action == ImportAction.Remove)
                    {
                        DAL.P_TBL_L_RESOURCE_GRP_ADDMOD(access.GID, accessGroup.RGID, item.GID, item.RID, dalremexUsers.Value.Card.GID_OID,
                            dalremexUsers.Value.Card.OID, "T");
                    }
                }
            });
        }

        /// <summary>
        /// An access code that already holds this code under a different external id is deleted
        /// first, so the code can be stored under this user's card. A card found by ExtId is
        /// renamed and saved but not linked to the user again; only a new card is attached.
        /// </summary>
        private void UpdateCard(User card, GARROLIA_User user)
        {
            var existCardByCode = GARROLIA_AccessCode.GetByCode(card.Card.Code);
            if (existCardByCode != null)
            {
                // EXT_ID is read from the external-id table before the comparison below.
                existCardByCode.EXT_ID = GARROLIA_AccessCode.GetEXTID(existCardByCode.GID, existCardByCode.CID);

                if (existCardByCode.EXT_ID != card.Card.ExtId)
                {
                    existCardByCode.Delete(admin);
                    logger.Debug("Remove card " + existCardByCode.CODENAME + ". It is already exists in database!!!");
                }
            }

            var oldCard = GARROLIA_AccessCode.GetByEXTID(card.Card.ExtId);
            if (oldCard == null)
            {
                oldCard = GARROLIA_AccessCode.CreateNew();
                oldCard.CODE_TYPE = 2;
                oldCard.CODENAME = card.Card.Code;
                oldCard.CODE = card.Card.Code;
                oldCard.EXT_ID = card.Card.ExtId;

                var createCardResult = oldCard.Save(admin);
                logger.Debug($"Create card {oldCard.CODENAME} to owner {user.LASTNAME} ret={createCardResult}");

                user.AddNewAC(oldCard, admin);
            }
            else
            {
                oldCard.CODENAME = card.Card.Code;
                oldCard.CODE = card.Card.Code;

                var updateResult = oldCard.Save(admin);
                logger.Debug($"Update card {oldCard.CODENAME} to owner {user.LASTNAME} ret={updateResult}");
            }
        }

        /// <summary>
        /// Deletes the card only when its current owner has the same OID as this user; GID is not
        /// compared.
        /// </summary>
        private void DeleteCard(User card, GARROLIA_User user)
        {
            var deleteCard = GARROLIA_AccessCode.GetByEXTID(card.Card.ExtId);
            var oldCardUser = GARROLIA_User.GetUserByAccessCode(deleteCard.GID, deleteCard.CID);
            if (oldCardUser?.OID == user.OID)
            {
                deleteCard.Delete(admin);
                logger.Debug("Delete card " + deleteCard.CODENAME + " from user " + user.LASTNAME);
            }
        }

        /// <summary>
        /// If the first save fails, any access code with the same code is deleted and the save is
        /// tried once more. The card is attached to the user whatever the second result is.
        /// </summary>
        private void CreateCard(User card, GARROLIA_User user)
        {
            var newCard = GARROLIA_AccessCode.CreateNew();
            newCard.CODE_TYPE = 2;
            newCard.CODENAME = card.Card.Code;
            newCard.CODE = card.Card.Code;
            newCard.EXT_ID = card.Card.ExtId;

            var resCardSave = newCard.Save(admin);
            if (!resCardSave)
            {
                logger.Debug("Failed create Card card " + newCard.CODENAME + ". Try to remove it first.");
                GARROLIA_AccessCode.GetByCode(card.Card.Code)?.Delete(admin);
                resCardSave = newCard.Save(admin);
            }
            
            logger.Debug($"Save card {newCard.CODENAME} ret={resCardSave}");

            user.AddNewAC(newCard, admin);
            logger.Debug("Add card " + newCard.CODENAME + " to owner " + user.LASTNAME);
        }
        
        /// <summary>
        /// Deletes owners with an active OWNER external id, except those with OID 1 or lower. It
        /// then marks deleted every OWNER and ACCESS external id that is still active.
        /// </summary>
        private void DeleteUsers()
        {
            using (var mainDc = new MainDCDataContext(DAL.ConnectionString))
            {
                var users = mainDc.ExecuteQuery<Owner>("SELECT o.[GID], [OID], [EXT_ID]\r\nFROM dbo.[OWNER] as o\r\nJOIN dbo.[EXTID] as ex\r\non o.GID = ex.GID and o.OID = ex.ID and TYPE = 'OWNER'\r\nWHERE o.DEL_STAT = 'A' AND OID>1").ToList();
                users.ForEach(item => { GARROLIA_User.Delete(item.GID, item.OID, admin, item.EXT_ID); });

                var extNewIds = mainDc.ExecuteQuery<string>("SELECT [EXT_ID] \r\nFROM  dbo.[EXTID] \r\nWHERE TYPE = 'OWNER' and DEL_STAT = 'A'").ToList();
                extNewIds.ForEach(item => { DAL.P_TBL_EXTID_DELETE("OWNER", item, admin.GID, admin.OID); });

                var noUsedByOwnerCards = mainDc.ExecuteQuery<string>("SELECT [EXT_ID] \r\nFROM  dbo.[EXTID] \r\nWHERE TYPE = 'ACCESS' and DEL_STAT = 'A'").ToList();
                noUsedByOwnerCards.ForEach(item => { DAL.P_TBL_EXTID_DELETE("ACCESS", item, admin.GID, admin.OID); });
            }
        }
    }
}
