using System;
using System.IO;
using System.IO.Pipes;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;

namespace GARROLIA_Term.Services
{
    public sealed class LocalPipeClient : IDisposable
    {
        private readonly CancellationTokenSource canceller = new CancellationTokenSource();
        private readonly Subject<string> subject = new Subject<string>();
        private IDisposable observer;
        NamedPipeClientStream pipeClient;
        StreamReader sr;

        public void Dispose()
        {
            canceller.Cancel();
            observer?.Dispose();
            sr?.Dispose();
            pipeClient?.Dispose();
        }

        public IObservable<string> GetObservable()
        {
            return subject.AsObservable();
        }

        //Establishes a connection and returns the observable
        private IConnectableObservable<string> GetReadObservable()
        {
            return Observable.Create<string>(async (readObserver, token) =>
            {
                try
                {
                    sr?.Dispose();
                    pipeClient?.Dispose();
                    sr = null;
                    pipeClient = null;
                    pipeClient = new NamedPipeClientStream(".", "LnlMessage",
                        PipeDirection.In);
                    sr = new StreamReader(pipeClient);

                    await pipeClient.ConnectAsync(token);

                    //From here on as best as I can tell we are connected

                    while (true)
                    {
                        if (token.IsCancellationRequested)
                        {
                            subject.OnCompleted();
                            return;
                        }


                        string line = await sr.ReadLineAsync();
                        if (line == null)
                        {
                            //Items in here indicate some sort of disconnected event
                            throw new Exception("Not connected");
                        }

                        subject.OnNext(line);
                    }
                }
                catch (Exception ex)
                {
                    readObserver.OnError(ex);
                }
            }).Publish();
        }

        //Starts the read loop all the way from the connection to getting the data
        public void Start()
        {
            var readObservable = GetReadObservable();

            //This registration triggers the Create<string> code; it
            //must be registered before Connect() is invoked
            observer = readObservable.Subscribe(
                data => { subject.OnNext(data); },
                //Any exception will just trigger us to create a new connection
                _ => Start());

            //This triggers the Create<string> code
            readObservable.Connect();
        }
    }
}
