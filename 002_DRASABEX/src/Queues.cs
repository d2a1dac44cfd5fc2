/*
 * Buffers records in two bounded first-in first-out queues, one for received records and one for
 * outgoing ones, behind static methods that forward to a single shared instance. Producers call
 * PutReceived or PutSending and consumers poll with GetReceived or GetSending, each direction
 * guarded by its own lock so the two never wait on each other. Puts return false rather than block
 * once a queue holds its limit, and gets return false rather than block when it is empty.
 */
using System;
using System.Collections.Generic;

namespace DRASABEX
{
    public class Queues
    {
        /// static values
        private static Queues m_MainQueueObject = new Queues();
        /// <summary>
        /// The locks are static, so every Queues instance shares them, not just the static one.
        /// </summary>
        private static readonly object RecvQueue_lock = new object(); 
        private static readonly object SendQueue_lock = new object(); 

        /// <summary>
        /// 1024 is only the initial capacity; the enforced limit is m_MaxRecvQueueSize.
        /// </summary>
        Queue<CANRecord> RecvQueue = new Queue<CANRecord>(1024);
        Queue<CANRecord> SendQueue = new Queue<CANRecord>(1024);
        /// <summary>
        /// The two MaxCount fields record the highest queue length reached since construction.
        /// </summary>
        private int m_MaxRecvQueueSize, m_MaxSendQueueSize, m_MaxRecvQueueCount, m_MaxSendQueueCount;

        public Queues()
        {
            m_MaxRecvQueueSize = 1000;
            m_MaxSendQueueSize = 1000;
            m_MaxRecvQueueCount = 0;
            m_MaxSendQueueCount = 0;
        }

        public override string ToString()
        {
            return string.Format("RecvQ={0}  SendQ={1}",
                this.RecvQueue.Count, this.SendQueue.Count);
        }

        /// static interface methods and properties

        public static bool PutReceived(CANRecord Rec)
        {
            return m_MainQueueObject.PutRecv(Rec);
        }

        public static bool GetReceived(ref CANRecord Rec)
        {
            return m_MainQueueObject.GetRecv(ref Rec);
        }

        public static void ClrReceived()
        {
            m_MainQueueObject.ClrRecv();
        }

        public static bool PutSending(CANRecord Rec)
        {
            return m_MainQueueObject.PutSend(Rec);
        }

        public static bool GetSending(ref CANRecord Rec)
        {
            return m_MainQueueObject.GetSend(ref Rec);
        }

        public static void ClrSending()
        {
            m_MainQueueObject.ClrSend();
        }

        /// Implementation methods and properties .....

        private bool PutRecv(CANRecord Rec)
        {
            bool success = false;
            lock (RecvQueue_lock)
            {
                // With 999 records queued the check passes and the queue reaches 1000; at 1000 it
                // fails, the record is not stored and false is returned, leaving the caller to
                // drop or retry it.
                if (RecvQueue.Count < m_MaxRecvQueueSize)
                {
                    RecvQueue.Enqueue(Rec);
                    m_MaxRecvQueueCount = Math.Max(m_MaxRecvQueueCount, RecvQueue.Count);
                    success = true;
                }
            }
            return success;
        }

        /// <summary>
        /// When the queue is empty, Rec is left untouched and false is returned, so callers must
        /// check the result before using Rec.
        /// </summary>
        private bool GetRecv(ref CANRecord Rec)
        {
            bool success = false;
            lock (RecvQueue_lock)
            {
                if (RecvQueue.Count > 0)
                {
                    Rec = RecvQueue.Dequeue();
                    success = true;
                }
            }

            return success;
        }

        /// <summary>
        /// Clearing leaves m_MaxRecvQueueCount unchanged.
        /// </summary>
        private void ClrRecv()
        {
            lock (RecvQueue_lock)
            {
                if (RecvQueue.Count > 0)
                {
                    RecvQueue.Clear();
                }
            }
        }

        private bool PutSend(CANRecord Rec)
        {
            bool success = false;
            lock (SendQueue_lock)
            {
                if (SendQueue.Count < m_MaxSendQueueSize)
                {
                    SendQueue.Enqueue(Rec);
                    m_MaxSendQueueCount = Math.Max(m_MaxSendQueueCount, SendQueue.Count);
                    success = true;
                }
            }
            return success;
        }

        private bool GetSend(ref CANRecord Rec)
        {
            bool success = false;
            lock (SendQueue_lock)
            {
                if (SendQueue.Count > 0)
                {
                    Rec = SendQueue.Dequeue();
                    success = true;
                }
            }

            return success;
        }

        private void ClrSend()
        {
            lock (SendQueue_lock)
            {
                if (SendQueue.Count > 0)
                {
                    SendQueue.Clear();
                }
            }
        }


    }
}
