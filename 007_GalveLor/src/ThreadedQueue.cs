using System.Collections;

namespace GalveLor
{
    /// <summary>
    /// A queue shared by threads: callers lock SyncRoot around Enqueue/Dequeue (as CabinetMessageQueue does);
    /// Get_Count reads the count under the same lock.
    /// </summary>
    public class ThreadedQueue : Queue
    {
        public override object SyncRoot { get; } = new object();

        public int Get_Count()
        {
            lock (SyncRoot)
            {
                return Count;
            }
        }
    }
}
