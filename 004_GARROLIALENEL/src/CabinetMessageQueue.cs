/*
 * Wraps the base queue's Enqueue and Dequeue for CabinetMessage objects, holding SyncRoot around
 * each call.
 */
using DorlaVan;
using GalveLor;

namespace GARROLIA_LENEL
{
    public class CabinetMessageQueue : ThreadedQueue
    {
        public void Push(CabinetMessage msg)
        {
            lock (this.SyncRoot)
            {
                base.Enqueue(msg);
            }
        }

        public CabinetMessage Pop()
        {
            lock (this.SyncRoot)
            {
                object rt = null;
                // The count check and the dequeue share one lock, so no other thread can empty the
                // queue in between; an empty queue yields null rather than an exception.
                if (this.Count > 0)
                    rt = base.Dequeue();
                return (CabinetMessage)rt;
            }
        }
    }
}
