/*
 * Checks that SMRemoteObjectManager and RegistryRemoteObjectManager reach remoting objects served
 * in this test process over IPC. Serve registers a channel under a port name and publishes the
 * object at a URI, and Withdraw undoes both, so the next object can be served. Each served object
 * echoes its arguments into its answer, which shows that the call and its arguments crossed the
 * channel.
 */
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.SMRemoteObject;
using Xunit;

namespace Lorvolin.Tests.FW
{
    public class RemoteObjectManagerTests
    {
        /// <summary>
        /// Serves an object as its host process does. Each channel has its own name: Mono registers
        /// every IpcServerChannel as "unix".
        /// </summary>
        private static IpcChannel Serve(string portName, MarshalByRefObject remoteObject, string uri)
        {
            IpcChannel channel = new IpcChannel(new Hashtable { { "name", portName }, { "portName", portName } }, null, null);
            ChannelServices.RegisterChannel(channel, false);
            RemotingServices.Marshal(remoteObject, uri);
            return channel;
        }

        private static void Withdraw(MarshalByRefObject remoteObject, IpcChannel channel)
        {
            // Disconnect stops the object being served, and unregistering then frees the port name
            // for the next Serve.
            RemotingServices.Disconnect(remoteObject);
            ChannelServices.UnregisterChannel(channel);
        }

        /// <summary>
        /// The objects are served one after another: an object URI ("message") is unique in a process.
        /// </summary>
        [Fact]
        public void ClientManagersReachTheirObjectsOverIpc()
        {
            SMRemoteObject sm = new SMRemoteObject();
            // Echoes the path after a fixed prefix and returns 0, so both the ref output and the
            // return value are checked.
            sm.GetSyncDBDtRemote += (string path, ref string syncDBDt) => { syncDBDt = "2026/01/02 " + path; return 0; };
            IpcChannel channel = Serve("ASMServiceManager", sm, "message");
            try
            {
                string syncDBDt = null;
                // The manager is expected to call the object published at
                // ASMServiceManager/message.
                Assert.Equal(0, SMRemoteObjectManager.Instance.DBMaintenance.GetSyncDBDt("a.db", ref syncDBDt));
                Assert.Equal("2026/01/02 a.db", syncDBDt);
            }
            finally
            {
                Withdraw(sm, channel);
            }

            RegistryRemoteObject registry = new RegistryRemoteObject();
            registry.GetStringRegistryRemote += (keyName, valueName) => keyName + "\\" + valueName;
            // The registry object uses port ASDBRemote and URI messageRegistry, which is where
            // RegistryRemoteObjectManager is expected to look.
            channel = Serve("ASDBRemote", registry, "messageRegistry");
            try
            {
                Assert.Equal("ASM300_Setting\\LanguageSetting",
                    RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting", "LanguageSetting"));
            }
            finally
            {
                Withdraw(registry, channel);
            }
        }
    }
}
