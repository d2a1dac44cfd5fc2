/*
 * Serves one client at a time on an outbound named pipe. It writes text lines to that client and a
 * HeartBeat line every five seconds once a client is connected. All waits and writes run in order
 * on a single EventLoopScheduler thread. Messages sent while a wait is pending are written after
 * the client connects. After a failed write, the writer is dropped and a new wait starts.
 */
using System;
using System.IO.Pipes;
using System.IO;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;

namespace GARROLIA_LENEL
{
    public sealed class LocalPipeServer : IDisposable
    {
        private readonly CancellationTokenSource canceller = new CancellationTokenSource();
        private readonly EventLoopScheduler sched = new EventLoopScheduler();
        private StreamWriter _sw;
        private NamedPipeServerStream pipeServer;
        private IDisposable heartBeat;

        public void Start() => Scheduler.Schedule(sched, () =>
        {
            try
            {
                this._sw = WaitForClients();
            }
            catch (Exception) when (this.canceller.IsCancellationRequested)
            {
                // disposed while waiting for a client
            }
        });

        private StreamWriter WaitForClients()
        {
            // Releases the previous connection's heartbeat and pipe before a new pipe with the
            // same name is created.
            heartBeat?.Dispose();
            pipeServer?.Dispose();
            heartBeat = null;
            _sw = null;
            pipeServer = null;

            pipeServer = new NamedPipeServerStream("LnlMessage", PipeDirection.Out);
            // Blocks the scheduler thread until a client connects. Cancellation throws here, and
            // Start swallows that only after Dispose has cancelled.
            pipeServer.WaitForConnectionAsync(this.canceller.Token).Wait(this.canceller.Token);
            var rt = new StreamWriter(pipeServer)
            {
                AutoFlush = true
            };

            // Interval ticks on another thread, but SendMessage posts each beat to the event loop,
            // so beats never overlap other writes.
            heartBeat = Observable.Interval(TimeSpan.FromSeconds(5)).Subscribe(_ => SendMessage("HeartBeat"));

            return rt;
        }

        public void SendMessage(string message) => Scheduler.Schedule(sched, () =>
        {
            try
            {
                this._sw?.WriteLine(message);
            }
            catch (Exception)
            {
                // the writes queued behind this one find no writer, so only one new wait is started
                this._sw = null;
                this.Start();
            }
        });

        public void Dispose()
        {
            this.sched.Dispose();
            this.canceller.Cancel();
            this.heartBeat?.Dispose();
            this._sw?.Dispose();
            this.pipeServer?.Dispose();
        }
    }
}
