namespace GARROLIA_Term
{
    public partial class App
    {
        /// <summary>Trace levels of the kinds of debug output (compared with TraceLog.LoggingLevel).</summary>
        public enum LOG_TYPE
        {
            /// <summary>Whole tables and long texts (e.g. the daily report), written only at the highest level.</summary>
            TABLE_LOG = 9
        }

        public static void Debug(string Msg, LOG_TYPE Type)
        {
            Debug(Msg, (int)Type);
        }
    }
}
