/*
 * Hands out one shared client proxy to an ASDBRemoteObject reached over IPC. The first read of
 * Instance builds the manager under a lock; its constructor registers an IPC client channel if
 * needed, then creates the proxy that ASDB returns.
 */
using System;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;

namespace Lorvolin.Bus.Asx.Logic.ASDBRemoteObject
{
    public class ASDBRemoteObjectManager
    {
        #region ***** Constractor *****
        private ASDBRemoteObjectManager()
        {
            // IpcClientChannel registers under its default name; registering it twice
            // throws, so the check must come first.
            // Mono names this channel "unix", not "ipc client", and can't secure it.
            IpcClientChannel clientChannel = new IpcClientChannel();
            if (ChannelServices.GetChannel(clientChannel.ChannelName) == null)
            {
                // The second argument asks for a secured channel everywhere except under Mono.
                ChannelServices.RegisterChannel(clientChannel, Type.GetType("Mono.Runtime") == null);
            }

            // GetObject only builds a proxy without contacting the server, so a missing server
            // shows up on the first call through ASDB.
            asdb = (ASDBRemoteObject)Activator.GetObject(typeof(ASDBRemoteObject), "ipc://ASDBRemote/message");
        }

        private static object _syncRoot = new object();
        #endregion

        #region ***** Property *****
        public ASDBRemoteObject ASDB
        {
            get { return asdb; }
        } 
        #endregion

        private static ASDBRemoteObjectManager _object;
        /// <summary>
        /// Static and set only by the constructor, so every caller gets the same proxy.
        /// </summary>
        private static ASDBRemoteObject asdb;

        public static ASDBRemoteObjectManager Instance
        {
            get
            {
                if (_object == null)
                {
                    lock (_syncRoot)
                    {
                        // Checked again inside the lock so that two threads that both saw null
                        // still build only one manager.
                        if (_object == null)
                        {
                            _object = new ASDBRemoteObjectManager();
                        }
                    }
                }

                return _object;
            }
        }
        
    }
}
