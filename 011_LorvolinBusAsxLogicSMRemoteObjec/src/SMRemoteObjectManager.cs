using Lorvolin.Bus.Asx.Logic.SMRemoteObject;
using System;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

namespace Lorvolin.Bus.Asx.Logic.SMRemoteObject {
    /// <summary>
    /// Gives each process a single client-side proxy to the shared remote object hosted by the
    /// service manager.
    /// </summary>
    public class SMRemoteObjectManager {

        private static SMRemoteObjectManager _object = null;
        private static object _syncRoot = new object();
        private static SMRemoteObject dbMaintenance = null;
        public SMRemoteObject DBMaintenance { get { return dbMaintenance; } }

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two threads that both saw null from each building an instance.
        /// </summary>
        public static SMRemoteObjectManager Instance {
            get {
                if (_object == null) {
                    lock (_syncRoot) {
                        if (_object == null) {
                            _object = new SMRemoteObjectManager();
                        }
                    }

                }
                return _object;
            }
        }

        /// <summary>
        /// The constructor runs only once per process, so the channel registration and the proxy
        /// lookup below happen a single time.
        /// </summary>
        private SMRemoteObjectManager() {
            // パイプチャンネルの登録
            // Mono names this channel "unix", not "ipc client", and can't secure it.
            IpcClientChannel clientChannel = new IpcClientChannel();
            if (ChannelServices.GetChannel(clientChannel.ChannelName) == null) {
                // Registering a second channel under a name already in use throws, so the lookup
                // by name comes first.
                ChannelServices.RegisterChannel(clientChannel, Type.GetType("Mono.Runtime") == null);
            }
            // リモートオブジェクトのGetObject
            dbMaintenance = (SMRemoteObject)Activator.GetObject(typeof(SMRemoteObject), "ipc://ASMServiceManager/message");

        }
    }
}
