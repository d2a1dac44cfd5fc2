/*
 * Exposes each MainDCDataContext method as a static DAL method with the same name, taking the same
 * arguments in the same order. Every method opens its own context from ConnectionString inside a
 * using block, makes one call, and disposes the context before the caller sees the result. Because
 * of this, no context state is shared between calls, and the methods can be called in any order.
 * Results come back in one of three shapes: the context's int, a list built with ToList, or one
 * row taken with FirstOrDefault. No argument is checked or changed on the way through, and an
 * exception from the context reaches the caller after the context has been disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    public static partial class DAL
    {
        /// <summary>
        /// Passes all twenty-four arguments by position and returns the context's int unchanged.
        /// Nineteen of them are Int32 and only five are String, so swapping two adjacent Int32
        /// parameters at a call site or here still compiles but sends each value to the wrong slot.
        /// </summary>
        public static int P_TBL_RESOURCE_ADDMOD(
            Int32 GID,
            Int32 RID,
            Int32 GID_TID,
            Int32 TID,
            Int32 TYPE,
            String NAME,
            String DESCRIPTION,
            String MASK,
            String L_CODE,
            Int32 L_BID,
            Int32 L_VBA,
            Int32 L_CHN,
            Int32 L_DCT,
            Int32 L_BIT,
            Int32 WEIGHT_VALID,
            Int32 WEIGHT_DIFF_LIMIT,
            Int32 VALUE_STORAGE,
            Int32 DOUBLE_IDENT,
            Int32 INSIDE_KEY,
            Int32 SCALE,
            Int32 USB_CHARGER,
            Int32 LM_OPER_GID,
            Int32 LM_OPER_ID,
            String DEL_STAT
            )
        {
            // The using block disposes the context as the return statement leaves it, and also
            // when the call throws. An int needs nothing from the context once it is computed, so
            // disposing it first loses nothing.
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_RESOURCE_ADDMOD(
                    GID,
                    RID,
                    GID_TID,
                    TID,
                    TYPE,
                    NAME,
                    DESCRIPTION,
                    MASK,
                    L_CODE,
                    L_BID,
                    L_VBA,
                    L_CHN,
                    L_DCT,
                    L_BIT,
                    WEIGHT_VALID,
                    WEIGHT_DIFF_LIMIT,
                    VALUE_STORAGE,
                    DOUBLE_IDENT,
                    INSIDE_KEY,
                    SCALE,
                    USB_CHARGER,
                    LM_OPER_GID,
                    LM_OPER_ID,
                    DEL_STAT);
            }
        }

        /// <summary>
        /// TYPE is nullable and is forwarded as given. A null reaches the context method as null
        /// rather than being replaced by a default here.
        /// </summary>
        public static List<P_TBL_RESOURCE_EXPORTResult> P_TBL_RESOURCE_EXPORT(Int32? TYPE, String DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                // ToList runs inside the using block, so every row is read while the context is
                // still open. Returning the unread sequence would leave enumeration to happen
                // after Dispose. An empty result gives an empty list, never null.
                return context.P_TBL_RESOURCE_EXPORT(TYPE, DEL_STAT).ToList();
            }
        }

        /// <summary>
        /// Returns only the first row the call yields, or the default for the result type when it
        /// yields none. For example, if two rows come back, the first is returned and the second is
        /// dropped.
        /// </summary>
        public static P_TBL_RESOURCE_GETResult P_TBL_RESOURCE_GET(Int32 GID, Int32 RID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                // FirstOrDefault also enumerates inside the block, so the row is read before the
                // context is disposed.
                return context.P_TBL_RESOURCE_GET(GID, RID).FirstOrDefault();
            }
        }

        /// <summary>
        /// Uses the same first-row-or-default shape, looked up by L_CODE. TYPE may be null, and
        /// DEL_STAT is passed on as given; nothing here filters on either of them.
        /// </summary>
        public static P_TBL_RESOURCE_GET_BY_L_CODEResult P_TBL_RESOURCE_GET_BY_L_CODE(string L_CODE, Int32? TYPE, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_RESOURCE_GET_BY_L_CODE(L_CODE, TYPE, DEL_STAT).FirstOrDefault();
            }
        }

        /// <summary>
        /// The four Int32 values GID, VBA, CHN and TYPE are told apart only by position. Writing
        /// CHN before VBA at a call site compiles but sends the two values swapped.
        /// </summary>
        public static P_TBL_RESOURCE_GET_BY_VBA_CHNResult P_TBL_RESOURCE_GET_BY_VBA_CHN(Int32 GID, Int32 VBA, Int32 CHN, Int32 TYPE, String DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_RESOURCE_GET_BY_VBA_CHN(GID, VBA, CHN, TYPE, DEL_STAT).FirstOrDefault();
            }
        }

        /// <summary>
        /// An empty result yields the default rather than an exception, so callers must check the
        /// returned value before using it.
        /// </summary>
        public static P_TBL_RESOURCE_GET_BYNAMEResult P_TBL_RESOURCE_GET_BYNAME(String NAME, Int32 TYPE, String DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_RESOURCE_GET_BYNAME(NAME, TYPE, DEL_STAT).FirstOrDefault();
            }
        }

        /// <summary>
        /// TYPES is a single String, not a collection, and is forwarded without parsing. Any list
        /// format inside it must match what the context method reads.
        /// </summary>
        public static List<P_TBL_RESOURCE_GETALLResult> P_TBL_RESOURCE_GETALL(String TYPES, String SEARCH_STR, String DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_RESOURCE_GETALL(TYPES, SEARCH_STR, DEL_STAT).ToList();
            }
        }

        /// <summary>
        /// Works like P_TBL_RESOURCE_GETALL but takes one Int32 TYPE and no search string. TYPE is
        /// not nullable here, so every call names a type.
        /// </summary>
        public static List<P_TBL_RESOURCE_GETALL_BYTYPEResult> P_TBL_RESOURCE_GETALL_BYTYPE(Int32 TYPE, String DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_RESOURCE_GETALL_BYTYPE(TYPE, DEL_STAT).ToList();
            }
        }

        /// <summary>
        /// Forwards eleven arguments, GID and RGID first, and returns the context's int. The
        /// trailing MASK, LM_OPER_GID, LM_OPER_ID and DEL_STAT follow the same order as in
        /// P_TBL_RESOURCE_ADDMOD.
        /// </summary>
        public static int P_TBL_RESOURCE_GRP_ADDMOD(
          Int32 GID,
          Int32 RGID,
          Int32 GID_TID,
          Int32 TID,
          Int32 TYPE,
          String GROUP_NAME,
          String GROUP_DESC,
          String MASK,
          Int32 LM_OPER_GID,
          Int32 LM_OPER_ID,
          String DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_RESOURCE_GRP_ADDMOD(
                         GID,
                         RGID,
                         GID_TID,
                         TID,
                         TYPE,
                         GROUP_NAME,
                         GROUP_DESC,
                         MASK,
                         LM_OPER_GID,
                         LM_OPER_ID,
                         DEL_STAT);
            }
        }

        /// <summary>
        /// Takes only GID, RGID and the LM_OPER pair. Unlike the other group methods it has no
        /// DEL_STAT argument.
        /// </summary>
        public static int P_TBL_RESOURCE_GRP_DELETE(Int32 GID, Int32 RGID, Int32 LM_OPER_GID, Int32 LM_OPER_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_RESOURCE_GRP_DELETE(GID, RGID, LM_OPER_GID, LM_OPER_ID);
            }
        }

        /// <summary>
        /// Unlike P_TBL_RESOURCE_EXPORT, this keeps only the first row through FirstOrDefault, so a
        /// call that yields several rows returns one and drops the rest. A null GID is forwarded as
        /// null.
        /// </summary>
        public static P_TBL_RESOURCE_GRP_EXPORTResult P_TBL_RESOURCE_GRP_EXPORT(Int32? GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_RESOURCE_GRP_EXPORT(GID).FirstOrDefault();
            }
        }

        /// <summary>
        /// Is the group counterpart of P_TBL_RESOURCE_GET, with RGID in place of RID, and returns
        /// the first row or the default.
        /// </summary>
        public static P_TBL_RESOURCE_GRP_GETResult P_TBL_RESOURCE_GRP_GET(Int32 GID, Int32 RGID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_RESOURCE_GRP_GET(GID, RGID).FirstOrDefault();
            }
        }

        /// <summary>
        /// Takes the same three strings in the same order as P_TBL_RESOURCE_GETALL and returns
        /// every group row as a list.
        /// </summary>
        public static List<P_TBL_RESOURCE_GRP_GETALLResult> P_TBL_RESOURCE_GRP_GETALL(String TYPES, String SEARCH_STR, String DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_RESOURCE_GRP_GETALL(TYPES, SEARCH_STR, DEL_STAT).ToList();
            }
        }

        /// <summary>
        /// Matches P_TBL_RESOURCE_GETALL_BYTYPE in shape: a non-nullable Int32 TYPE, then DEL_STAT,
        /// and the full list is returned.
        /// </summary>
        public static List<P_TBL_RESOURCE_GRP_GETALL_BYTYPEResult> P_TBL_RESOURCE_GRP_GETALL_BYTYPE(Int32 TYPE, String DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_RESOURCE_GRP_GETALL_BYTYPE(TYPE, DEL_STAT).ToList();
            }
        }

        /// <summary>
        /// Nothing is cached in DAL, so a later P_TBL_RESOURCE_GET opens a fresh context and reads
        /// whatever the store holds after this call.
        /// </summary>
        public static int P_TBL_RESOURCE_SET_DEL_STAT(Int32 GID, Int32 RID, String DEL_STAT, Int32 LM_OPER_GID, Int32 LM_OPER_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_RESOURCE_SET_DEL_STAT(GID, RID, DEL_STAT, LM_OPER_GID, LM_OPER_ID);
            }
        }

        /// <summary>
        /// Uses the same argument order as P_TBL_RESOURCE_SET_DEL_STAT, with NAME in the DEL_STAT
        /// slot between RID and LM_OPER_GID.
        /// </summary>
        public static int P_TBL_RESOURCE_SET_NAME(Int32 GID, Int32 RID, String NAME, Int32 LM_OPER_GID, Int32 LM_OPER_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_RESOURCE_SET_NAME(GID, RID, NAME, LM_OPER_GID, LM_OPER_ID);
            }
        }

        /// <summary>
        /// Returns a list, so every row is kept, whereas several other EXPORT methods in this class
        /// keep only the first row.
        /// </summary>
        public static List<P_TBL_SCRIPT_EXPORTResult> P_TBL_SCRIPT_EXPORT(Int32? GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_SCRIPT_EXPORT(GID).ToList();
            }
        }

        /// <summary>
        /// Takes no arguments and returns the first row or the default; any further rows are
        /// discarded.
        /// </summary>
        public static P_TBL_STR_RESOURCE_EXPORTResult P_TBL_STR_RESOURCE_EXPORT()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_STR_RESOURCE_EXPORT().FirstOrDefault();
            }
        }

        /// <summary>
        /// Both keys are strings, unlike the Int32 GID and RID pairs used elsewhere, and null
        /// strings are forwarded unchanged.
        /// </summary>
        public static P_TBL_STR_RESOURCE_GETResult P_TBL_STR_RESOURCE_GET(String RESID, String RESTYPE)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_STR_RESOURCE_GET(RESID, RESTYPE).FirstOrDefault();
            }
        }

        /// <summary>
        /// TYPE is a String here, not the Int32 used by the other GETALL_BYTYPE methods, so it
        /// cannot be passed an Int32 type value directly.
        /// </summary>
        public static List<P_TBL_STR_RESOURCE_GETALL_BYTYPEResult> P_TBL_STR_RESOURCE_GETALL_BYTYPE(String TYPE)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_STR_RESOURCE_GETALL_BYTYPE(TYPE).ToList();
            }
        }

        /// <summary>
        /// Keeps only the first row, while P_TBL_SYNC_CACHE_STAT below returns every row of its
        /// call.
        /// </summary>
        public static P_TBL_SYNC_CACHE_EXPORTResult P_TBL_SYNC_CACHE_EXPORT()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_SYNC_CACHE_EXPORT().FirstOrDefault();
            }
        }

        /// <summary>
        /// Takes no arguments, and an empty result comes back as an empty list.
        /// </summary>
        public static List<P_TBL_SYNC_CACHE_STATResult> P_TBL_SYNC_CACHE_STAT()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_SYNC_CACHE_STAT().ToList();
            }
        }

        /// <summary>
        /// Forwards ID and MACHINE_NAME exactly, including null, and returns the context's int.
        /// </summary>
        public static int P_TBL_SYNC_CACHE_DELETE(String ID, String MACHINE_NAME)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_SYNC_CACHE_DELETE(ID, MACHINE_NAME);
            }
        }

        /// <summary>
        /// START_DATE is a non-nullable DateTime, so every call supplies a date value. The other
        /// five arguments pass through in declared order.
        /// </summary>
        public static int P_TBL_SYS_EVENT_ADDMOD(
            String TYPE,
            DateTime START_DATE,
            String COND_OBJECT,
            Int32 COND_GID,
            Int32 COND_ID,
            String COND_STATE
            )
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_SYS_EVENT_ADDMOD(
                    TYPE,
                    START_DATE,
                    COND_OBJECT,
                    COND_GID,
                    COND_ID,
                    COND_STATE);
            }
        }

        /// <summary>
        /// Keeps the first row only, and a null GID is passed on as null.
        /// </summary>
        public static P_TBL_SYS_LOG_EXPORTResult P_TBL_SYS_LOG_EXPORT(Int32? GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_SYS_LOG_EXPORT(GID).FirstOrDefault();
            }
        }

        /// <summary>
        /// VALS is a String and VALI, VALN and VALD are non-nullable, so each call supplies all
        /// four values. Which of them matters for a given VAR_TYPE is left to the context method
        /// and the callers.
        /// </summary>
        public static int P_TBL_SYS_VARS_ADDMOD(Int32 GID, String VAR_NAME, String VAR_TYPE, String VALS, Int32 VALI, Decimal VALN, DateTime VALD)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_SYS_VARS_ADDMOD(GID, VAR_NAME, VAR_TYPE, VALS, VALI, VALN, VALD);
            }
        }

        /// <summary>
        /// Forwards only GID and VAR_TYPE, with no LM_OPER pair, and returns the context's int.
        /// </summary>
        public static int P_TBL_SYS_VARS_DELETE_BY_TYPE(Int32 GID, String VAR_TYPE)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_SYS_VARS_DELETE_BY_TYPE(GID, VAR_TYPE);
            }
        }

        /// <summary>
        /// TYPE and MAIL_ALARM are adjacent Int32 parameters, so their order at a call site must
        /// match this signature or the two values are exchanged.
        /// </summary>
        public static int P_TBL_TIME_RESTRICTION_ADDMOD(Int32 GID, Int32 TID, String NAME, Int32 TYPE, Int32 MAIL_ALARM, Int32 LM_OPER_GID, Int32 LM_OPER_ID, String DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_TIME_RESTRICTION_ADDMOD(GID, TID, NAME, TYPE, MAIL_ALARM, LM_OPER_GID, LM_OPER_ID, DEL_STAT);
            }
        }

        /// <summary>
        /// Takes GID and TID plus the LM_OPER pair, with no DEL_STAT, like
        /// P_TBL_RESOURCE_GRP_DELETE.
        /// </summary>
        public static int P_TBL_TIME_RESTRICTION_DELETE(Int32 GID, Int32 TID, Int32 LM_OPER_GID, Int32 LM_OPER_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_TIME_RESTRICTION_DELETE(GID, TID, LM_OPER_GID, LM_OPER_ID);
            }
        }

        /// <summary>
        /// Unlike P_TBL_SCRIPT_EXPORT, this returns just the first row or the default.
        /// </summary>
        public static P_TBL_TIME_RESTRICTION_EXPORTResult P_TBL_TIME_RESTRICTION_EXPORT(Int32? GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_TIME_RESTRICTION_EXPORT(GID).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns the first row for the GID and TID pair, or the default when there is none.
        /// </summary>
        public static P_TBL_TIME_RESTRICTION_GETResult P_TBL_TIME_RESTRICTION_GET(Int32 GID, Int32 TID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_TIME_RESTRICTION_GET(GID, TID).FirstOrDefault();
            }
        }

        /// <summary>
        /// Takes three strings in the same order as the other GETALL methods, and every row is
        /// materialised before the context closes.
        /// </summary>
        public static List<P_TBL_TIME_RESTRICTION_GETALLResult> P_TBL_TIME_RESTRICTION_GETALL(
            String TYPES,
            String SEARCH_STR,
            String DEL_STAT
            )
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_TIME_RESTRICTION_GETALL(TYPES, SEARCH_STR, DEL_STAT).ToList();
            }
        }

        /// <summary>
        /// Uses the same layout as P_TBL_RESOURCE_SET_NAME, with TID in place of RID.
        /// </summary>
        public static int P_TBL_TIME_RESTRICTION_SET_NAME(Int32 GID, Int32 TID, String NAME, Int32 LM_OPER_GID, Int32 LM_OPER_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_TIME_RESTRICTION_SET_NAME(GID, TID, NAME, LM_OPER_GID, LM_OPER_ID);
            }
        }

        /// <summary>
        /// Takes sixteen arguments, four of them non-nullable DateTime values: START_TIME,
        /// END_TIME, START_DATE and END_DATE. Because they share a type, a reordered call compiles
        /// but sends swapped values. TYPE is a String here, while other ADDMOD methods take it as
        /// Int32.
        /// </summary>
        public static int P_TBL_TIME_STRUCT_ADDMOD(
            Int32 GID,
            Int32 TSID,
            Int32 GID_TID,
            Int32 TID,
            Int32 PRIORITY,
            Int32 ACTION,
            String TYPE,
            Int32 DAY,
            DateTime START_TIME,
            DateTime END_TIME,
            Int32 FREQUENCY,
            DateTime START_DATE,
            DateTime END_DATE,
            Int32 LM_OPER_GID,
            Int32 LM_OPER_ID,
            String DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_TIME_STRUCT_ADDMOD(
                    GID,
                    TSID,
                    GID_TID,
                    TID,
                    PRIORITY,
                    ACTION,
                    TYPE,
                    DAY,
                    START_TIME,
                    END_TIME,
                    FREQUENCY,
                    START_DATE,
                    END_DATE,
                    LM_OPER_GID,
                    LM_OPER_ID,
                    DEL_STAT);
            }
        }

        /// <summary>
        /// Takes GID_TID and TID rather than GID and TSID, matching the BY_TID in its name.
        /// DEL_STAT comes before the LM_OPER pair, as in P_TBL_RESOURCE_SET_DEL_STAT.
        /// </summary>
        public static int P_TBL_TIME_STRUCT_SET_DEL_STAT_BY_TID(Int32 GID_TID, Int32 TID, String DEL_STAT, Int32 LM_OPER_GID, Int32 LM_OPER_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_TIME_STRUCT_SET_DEL_STAT_BY_TID(GID_TID, TID, DEL_STAT, LM_OPER_GID, LM_OPER_ID);
            }
        }

        /// <summary>
        /// Takes nineteen arguments, including four DateTime values (CMDDATE, DATE_START,
        /// DATE_EXPIRED and DATE) and three GID and ID pairs. Unlike the ADDMOD methods it takes no
        /// DEL_STAT.
        /// </summary>
        public static int P_TBL_USER_COMMAND_ADD(
            Int32 CMD_TYP,
            Int32 VBA,
            Int32 CHN,
            Int32 DCT,
            Int32 BIT,
            Int32 VALUE_I,
            String VALUE_S,
            DateTime CMDDATE,
            Int32 O_GID,
            Int32 OID,
            Int32 C_GID,
            Int32 CID,
            Int32 R_GID,
            Int32 RID,
            DateTime DATE_START,
            DateTime DATE_EXPIRED,
            DateTime DATE,
            Int32 LM_OPER_GID,
            Int32 LM_OPER_ID
            )
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_USER_COMMAND_ADD(
                    CMD_TYP,
                    VBA,
                    CHN,
                    DCT,
                    BIT,
                    VALUE_I,
                    VALUE_S,
                    CMDDATE,
                    O_GID,
                    OID,
                    C_GID,
                    CID,
                    R_GID,
                    RID,
                    DATE_START,
                    DATE_EXPIRED,
                    DATE,
                    LM_OPER_GID,
                    LM_OPER_ID
                    );
            }
        }

        /// <summary>
        /// Returns the first row or the default, and a null GID is forwarded as null.
        /// </summary>
        public static P_TBL_USER_COMMANDS_EXPORTResult P_TBL_USER_COMMANDS_EXPORT(Int32? GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_USER_COMMANDS_EXPORT(GID).FirstOrDefault();
            }
        }

        /// <summary>
        /// Takes twelve arguments with EID first and GID third, unlike most methods here, which
        /// start with GID. There is no LM_OPER pair.
        /// </summary>
        public static int P_TBL_VFB_EVENT_ADDMOD(
            Int32 EID,
            String NAME,
            Int32 GID,
            Int32 VBA,
            Int32 CHN,
            Int32 DCT,
            Int32 BIT,
            Int32 STATE,
            DateTime DATE_K,
            DateTime DATE_E,
            String DATA,
            String DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_VFB_EVENT_ADDMOD(
                    EID,
                    NAME,
                    GID,
                    VBA,
                    CHN,
                    DCT,
                    BIT,
                    STATE,
                    DATE_K,
                    DATE_E,
                    DATA,
                    DEL_STAT);
            }
        }

        /// <summary>
        /// No sorting is applied here, so the returned row is simply the first one the context call
        /// yields.
        /// </summary>
        public static P_TBL_VFB_EVENT_GET_LASTResult P_TBL_VFB_EVENT_GET_LAST()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_VFB_EVENT_GET_LAST().FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns the first row for GID and PID, or the default when nothing matches.
        /// </summary>
        public static P_TBL_PARK_PLACE_GETResult P_TBL_PARK_PLACE_GET(Int32 GID, Int32 PID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_PARK_PLACE_GET(GID, PID).FirstOrDefault();
            }
        }

        /// <summary>
        /// Takes seven arguments, spread over several lines but otherwise forwarded in declared
        /// order like the other ADDMOD methods, and returns the context's int.
        /// </summary>
        public static int P_TBL_PARK_PLACE_ADDMOD(Int32 GID, Int32 PID, String NAME,
                                                    String MASK, Int32 LM_OPER_GID,
                                                    Int32 LM_OPER_ID, String DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_PARK_PLACE_ADDMOD(GID, PID, NAME, MASK,
                                                        LM_OPER_GID, LM_OPER_ID,
                                                        DEL_STAT);
            }
        }
    }
}
