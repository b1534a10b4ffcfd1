using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Tests.AsDB
{
    /// <summary>
    /// Serves an ASDBRemoteObject at ipc://ASDBRemote/message for one test, as the ASDB service does;
    /// the test attaches the handlers it needs. Dispose withdraws it (one Mono process holds one IPC server channel).
    /// </summary>
    internal sealed class AsdbRemoteHost : IDisposable
    {
        private readonly IpcServerChannel _channel;

        public AsdbRemoteHost()
        {
            // Named apart from the client channel, which Mono also calls "unix".
            _channel = new IpcServerChannel("asdbServer", "ASDBRemote");
            ChannelServices.RegisterChannel(_channel, false);
            Served = new ASDBRemoteObject();
            RemotingServices.Marshal(Served, "message");
        }

        public ASDBRemoteObject Served { get; private set; }

        public void Dispose()
        {
            RemotingServices.Disconnect(Served);
            ChannelServices.UnregisterChannel(_channel);
        }
    }
}
