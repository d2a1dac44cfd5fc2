/*
 * Relays debug messages and their level to any OnDebug subscribers; with none attached, messages
 * are dropped.
 */
namespace EVLELOR
{
    public static class GNot
    {
        public static event DebugMessageHandler OnDebug;

        public static void Debug(string Msg, int DebugLevel)
        {
            if (OnDebug != null)
                OnDebug(Msg, DebugLevel);
        }

        public delegate void DebugMessageHandler(string Msg, int DebugLevel);
    }
}
