using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

namespace PelleDex
{
    /// <summary>
    /// Client-side singleton that connects a plugin to the service manager's published remoting
    /// object.
    /// </summary>
    public class ASMServiceManagerPluginRemoteObjectManager
    {
        //Internal State of This Instance
        private static ASMServiceManagerPluginRemoteObjectManager _object = null;
        
        //Singleton Object Between Instances
        private static ASMServiceManagerPluginRemoteObject asms;

        public ASMServiceManagerPluginRemoteObject ASMS
        {
            get { return asms; }
        }

        // Instance retrieval
        public static ASMServiceManagerPluginRemoteObjectManager Instance
        {
            get
            {
                // Double-checked locking, so the channel is registered and the proxy created only
                // once even when several threads race here.
                if (_object == null)
                {
                    lock (_syncRoot)
                    {
                        if (_object == null)
                        {
                            _object = new ASMServiceManagerPluginRemoteObjectManager();
                        }
                    }
                }
                return _object;
            }
        }

        /// <summary>
        /// The ASDB manager may already have registered the shared "ipc client" channel, and
        /// registering a channel name twice throws RemotingException.
        /// </summary>
        private ASMServiceManagerPluginRemoteObjectManager()
        {
            //Skip if IPC is already registered
            // Mono names the IPC client channel "unix" instead of "ipc client".
            if (ChannelServices.GetChannel("ipc client") == null && ChannelServices.GetChannel("unix") == null)
            {
                // false: Mono throws "Channel unix is not securable" for true.
                ChannelServices.RegisterChannel(new IpcClientChannel(), false);
            }
            
            //Get remoting object
            asms = (ASMServiceManagerPluginRemoteObject)System.Activator.GetObject(typeof(ASMServiceManagerPluginRemoteObject), "ipc://ASMServiceManager/messagePlugin");
        }

        //Object to synchronize
        private static object _syncRoot = new Object();
    }
}
