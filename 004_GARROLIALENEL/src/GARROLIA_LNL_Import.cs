/*
 * Mirrors badge holders from a Lenel OnGuard server, read over WMI, into the local cabinet
 * database of owners, access codes and resource groups. All work runs on one EventLoopScheduler.
 * The constructor creates it when useWMI is true, and queued actions run one at a time in order,
 * so they share the fields without locks. An import reads the panel's access levels and their
 * badge keys. It may stop early for a single card, then loads cabinet owners and active Lenel
 * badges and cardholders, applies the differences, reloads owners, and rebuilds the groups whose
 * names contain "loxtop".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Reactive.Concurrency;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using EVLELOR;
using EVLELOR.DataContexts;
using GARROLIA_LENEL.Common;
using DorlaVan;
using GalveLor;
using MoreLinq;

namespace GARROLIA_LENEL
{
    public class GARROLIA_LNL_Import
    {
        /*
         *  - Добавить пользователю карту
         *  - Удалить владельца
         *  - Изменить карту
         *  - Удалить карту
         *  - Добавить владельцу карту
         *  - Добавить владельца
         *  - Изменить владельца
         */
        private readonly EventLoopScheduler scheduler;
        private int count;
        /// <summary>
        /// Leaves the scheduler null, so SetWMIConnection, StartImport and OnCardChange do nothing
        /// on an instance built this way.
        /// </summary>
        public GARROLIA_LNL_Import()
        {
            
        }

        /// <summary>
        /// Lenel access level IDs assigned to readers on PanelID. The list is rebuilt at the start
        /// of each import and can hold the same ID more than once if several assignment rows share
        /// it.
        /// </summary>
        private List<int> AccessLevelIDs = new List<int>();
        private bool m_ReceivingEventHandlerCreated;

        /// <summary>
        /// Pairs of (badge key, access level ID as text) for every assignment to a level in
        /// AccessLevelIDs. A badge appears once per level it holds. The list decides which badges
        /// belong to this panel and which cards join each group.
        /// </summary>
        private List<(string Item1, string Item2)> DL_BadgekeyList = new List<(string Item1, string Item2)>();

        private GARROLIA_User admin;

        public string CabinetName { get; set; } = "localhost";

        /// <summary>
        /// Cabinet owners keyed by owner external ID, each carrying all its linked card rows. The
        /// list is reloaded before syncing and again after it, so the group step sees cards created
        /// during the sync.
        /// </summary>
        private Dictionary<string, OnGuardUser> cabinetUsers;
        private bool _DeleteMissingOwners = true;

        /// <summary>
        /// Keyed by Lenel cardholder ID. Add throws on a repeated ID, which aborts the import.
        /// </summary>
        private Dictionary<int, Lnl_Cardholder> Lnl_Cardholders = new Dictionary<int, Lnl_Cardholder>();

        /// <summary>
        /// Active Lenel badges keyed by BadgeKey. A repeated key makes Add throw and aborts the
        /// import.
        /// </summary>
        private Dictionary<string, Lnl_Badge> Lnl_Cards = new Dictionary<string, Lnl_Badge>();

        /// <summary>
        /// options and path are kept so the COMException handler in StartImport can rebuild the
        /// scope with the same settings.
        /// </summary>
        ConnectionOptions options;
        private string path;

        private ManagementScope scope;

        /// <summary>
        /// Target owner set built from Lenel data, keyed by owner ExtId, and compared against
        /// cabinetUsers.
        /// </summary>
        private Dictionary<string, OnGuardUser> SyncOwners;

        private ManagementEventWatcher Watcher;

        private EnumerationOptions wmiOptions;
        private string WmiQuery;

        /// <summary>
        /// Every assignment here, including PanelID and CabinetName, runs later on the scheduler
        /// thread, not inside the constructor. Calls queued afterwards still see these values
        /// because the scheduler runs actions in order. If useWMI is false, nothing is set and the
        /// instance stays idle.
        /// </summary>
        public GARROLIA_LNL_Import(int PanelID, string CabinetName, bool useWMI)
        {
            if (useWMI)
            {
                scheduler = new EventLoopScheduler();
                scheduler.Schedule(() =>
                {
                    
                    this.PanelID = PanelID;
                    this.CabinetName = CabinetName;
                    // ReturnImmediately with Rewindable false gives forward-only WMI result sets,
                    // so each searcher result is enumerated once, in blocks of 500.
                    wmiOptions = new EnumerationOptions
                    {
                        Context = null,
                        BlockSize = 500,
                        ReturnImmediately = true,
                        Timeout = ManagementOptions.InfiniteTimeout,
                        DirectRead = false,
                        Rewindable = false,
                        EnsureLocatable = false,
                        EnumerateDeep = false,
                        PrototypeOnly = false,
                        UseAmendedQualifiers = false
                    };

                    // Writes process-wide static settings on EVLELOR.DAL. These affect every other
                    // user of that class, and the database calls below need them first.
                    EVLELOR.DAL.ConnectionString = Database.DBHelper.ConnectionString;
                    EVLELOR.DAL.SP_EncStr = EVLELOR.GS.SP_EncStr.DecryptSafely();
                    const int id = 1;
                    const int securityGroupID = 1;
                    // The administrator is looked up with fixed filters, then reloaded in full by
                    // GID and OID. The stored admin is the acting user for every Save, Delete and
                    // rights call in this class.
                    var admin = GARROLIA_User.GetList(id, securityGroupID, null, null, "Administrator", null, null, "A").FirstOrDefault();
                    this.admin = GARROLIA_User.GetUser(admin.GID.Value, admin.OID.Value);
                });

            }
        }

        public int PanelID { get; set; }

        /// <summary>
        /// Gates only the removal of whole owners. Card removals inside updated owners happen
        /// either way.
        /// </summary>
        public bool DeleteMissingOwners
        {
            get => _DeleteMissingOwners;
            set => _DeleteMissingOwners = value;
        } 

        /// <summary>
        /// Queued on the scheduler, so it must be called before the first StartImport. An import
        /// queued ahead of it returns at once because scope is still null.
        /// </summary>
        public void SetWMIConnection(string username, string password, string authority, string Path)
        {
            scheduler?.Schedule(() =>
            {
                options = new ConnectionOptions
                {
                    Impersonation = ImpersonationLevel.Impersonate,
                    Authentication = AuthenticationLevel.Packet,
                    EnablePrivileges = true,
                    Username = username,
                    Password = password,
                    Authority = authority
                };

                // Overload resolution picks the private overload taking ConnectionOptions, so this
                // is not a recursive call.
                SetWMIConnection(options, Path);
            });
        }

        /// <summary>
        /// Only records settings and builds the scope. The connection itself is opened at the start
        /// of each import.
        /// </summary>
        private void SetWMIConnection(ConnectionOptions opt, string Path)
        {
            options = opt;
            path = Path;

            scope = new ManagementScope(Path, options);
        }

        /// <summary>
        /// Queues one full import. If card is given, the import first checks whether that card
        /// concerns this panel or this cabinet, and stops early when it concerns neither.
        /// </summary>
        public void StartImport(CabinetCommand command = CabinetCommand.Action, string card = null)
        {
            scheduler?.Schedule(() =>
            {
                try
                {
                    // With no connection configured, the import ends silently, without a status
                    // message.
                    if (scope == null)
                        return;
                    scope.Connect();

                    // Start and finish messages are sent only when logging is enabled. Failure
                    // messages in the catch blocks are always sent.
                    if (TraceLog.LoggingLevel > 0)
                        SendMessageToLenel("Загрузка начата");
                    var timer = new Stopwatch();
                    timer.Start();
                    GalveLor.TraceLog.Log.Debug("-- LENEL-Import -- Started...");
                    // The order matters. Badge keys are queried by the access level IDs loaded
                    // just before, and the single-card check below tests membership in that badge
                    // key list.
                    GetAccessLevelIDsFromLenel();
                    GetBadgeKeyListFromLenel();
                    // Early exit example: for card "123", if Lenel has no active badge with ID
                    // 123, or its BadgeKey is not in DL_BadgekeyList, and no active cabinet access
                    // code is named "123", the import ends unchanged. If the cabinet still holds
                    // the card, the full sync runs so the card can be removed.
                    if (card != null)
                    {
                        var isCardIsMine = IsCabinetContainsCard(card);
                        var cardFromLenel = GetCardFromLenel(card);
                        if (cardFromLenel == null || DL_BadgekeyList.All(item => cardFromLenel.BadgeKey != item.Item1))
                        {
                            if (!isCardIsMine)
                            {
                                TraceLog.Log.Debug("-- LENEL-Import -- Finished. Card " + card +" not for me");
                                GalveLor.TraceLog.Log.Debug(
                                    $"-- LENEL-Import -- import last {timer.Elapsed.TotalSeconds} sec.");
                                if (GalveLor.TraceLog.LoggingLevel > 0)
                                    SendMessageToLenel("Загрузка завершена без изменений");
                                return;
                            }
                        }
                    }
                    // Cabinet owners are loaded first for the comparison. They are loaded again
                    // after SendOwnersToCabinet so AddUsersToGroup sees the GID and CID values of
                    // cards created in this run.
                    GetCabinetUsers();
                    // Badges must load before cardholders, because GetCardholdersFromLenel skips
                    // its query when no active badges were found.
                    GetCardsFromLenel();
                    
                    GetCardholdersFromLenel();
                    GenerateOwnersFromLenelInfo();
                    SendOwnersToCabinet();
                    GetCabinetUsers();
                    ReloadKeyGroups();
                    GalveLor.TraceLog.Log.Debug("-- LENEL-Import -- Finished.");
                    GalveLor.TraceLog.Log.Debug($"-- LENEL-Import -- import last {timer.Elapsed.TotalSeconds} sec.");
                    if (GalveLor.TraceLog.LoggingLevel > 0)
                        SendMessageToLenel("Загрузка завершена");
                }
                catch (COMException e)
                {
                    // After a COM failure, a fresh scope is built from the stored path and
                    // options, so the next import reconnects instead of reusing the failed one.
                    scope = new ManagementScope(path, options);
                    SendMessageToLenel("Загрузка провалена: " + e.Message);
                    GalveLor.TraceLog.Log.ErrorFormat("!!!!ERROR!!!! StartImport Exception: {0}", e.Message);
                }
                catch (Exception e)
                {
                    SendMessageToLenel("Загрузка провалена: " + e.Message);
                    GalveLor.TraceLog.Log.ErrorFormat("!!!!ERROR!!!! StartImport Exception: {0}", e.Message);
                }
            });
        }

        /// <summary>
        /// Wraps the text in a CabinetMessage with the EraseColor command and pushes it onto the
        /// global send queue. The timestamp is the current UTC time minus three hours.
        /// </summary>
        private void SendMessageToLenel(string message)
        {
            var cabMessage = new CabinetMessage
            {
                Command = CabinetCommand.EraseColor,
                Data = message
            };

            cabMessage.SetTimeUtc(DateTime.UtcNow.Subtract(TimeSpan.FromHours(3)));

            Global.SEND_QUEUE.Push(cabMessage);
        }

        /// <summary>
        /// Returns true if at least one active owner is linked through L_RIGHTS to an active access
        /// code whose CODENAME equals card. Both records must also carry external IDs of types
        /// OWNER and ACCESS. LINQ to SQL's ExecuteQuery passes {0} as a query parameter.
        /// </summary>
        private bool IsCabinetContainsCard(string card)
        {
            GalveLor.TraceLog.Log.DebugFormat($"-- LENEL-Import -- Get is cabinet contains card {card}");
            using (var db = new MainDCDataContext(DAL.ConnectionString))
            {
                // This is the owner query from GetCabinetUsers with two more conditions, active
                // access codes only and a matching code. So IsCardDeleted is always false in these
                // rows.
                var item1 = db.ExecuteQuery<DatabaseOwnerWithCards>("SELECT DISTINCT o.GID as 'GID_OID', o.OID, oe.EXT_ID as OwnerExtId, [FIRSTNAME] as FirstName, [MIDNAME] as MidName, [LASTNAME] as LastName, [OWN_ADDR] as Address, [TEL_NUM1] as Phone, a.GID as 'GID_CID', a.CID, e.EXT_ID as CardExtId, [CODENAME] as Code, cast( IIF(a.DEL_STAT = 'T', 1, 0) as bit ) as IsCardDeleted\r\nFROM [ACCESS_CODE] as a\r\njoin [EXTID] as e on a.GID = e.GID and a.CID = e.ID\r\njoin dbo.[L_RIGHTS] lr on lr.GID_CID = a.GID and lr.CID = a.CID\r\njoin dbo.[OWNER] o on o.GID = lr.GID_OID and o.OID = lr.OID\r\njoin [EXTID] as oe on o.GID = oe.GID and o.OID = oe.ID\r\nwhere o.DEL_STAT = 'A'\r\nand e.[TYPE] = 'ACCESS'\r\nand oe.[TYPE] = 'OWNER'\r\nand a.DEL_STAT = 'A'\r\nand [CODENAME] = {0}", card)
                    .ToList();
                var b = item1.Count > 0;
                GalveLor.TraceLog.Log.DebugFormat($"-- LENEL-Import -- Cabinet contains card = {b}");
                return b;
            }
        }   

        /// <summary>
        /// Owners must be active, but access codes of any state are returned, and IsCardDeleted
        /// marks those whose DEL_STAT is 'T'. The joins are inner, so owners without a linked,
        /// externally identified card are absent. Grouping by OwnerExtId gives one OnGuardUser per
        /// owner, built from all its rows.
        /// </summary>
        private void GetCabinetUsers()
        {
            TraceLog.Log.DebugFormat("-- LENEL-Import -- Get all onguard cabinet users with cards");
            using (var db = new MainDCDataContext(DAL.ConnectionString))
            {
                var cabinetOwners = db.ExecuteQuery<DatabaseOwnerWithCards>("SELECT DISTINCT o.GID as 'GID_OID', o.OID, oe.EXT_ID as OwnerExtId, [FIRSTNAME] as FirstName, [MIDNAME] as MidName, [LASTNAME] as LastName, [OWN_ADDR] as Address, [TEL_NUM1] as Phone, a.GID as 'GID_CID', a.CID, e.EXT_ID as CardExtId, [CODENAME] as Code, cast( IIF(a.DEL_STAT = 'T', 1, 0) as bit ) as IsCardDeleted\r\nFROM [ACCESS_CODE] as a\r\njoin [EXTID] as e on a.GID = e.GID and a.CID = e.ID\r\njoin dbo.[L_RIGHTS] lr on lr.GID_CID = a.GID and lr.CID = a.CID\r\njoin dbo.[OWNER] o on o.GID = lr.GID_OID and o.OID = lr.OID\r\njoin [EXTID] as oe on o.GID = oe.GID and o.OID = oe.ID\r\nwhere o.DEL_STAT = 'A'\r\nand e.[TYPE] = 'ACCESS'\r\nand oe.[TYPE] = 'OWNER'");
                
                cabinetUsers = cabinetOwners
                    .GroupBy(item => item.OwnerExtId)
                    .ToDictionary(item => item.Key, item => new OnGuardUser(item.ToList()));
                TraceLog.Log.DebugFormat($"-- LENEL-Import -- Get {cabinetUsers.Count} onguard cabinet users with cards");
            }
        }


        /// <summary>
        /// Loads every Lenel cardholder, not only those with panel badges, because matching to
        /// badges happens later in GenerateOwnersFromLenelInfo. When there are no active badges, no
        /// cardholder could match, so the query is skipped and the dictionary stays empty.
        /// </summary>
        private void GetCardholdersFromLenel()
        {
            try
            {
                TraceLog.Log.Debug("-- LENEL-Import -- GetCardholdersFromLenel...");
                Lnl_Cardholders = new Dictionary<int, Lnl_Cardholder>();
                if (Lnl_Cards.Count != 0)
                {
                    var searcher = new ManagementObjectSearcher(scope,
                        new ObjectQuery("SELECT ID, Firstname, Midname, Lastname, ADDR1, OPHONE, CITY, ZIP FROM Lnl_Cardholder"), wmiOptions);
                    foreach (ManagementBaseObject obj in searcher.Get())
                    {
                        var cardholder = new Lnl_Cardholder((ManagementObject)obj);
                        Lnl_Cardholders.Add(cardholder.ID, cardholder);
                    }
                }
                TraceLog.Log.Debug("-- LENEL-Import -- GetCardholdersFromLenel count="+ Lnl_Cardholders.Count);
            }
            catch (Exception e)
            {
                TraceLog.Log.ErrorFormat("!!!!ERROR!!!! GetCarholdersFromLenel Exception: {0}", e.Message);
                throw;
            }
        }

        /// <summary>
        /// card must parse as a long, otherwise ArgumentException propagates to StartImport and
        /// ends that import with a failure message. A badge counts as active when Status is 1 and
        /// the current local time, in DMTF form, lies strictly between Activate and Deactivate. If
        /// several rows come back, the last one is returned.
        /// </summary>
        private Lnl_Badge GetCardFromLenel(string card)
        {
            try
            {
                TraceLog.Log.Debug("-- LENEL-Import -- GetCardFromLenel " + card);
                if (!long.TryParse(card, out var cardId))
                    throw new ArgumentException("Invalid card id", nameof(card));
                Lnl_Badge lnlBadge = null;
                var dateNow = ManagementDateTimeConverter.ToDmtfDateTime(DateTime.Now);
                var searcher = new ManagementObjectSearcher(scope,
                    new ObjectQuery(
                        $"SELECT ID, Badgekey, PersonID FROM Lnl_Badge WHERE ID={cardId} and Status=1 and Activate<'{dateNow}' and Deactivate>'{dateNow}'"), wmiOptions);
                foreach (ManagementBaseObject obj in searcher.Get())
                    lnlBadge = new Lnl_Badge((ManagementObject)obj);
                TraceLog.Log.Debug("-- LENEL-Import -- GetCardsFromLenel: " + (lnlBadge == null ? "Card not found" : "Card found"));
                return lnlBadge;
            }
            catch (Exception e)
            {
                TraceLog.Log.ErrorFormat("!!!!ERROR!!!! GetCardsFromLenel Exception: {0}", e.Message);
                throw;
            }
        }

        /// <summary>
        /// Uses the same activity filter as GetCardFromLenel, applied to all badges. The dictionary
        /// is rebuilt on each import, so badges that stopped being active drop out.
        /// </summary>
        private void GetCardsFromLenel()
        {
            try
            {
                TraceLog.Log.Debug("-- LENEL-Import -- GetCardsFromLenel...");
                Lnl_Cards = new Dictionary<string, Lnl_Badge>();
                var dateNow = ManagementDateTimeConverter.ToDmtfDateTime(DateTime.Now);
                var searcher = new ManagementObjectSearcher(scope,
                    new ObjectQuery(
                        $"SELECT ID, Badgekey, PersonID FROM Lnl_Badge WHERE Status=1 and Activate<'{dateNow}' and Deactivate>'{dateNow}'"), wmiOptions);
                foreach (ManagementBaseObject obj in searcher.Get())
                {
                    var lnlBadge = new Lnl_Badge((ManagementObject)obj);
                    Lnl_Cards.Add(lnlBadge.BadgeKey, lnlBadge);
                }
                TraceLog.Log.Debug("-- LENEL-Import -- GetCardsFromLenel count=" + Lnl_Cards.Count);
            }
            catch (Exception e)
            {
                TraceLog.Log.ErrorFormat("!!!!ERROR!!!! GetCardsFromLenel Exception: {0}", e.Message);
                throw;
            }
        }

        /// <summary>
        /// Reads the reader assignments of this panel only. Rows whose AccessLevelID is not an int
        /// are skipped without error.
        /// </summary>
        private void GetAccessLevelIDsFromLenel()
        {
            AccessLevelIDs = new List<int>();
            try
            {
                TraceLog.Log.Debug($"-- LENEL-Import -- GetAccessLevelIDsFromLenel with panelId={PanelID}...");
                var searcher = new ManagementObjectSearcher(scope,
                    new ObjectQuery("SELECT * FROM Lnl_AccessLevelReaderAssignment WHERE PanelID = " + PanelID), wmiOptions);
                using (var enumerator = searcher.Get().GetEnumerator())
                {
                    while (enumerator.MoveNext())
                        if (((ManagementObject)enumerator.Current)["AccessLevelID"] is int accid)
                            AccessLevelIDs.Add(accid);
                }
                TraceLog.Log.Debug("-- LENEL-Import -- GetAccessLevelIDsFromLenel count=" + AccessLevelIDs.Count);
            }
            catch (Exception e)
            {
                TraceLog.Log.ErrorFormat("!!!!ERROR!!!! GetAccessLevelIDsFromLenel Exception: {0}", e.Message);
                throw;
            }
        }
        
        /// <summary>
        /// IDs are sent in batches of 100, joined with OR in one WQL WHERE clause. For example, 250
        /// IDs give three queries of 100, 100 and 50 terms. With no IDs, no query runs and the list
        /// stays empty, so no badge counts as belonging to the panel.
        /// </summary>
        private void GetBadgeKeyListFromLenel()
        {
            DL_BadgekeyList = new List<(string Item1, string Item2)>();
            try
            {
                TraceLog.Log.Debug("-- LENEL-Import -- GetBadgeKeyListFromLenel...");
                if (AccessLevelIDs.Count != 0)
                    AccessLevelIDs
                        .Batch(100).ForEach(b =>
                        {
                            var searcher = new ManagementObjectSearcher(scope,
                                new ObjectQuery($"SELECT * FROM Lnl_AccessLevelAssignment WHERE " +
                                                $"{string.Join(" OR ", b.Select(k => $"AccessLevelID = {k}").ToArray())}"),
                                wmiOptions);

                            foreach (ManagementObject obj in searcher.Get())
                                DL_BadgekeyList.Add((obj["Badgekey"].ToString(), obj["AccessLevelId"].ToString()));
                        });
                TraceLog.Log.Debug("-- LENEL-Import -- GetBadgeKeyListFromLenel count=" + DL_BadgekeyList.Count);
            }
            catch (Exception e)
            {
                TraceLog.Log.ErrorFormat("!!!!ERROR!!!! GetBadgeKeyListFromLenel Exception: {0}", e.Message);
                throw;
            }
        }

        /// <summary>
        /// A badge key yields an owner only if it is an active Lenel badge and its PersonID is a
        /// loaded cardholder. Other keys are dropped. Keys are made distinct first, so a badge
        /// holding several levels is added once. Later badges of the same cardholder are appended
        /// to the owner found under the cardholder ID.
        /// </summary>
        private void GenerateOwnersFromLenelInfo()
        {
            SyncOwners = new Dictionary<string, OnGuardUser>();

            TraceLog.Log.Debug("-- LENEL-Import -- GenerateOwnersFromLenelInfo...");
            foreach (var badgeKey in DL_BadgekeyList.Select(item => item.Item1).Distinct())
            {
                Lnl_Badge badge = null;
                Lnl_Cardholder ch = null;
                if (Lnl_Cards.TryGetValue(badgeKey, out badge) && Lnl_Cardholders.TryGetValue(badge.PersonID, out ch))
                {
                    OnGuardUser owner;
                    SyncOwners.TryGetValue(ch.ID.ToString(), out owner);
                    if (owner == null)
                    {
                        owner = new OnGuardUser(ch, badge);
                        SyncOwners.Add(owner.ExtId, owner);
                    }
                    else
                        owner.AddCard(badge);

                }
            }
            TraceLog.Log.Debug("-- LENEL-Import -- GenerateOwnersFromLenelInfo count=" + SyncOwners.Count);
        }

        /// <summary>
        /// SyncOnGuardUsers pairs cabinet and Lenel owners and tags each owner and card with an
        /// ImportAction. Lookups use the pair's Key, while new users get Value.ExtId. When
        /// DeleteMissingOwners is false, owners tagged Remove match no branch and are left
        /// unchanged.
        /// </summary>
        private void SendOwnersToCabinet()
        {
            TraceLog.Log.Debug("-- LENEL-Import -- SendOwnersToCabinet...");
            var syncOnGuardUsers = OnGuardUser.SyncOnGuardUsers(cabinetUsers, SyncOwners);

            syncOnGuardUsers.ForEach(item =>
            {
                if (DeleteMissingOwners && item.Value.Action == ImportAction.Remove)
                {
                    var existingUser = GARROLIA_User.GetUserByEXTID(item.Value.ExtId);
                    if (existingUser != null)
                    {
                        GARROLIA_User.Delete(existingUser.GID, existingUser.OID, admin, item.Value.ExtId);
                        TraceLog.Log.Debug("DelOwner with ext id " + item.Key + " and lastname " + existingUser.LASTNAME);
                    }
                }
                else if (item.Value.Action == ImportAction.Add)
                {
                    // The user is saved before its cards, because CreateCard links each new card
                    // to the saved user through AddNewAC.
                    var user = GARROLIA_User.CreateNew();
                    user.EXT_ID = item.Value.ExtId;
                    user.FIRSTNAME = item.Value.FirstName;
                    user.MIDNAME = item.Value.MidName;
                    user.LASTNAME = item.Value.LastName;
                    user.OWN_ADDR = item.Value.Address;
                    user.TEL_NUM1 = item.Value.Phone;
                    user.Save(admin);
                    item.Value.Cards.ForEach(card => CreateCard(card, user));
                }
                else if (item.Value.Action == ImportAction.Update)
                {
                    var user = GARROLIA_User.GetUserByEXTID(item.Key);
                    user.EXT_ID = item.Value.ExtId;
                    user.FIRSTNAME = item.Value.FirstName;
                    user.MIDNAME = item.Value.MidName;
                    user.LASTNAME = item.Value.LastName;
                    user.OWN_ADDR = item.Value.Address;
                    user.TEL_NUM1 = item.Value.Phone;
                    user.Save(admin);
                    item.Value.Cards.ForEach(card =>
                    {
                        switch (card.Action)
                        {
                            case ImportAction.Remove:
                                DeleteCard(card, user);
                                break;
                            case ImportAction.Add:
                                CreateCard(card, user);
                                break;
                            case ImportAction.Update:
                                UpdateCard(card, user);
                                break;
                            // This return leaves only the lambda for this card, so the loop goes
                            // on with the next card.
                            default: 
                                return;
                        }
                    });
                }
                else if (item.Value.Action == ImportAction.Default)
                {
                    // Lazy defers the user lookup until some card actually needs an action, so
                    // owners whose cards are all unchanged cost no query.
                    var user = new Lazy<GARROLIA_User>(() => GARROLIA_User.GetUserByEXTID(item.Key));
                    item.Value.Cards.ForEach(card =>
                    {
                        switch (card.Action)
                        {
                            case ImportAction.Remove:
                                DeleteCard(card, user.Value);
                                break;
                            case ImportAction.Add:
                                CreateCard(card, user.Value);
                                break;
                            case ImportAction.Update:
                                UpdateCard(card, user.Value);
                                break;
                            default:
                                return;
                        }
                    });
                }
            });
            TraceLog.Log.Debug("-- LENEL-Import -- SendOwnersToCabinet count=" + syncOnGuardUsers.Count);
        }

        /// <summary>
        /// Finds the access code by the card's external ID and writes the Lenel code into both
        /// CODENAME and CODE. The user appears only in the log line.
        /// </summary>
        private void UpdateCard(OnGuardCard card, GARROLIA_User user)
        {
            var garroliaCard = GARROLIA_AccessCode.GetByEXTID(card.ExtId);
            garroliaCard.CODENAME = card.Code;
            garroliaCard.CODE = card.Code;
            bool ret = garroliaCard.Save(admin);
            TraceLog.Log.Debug($"Update card {garroliaCard.CODENAME} to owner {user.LASTNAME} ret={ret}");
        }

        /// <summary>
        /// The access code is found by external ID alone, and the user is used only for the log.
        /// </summary>
        private void DeleteCard(OnGuardCard card, GARROLIA_User user)
        {
            var garroliaCard = GARROLIA_AccessCode.GetByEXTID(card.ExtId);
            garroliaCard.Delete(admin);
            TraceLog.Log.Debug($"Delete card {garroliaCard.CODENAME} from user {user.LASTNAME}");
        }

        /// <summary>
        /// When the first save fails, any existing access code with the same code and CODE_TYPE is
        /// deleted and the save is retried once. The card is linked to the user with AddNewAC
        /// whatever the retry returns.
        /// </summary>
        private void CreateCard(OnGuardCard card, GARROLIA_User user)
        {
            var garroliaCard = GARROLIA_AccessCode.CreateNew();
            garroliaCard.CODE_TYPE = 2;
            garroliaCard.CODENAME = card.Code;
            garroliaCard.CODE = card.Code;
            garroliaCard.EXT_ID = card.ExtId;
            
            bool ret = garroliaCard.Save(admin);
            if (!ret)
            {
                TraceLog.Log.Debug($"Failed create Card card {garroliaCard.CODENAME}. Try to remove it first.");
                var cardFromLenel = GARROLIA_AccessCode.GetByCode(card.Code, (GARROLIA_AC_Type)garroliaCard.CODE_TYPE);
                cardFromLenel?.Delete(admin);
                ret = garroliaCard.Save(admin);
            }
            TraceLog.Log.Debug($"Save card {garroliaCard.CODENAME} ret={ret}");
            user.AddNewAC(garroliaCard, admin);
            TraceLog.Log.Debug("Add card " + garroliaCard.CODENAME + " to owner " + user.LASTNAME);
        }

        /// <summary>
        /// A single card change queues a whole import, filtered by the early card check in
        /// StartImport.
        /// </summary>
        public void OnCardChange(CabinetCommand command, string card)
        {
            StartImport(command, card);
        }

        /// <summary>
        /// Takes Lenel access levels assigned to this panel whose names contain "loxtop" in any
        /// case. It compares them with active cabinet resource groups of type "2" that contain the
        /// same text, matching names case-insensitively. Example: levels "LOXTOP A" and "Loxtop B"
        /// against groups "loxtop a" and "loxtop c" give B to add, c to delete and a to update.
        /// </summary>
        void ReloadKeyGroups()
        {
            TraceLog.Log.DebugFormat("Start ReloadKeyGroups");
            var lnlAccessLevelNames = new Dictionary<int, string>();
            foreach (ManagementObject obj in new ManagementObjectSearcher(scope, new ObjectQuery("SELECT ID, Name FROM Lnl_AccessLevel"), wmiOptions).Get())
            {
                if (obj["ID"] is int accId)
                {
                    if (AccessLevelIDs.Contains(accId))
                    {
                        if (obj["Name"] is string name)
                            if (name.ToLower().Contains("loxtop"))
                                lnlAccessLevelNames.Add(accId, name);
                    }

                }
            }

            var lnlAccessLevelNamesToLower = lnlAccessLevelNames.Values.Select(item => item.ToLower()).ToList();

            TraceLog.Log.DebugFormat($"Loxtop AccessLevels in Lenel count={lnlAccessLevelNames.Count}");
            TraceLog.Log.DebugFormat("Get cabinet groups with loxtop name");
            var cabinetGroups = GARROLIA_ResourceGroup.GetList("2", "", "A")
                .Where(item => item.GROUP_NAME.ToLower().Contains("loxtop")).ToList();
            var cabinetGroupsNames = cabinetGroups.Select(item => item.GROUP_NAME.ToLower()).ToList();

            TraceLog.Log.DebugFormat($"Get {cabinetGroups.Count} groups");
            var groupsForAdd = lnlAccessLevelNames.Where(item => !cabinetGroupsNames.Contains(item.Value.ToLower())).ToList();
            TraceLog.Log.DebugFormat($"Groups for add {groupsForAdd.Count}");
            var groupsForDelete = cabinetGroups.Where(item => !lnlAccessLevelNamesToLower.Contains(item.GROUP_NAME.ToLower())).ToList();
            TraceLog.Log.DebugFormat($"Groups for delete {groupsForDelete.Count}");
            var groupsForUpdate = cabinetGroups.Where(item => lnlAccessLevelNamesToLower.Contains(item.GROUP_NAME.ToLower())).ToList();
            TraceLog.Log.DebugFormat($"Groups for update {groupsForUpdate.Count}");


            // The resource list is fetched once and reused for every added and updated group.
            var keys = GARROLIA_Resource.GetList(null, null, 200, 1, string.Empty, "2,3", null, null, 0, null, null, null, null, "A").Resources;

            groupsForAdd.ForEach(item =>
            {
                var accessGroup = GARROLIA_ResourceGroup.CreateNew();
                accessGroup.TYPE = 2;
                accessGroup.GROUP_NAME = item.Value;
                // Properties are saved before keys and members are set, so the new group has its
                // GID and RGID for the rights calls.
                accessGroup.SaveProperties(admin);

                AddKeys(accessGroup, keys);
                AddUsersToGroup(item.Key, accessGroup);

                TraceLog.Log.DebugFormat("Add group " + accessGroup.GROUP_NAME);
            });

            groupsForDelete.ForEach(item =>
            {
                item.Delete(admin);
                TraceLog.Log.DebugFormat("Delete group " + item.GROUP_NAME);
            });

            groupsForUpdate.ForEach(item =>
            {
                // Sync loxtop keys
                var accessLevelId = lnlAccessLevelNames.FirstOrDefault(accLev => string.Equals(accLev.Value, item.GROUP_NAME, StringComparison.Ordinal)).Key;

                if(accessLevelId == 0)
                    return;

                AddKeys(item, keys);
                // Member cards are loaded before AddUsersToGroup, which compares against
                // group.MemberACs.
                item.LoadMemberCards("A");
                AddUsersToGroup(accessLevelId, item);
            });
            TraceLog.Log.DebugFormat("End ReloadKeyGroups");
        }

        /// <summary>
        /// Every cabinet card is keyed as GID_OID_OID_GID_CID_CID and marked "A" if its ExtId is
        /// among this level's badge keys, otherwise "T". Example: owner 1/10 with card 1/20 and
        /// ExtId "55", where "55" holds the level, gets key "1_10_1_20" and state "A".
        /// </summary>
        void AddUsersToGroup(int accessLevelId, GARROLIA_ResourceGroup group)
        {
            var badgeKeys = new HashSet<string>(DL_BadgekeyList
                .Where(b => b.Item2 == accessLevelId.ToString())
                .Select(b => b.Item1).Distinct());

            var cardsForAdd = cabinetUsers
                .SelectMany(u => u.Value.Cards
                    .Select(c => new
                    {
                        u.Value.GID_OID,
                        u.Value.OID,
                        c.GID_CID,
                        c.CID,
                        c.ExtId
                    })).ToDictionary(key => $"{key.GID_OID}_{key.OID}_{key.GID_CID}_{key.CID}",
                    val => new
                    {
                        val.GID_OID,
                        val.OID,
                        val.GID_CID,
                        val.CID,
                        DelStat = badgeKeys.Contains(val.ExtId) ? "A" : "T"
                    });


            var oldUserCards = @group.MemberACs.ToDictionary(key => key.Key);
            // This list holds cards that should be members ("A") and are missing from MemberACs.
            // They are written below with "A".
            var cardsForRemove = cardsForAdd
                .Where(u => u.Value.DelStat == "A" 
                            && !oldUserCards.ContainsKey(u.Key)).ToList();

            // This list holds cards that should not be members ("T") but are present in MemberACs.
            // They are written below with "T".
            var cardsForAddInGroup = cardsForAdd
                .Where(u => u.Value.DelStat == "T" && oldUserCards.ContainsKey(u.Key)).ToList();

            cardsForRemove.ForEach(c => DAL.P_TBL_L_RIGHTS_ADD2(c.Value.GID_CID, c.Value.CID, c.Value.GID_OID, c.Value.OID, @group.GID, @group.RGID, admin.GID, admin.OID, "A"));

            TraceLog.Log.DebugFormat($"Add {cardsForRemove.Count} members to group {@group.GROUP_NAME}");

            cardsForAddInGroup.ForEach(c => DAL.P_TBL_L_RIGHTS_ADD2(c.Value.GID_CID, c.Value.CID, c.Value.GID_OID, c.Value.OID, @group.GID, @group.RGID, admin.GID, admin.OID, "T"));

            TraceLog.Log.DebugFormat($"Delete {cardsForAddInGroup.Count} members to group {@group.GROUP_NAME}");
            TraceLog.Log.DebugFormat("Update group " + @group.GROUP_NAME);
        }

        /// <summary>
        /// The text inside the parentheses of the group name is split on '_' into resource IDs.
        /// Each key is then set "A" if its RID is listed, otherwise "T". Example: "loxtop (12_15)"
        /// enables RIDs 12 and 15 and disables all others. Names without parentheses leave the
        /// group's resources untouched and unsaved.
        /// </summary>
        void AddKeys(GARROLIA_ResourceGroup group, List<GARROLIA_Resource> keys)
        {
            // The pattern is greedy, so "a (1) b (2)" captures "1) b (2".
            var r = Regex.Match(group.GROUP_NAME, @"\((.*)\)");
            if (r.Success)
            {
                var keysIds = r.Groups[1].Value.Split('_').ToList();
                keys.ForEach(k => group.SetResource(k.GID, k.RID,
                    keysIds.Contains(k.RID.ToString()) ? "A" : "T"));
                group.SaveResources(admin);
            }
        }
    }
}
