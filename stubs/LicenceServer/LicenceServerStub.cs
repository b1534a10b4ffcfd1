// Stand-in for the licence process, which is not part of this code: serves LicenceRemoteObject at
// ipc://licenceReg/message and refuses every registration, read and delete. Run it as its own
// process (LicenceServer.exe) or host the class in a test.
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.LicenceRemoteObject;

namespace Lorvolin.Stubs.LicenceServer
{
    /// <summary>
    /// The licence process stand-in: the answer is always "not done".
    /// </summary>
    public class LicenceServerStub : IDisposable
    {
        /// <summary>The IPC port the clients connect to</summary>
        public const string PORT_NAME = "licenceReg";

        private IpcChannel _channel;
        private LicenceRemoteObject _remoteObject;

        /// <summary>
        /// Registers the channel and publishes the object at "message".
        /// </summary>
        public void Start()
        {
            // An IpcChannel with a name of its own: Mono registers every IpcServerChannel as "unix".
            _channel = new IpcChannel(new Hashtable { { "name", PORT_NAME }, { "portName", PORT_NAME } }, null, null);
            ChannelServices.RegisterChannel(_channel, false);
            _remoteObject = new LicenceRemoteObject();
            _remoteObject.licenceReg += (pass, name, value, key, selectKey) => false;
            _remoteObject.licenceRead += Refuse;
            _remoteObject.licenceDelete += Refuse;
            RemotingServices.Marshal(_remoteObject, "message");
        }

        private static bool Refuse(string pass, string name, string key, ref string value, bool selectKey)
        {
            return false;
        }

        /// <summary>
        /// Withdraws the object and the channel.
        /// </summary>
        public void Dispose()
        {
            if (_channel != null)
            {
                RemotingServices.Disconnect(_remoteObject);
                ChannelServices.UnregisterChannel(_channel);
                _channel = null;
            }
        }

        private static void Main()
        {
            using (LicenceServerStub server = new LicenceServerStub())
            {
                server.Start();
                Console.WriteLine("Licence server stand-in at ipc://" + PORT_NAME + "/message (refuses every request)");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
