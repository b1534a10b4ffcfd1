using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

namespace Lorvolin.Bus.Asx.Logic.RegistryRemoteObject
{
    public class RegistryRemoteObjectManager
    {
        #region [ SINGLETON INSTANCIATION ].

        /// <summary>
        /// Field used to store the Singleton instance.
        /// </summary>
        private static RegistryRemoteObjectManager _object;

        /// <summary>
        /// Singleton Lock Object.
        /// </summary>
        private static object _syncRoot = new Object();

        private static RegistryRemoteObject asdb;
        public RegistryRemoteObject ASDB => asdb;

        /// <summary>
        /// Singleton Manager Instance.
        /// </summary>
        public static RegistryRemoteObjectManager Instance
        {
            get
            {
                if (_object == null)
                {
                    lock (_syncRoot)
                    {
                        // The second null check stops two threads that both passed the first check
                        // from each building an instance and registering the channel twice.
                        if (_object == null)
                        {
                            _object = new RegistryRemoteObjectManager();
                        }
                    }
                }

                return _object;
            }
        }

        private RegistryRemoteObjectManager()
        {
            #region REMOTING STIUFF                    

            // Registering a second IPC client channel under the same name throws, so the lookup
            // guards against repeated construction.
            // Mono names this channel "unix", not "ipc client", and can't secure it.
            IpcClientChannel clientChannel = new IpcClientChannel();
            if (ChannelServices.GetChannel(clientChannel.ChannelName) == null)
            {
                ChannelServices.RegisterChannel(clientChannel, Type.GetType("Mono.Runtime") == null);
            }

            // Activator.GetObject only builds a proxy; no connection is made here, so a missing
            // server surfaces on the first call through ASDB.
            asdb = (RegistryRemoteObject)Activator.GetObject(typeof(RegistryRemoteObject), "ipc://ASDBRemote/messageRegistry");

            #endregion
        }
        #endregion
    }

}
