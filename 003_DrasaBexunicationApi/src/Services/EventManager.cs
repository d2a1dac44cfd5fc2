/*
 * Reads access events from the log database in two ways. The constructor sets the shared DAL
 * connection, records the newest log number and starts a loop that every two seconds buffers the
 * rows logged since then. GetRealtimeEvents hands over and empties that buffer under the same lock
 * the loop uses. LoadArchiveEvents runs a separate paged query by date, and Dispose stops the
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using EVLELOR;
using EVLELOR.GARROLIA_Classes;
using EVLELOR.DataContexts;

using Serilog;

using DrasaBexunicationApi.Model;
using DrasaBexunicationApi.Services.Interfaces;
using GalveLor;

namespace DrasaBexunicationApi.Services
{
    public sealed class EventManager : IEventManager, IDisposable
    {

        private readonly ILogger logger;
        /// <summary>
        /// Filled by the polling loop and drained by GetRealtimeEvents on other threads, so every
        /// access holds lockEvents.
        /// </summary>
        private readonly List<EventData> events = [];
        private readonly CancellationTokenSource token;
        private readonly object lockEvents = new();
        public string Version { get; }
        private long lastEvent;

        public EventManager(ILogger logger, string connectionString, string version)
        {
            this.logger = logger;
            Version = version;

            token = new CancellationTokenSource();
            DAL.ConnectionString = connectionString;
            DAL.SP_EncStr = StrUtil.DecryptSafely(GS.SP_EncStr);
            // Starting at the current newest log number means events logged before startup never
            // reach GetRealtimeEvents.
            lastEvent = GARROLIA_Log.GetLast().LOG_NUM;
            Task.Run(GetRealtimeEvent);
        }

        public void Dispose()
        {
            // Cancelling makes the pending delay throw; the loop's catch logs it, and then the
            // while condition ends the loop.
            token.Cancel();
        }

        public List<EventData> GetRealtimeEvents()
        {
            List<EventData> resultList;
            // Copying and clearing under one lock means each event the loop appends goes into
            // exactly one call's result.
            lock (lockEvents)
            {
                resultList = events.ToList();
                events.Clear();
            }

            return resultList;
        }

        /// <summary>
        /// Query failures are logged and yield an empty list.
        /// </summary>
        public List<EventData> LoadArchiveEvents(DateTime lastDateTime, int page, int count)
        {
            using var context = new MainDCDataContext(DAL.ConnectionString);
            try
            {
                // ExecuteQuery fills {0} to {2} from the trailing arguments. Rows come newest
                // LOG_NUM first with a 1-based page: page 3 with count 50 gives OFFSET 100, which
                // returns the 101st to 150th newest events dated strictly after lastDateTime.
                // Owner and EmpPin prefer the first owner join and fall back to the second, and
                // IsUnknownOwner is 1 when the first owner is absent.
                var result = context.ExecuteQuery<EventData>(
                    """
                    SELECT DISTINCT LOG_NUM as Id,
                           LOG_TYP as EventType,
                           DATE_K as Date,
                           CHN as Position,
                           n.RID as KeyNumber,
                           CASE WHEN CAST(ex.EXT_ID AS INT) IS NULL THEN CAST(ex1.EXT_ID AS INT) ELSE CAST(ex.EXT_ID AS INT) END as EmpPin,
                           n.[DESC] as Description,
                           a1.CODENAME as Card,
                           CASE WHEN o1.OID IS NULL THEN o2.OID ELSE o1.OID END as Owner,
                           cast( CASE WHEN o1.OID IS NULL THEN 1 ELSE 0 END as bit ) as IsUnknownOwner,
                           res.RU as RusResource
                    FROM LOG_BIN n
                    LEFT JOIN dbo.[RESOURCE] r ON n.R_GID = r.GID AND n.RID = r.RID
                    LEFT JOIN dbo.[OWNER] o1 ON n.O_GID = o1.GID AND n.OID = o1.OID
                    LEFT JOIN dbo.[OWNER] o2 on n.O_GID2 = o2.GID AND n.OID2 = o2.OID
                    LEFT JOIN dbo.[ACCESS_CODE] a1 ON n.C_GID = a1.GID AND n.CID = a1.CID
                    LEFT JOIN dbo.[EXTID] ex ON o1.OID = ex.ID AND ex.[TYPE] = 'OWNER'
                    LEFT JOIN dbo.[EXTID] ex1 ON o2.OID = ex1.ID AND ex1.[TYPE] = 'OWNER'
                    LEFT JOIN dbo.[STR_RESOURCE] res on n.LOG_TYP = res.RESID
                    WHERE n.DATE_K > {0} AND (ex.DEL_STAT = 'A' OR ex.DEL_STAT is NULL)
                    ORDER BY LOG_NUM DESC
                    OFFSET {1} ROWS
                    FETCH NEXT {2} ROWS ONLY;
                    """, lastDateTime, (page - 1) * count, count).ToList();
                return result;
            }
            catch (Exception e)
            {
                logger.Error(e, e.Message);
            }
            return [];
        }

        private async Task GetRealtimeEvent()
        {
            logger.Information("Start realtime");
            while (!token.IsCancellationRequested)
            {
                try
                {
                    var log = GARROLIA_Log.GetLast();
                    if (log.LOG_NUM > lastEvent)
                    {
                        using var context = new MainDCDataContext(DAL.ConnectionString);

                        // Reads LOG_NUM values above lastEvent up to the number just read: with
                        // lastEvent 100 and a newest 105 it fetches 101 through 105, and rows
                        // logged after that wait for the next pass.
                        var result = context.ExecuteQuery<EventData>(
                            """
                            SELECT DISTINCT LOG_NUM as Id,
                                   LOG_TYP as EventType,
                                   DATE_K as Date,
                                   CHN as Position,
                                   n.RID as KeyNumber,
                                   CASE WHEN CAST(ex.EXT_ID AS INT) IS NULL THEN CAST(ex1.EXT_ID AS INT) ELSE CAST(ex.EXT_ID AS INT) END as EmpPin,
                                   n.[DESC] as Description,
                                   a1.CODENAME as Card,
                                   CASE WHEN o1.OID IS NULL THEN o2.OID ELSE o1.OID END as Owner,
                                   cast( CASE WHEN o1.OID IS NULL THEN 1 ELSE 0 END as bit ) as IsUnknownOwner,
                            	     res.RU as RusResource
                            FROM LOG_BIN n
                            LEFT JOIN dbo.[RESOURCE] r on n.R_GID = r.GID AND n.RID = r.RID
                            LEFT JOIN dbo.[OWNER] o1 on n.O_GID = o1.GID AND n.OID = o1.OID
                            LEFT JOIN dbo.[OWNER] o2 on n.O_GID2 = o2.GID AND n.OID2 = o2.OID
                            LEFT JOIN dbo.[ACCESS_CODE] a1 on n.C_GID = a1.GID AND n.CID = a1.CID
                            LEFT JOIN dbo.[EXTID] ex ON o1.OID = ex.ID AND ex.[TYPE] = 'OWNER'
                            LEFT JOIN dbo.[EXTID] ex1 ON o2.OID = ex1.ID AND ex1.[TYPE] = 'OWNER'
                            LEFT JOIN dbo.[STR_RESOURCE] res on n.LOG_TYP = res.RESID
                            WHERE LOG_NUM > {0} AND LOG_NUM <= {1} AND (ex.DEL_STAT = 'A' OR ex.DEL_STAT is NULL)
                            ORDER BY LOG_NUM DESC
                            """, lastEvent, log.LOG_NUM).ToList();
                        // Each batch keeps the query's newest-first order and is placed after any
                        // earlier batches that have not yet been drained.
                        lock (lockEvents)
                        {
                            events.AddRange(result);
                        }
                    }
                    // This line runs only after the batch is buffered; if GetLast or the query
                    // throws, lastEvent stays unchanged and the same range is tried again on the
                    // next pass.
                    lastEvent = log.LOG_NUM;
                    // This is the two-second polling interval; cancellation from Dispose cuts the
                    // wait short.
                    await Task.Delay(2000, token.Token);
                }
                catch (Exception e)
                {
                    logger.Error(e, e.Message);
                }
            }
            logger.Information("End realtime");
        }
    }
}
