using System;
using System.Diagnostics;

namespace DRASABEX.Devices
{
    /// <summary>A set of up to 32 request bits (one per requester); the output is on while any bit is set.</summary>
    [Serializable()]
    public class SimpleFlipFlop
    {
        protected uint m_Bits;
        private bool m_LastOut;

        public bool IsEmpty { get { return m_Bits == 0; } }

        /// <summary>True when the last SetBit/ClrBit turned the output on or off.</summary>
        public bool Changed { get; private set; }

        public virtual void SetBit(int pBit) { Update(m_Bits | (1u << pBit)); }
        public virtual void ClrBit(int pBit) { Update(m_Bits & ~(1u << pBit)); }
        public virtual void Clear() { Update(0); }

        protected void Update(uint pBits)
        {
            m_Bits = pBits;
            Changed = (m_Bits != 0) != m_LastOut;
            m_LastOut = m_Bits != 0;
        }
    }

    /// <summary>Request bits that each fall back by themselves after their time (monostable), checked by Check().</summary>
    [Serializable()]
    public class MonoFlipFlop : SimpleFlipFlop
    {
        private readonly Stopwatch[] m_Timers = new Stopwatch[32];
        private readonly long[] m_Times = new long[32];

        /// <summary>Sets the bit for pTime ms.</summary>
        public void SetBit(int pBit, long pTime)
        {
            if (m_Timers[pBit] == null) m_Timers[pBit] = new Stopwatch();
            m_Times[pBit] = pTime;
            m_Timers[pBit].Restart();
            base.SetBit(pBit);
        }

        public override void ClrBit(int pBit)
        {
            m_Timers[pBit]?.Reset();
            base.ClrBit(pBit);
        }

        /// <summary>Clears the bits whose time ran out; returns the bits cleared now.</summary>
        public virtual uint Check()
        {
            uint expired = 0;
            for (int i = 0; i < 32; i++)
            {
                if (m_Timers[i] != null && m_Timers[i].IsRunning && m_Timers[i].ElapsedMilliseconds >= m_Times[i])
                {
                    expired |= 1u << i;
                    ClrBit(i);
                }
            }
            return expired;
        }

        public override void Clear()
        {
            foreach (var t in m_Timers) t?.Reset();
            base.Clear();
        }
    }

    /// <summary>MonoFlipFlop that raises EventHandler(this) when bits ran out of time.</summary>
    [Serializable()]
    public class MonoFlipFlopExt : MonoFlipFlop
    {
        public event Action<object> EventHandler;

        public override uint Check()
        {
            uint expired = base.Check();
            if (expired != 0) EventHandler?.Invoke(this);
            return expired;
        }
    }
}
