using System;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Collections.ObjectModel;
using System.Drawing;

namespace PelleDex
{
    /// <summary>
    /// Plugin-side singleton: it holds the proxy to the database remote object and the callbacks
    /// the plugin registers for the host to query.
    /// </summary>
    public class ASDBPluginRemoteObjectManager
    {
        /// <summary>
        /// These delegate signatures must match the plugin's handlers; a returned false or -1 means
        /// failure, or that no callback is set.
        /// </summary>
        public delegate bool callbackGetAvailableCommands(out Collection<string> commands);
        public delegate bool callbackGetAvailableCameras(out bool all, out Collection<int> cameras);
        public delegate bool callbackGetAvailableOptions(out Collection<int> options);
        public delegate int callbackNotifySetting();
        public delegate bool callbackGetImage(int cameraId, out Bitmap bitmapImage);
        
        //Internal State of This Instance
        private static ASDBPluginRemoteObjectManager _object = null;
        
        //Callback function related
        private callbackGetAvailableCommands callbackfuncGetAvailableCommands = null;
        private callbackGetAvailableCameras callbackfuncGetAvailableCamera = null;
        private callbackGetAvailableOptions callbackfuncGetAvailableOptions = null;
        private callbackNotifySetting callbackfuncNotifySetting = null;
        private callbackGetImage callbackfuncGetImage = null;
        

        //Singleton Object Between Instances
        private static ASDBPluginRemoteObject asdb;

        public ASDBPluginRemoteObject ASDB
        {
            get { return asdb; }
        }

        // Instance retrieval
        public static ASDBPluginRemoteObjectManager Instance
        {
            get
            {
                // Double-checked locking keeps a single proxy and a single channel registration
                // across threads.
                if (_object == null)
                {
                    lock (_syncRoot)
                    {
                        if (_object == null)
                        {
                            _object = new ASDBPluginRemoteObjectManager();
                        }
                    }
                }
                return _object;
            }
        }

        /// <summary>
        /// GetObject creates only a proxy; nothing connects until the first call, so a missing host
        /// shows up then and not here.
        /// </summary>
        private ASDBPluginRemoteObjectManager()
        {
            //Skip if IPC is already registered
            // Mono names the IPC client channel "unix" instead of "ipc client".
            if (ChannelServices.GetChannel("ipc client") == null && ChannelServices.GetChannel("unix") == null)
            {
                // false: Mono throws "Channel unix is not securable" for true.
                ChannelServices.RegisterChannel(new IpcClientChannel(), false);
            }
            
            //Get remoting object
            asdb = (ASDBPluginRemoteObject)System.Activator.GetObject(typeof(ASDBPluginRemoteObject), "ipc://ASDBRemote/messagePlugin");
        }

        /// <summary>
        /// Get available camera information from plugin
        /// </summary>
        /// <param name="all">Are all cameras available (true if it can be used even if the display is off)</param>
        /// <param name="cameras">Camera ID list</param>
        /// <returns>Error code</returns>
        public bool GetAvailableCameras(out bool all, out Collection<int> cameras)
        {
            // Outputs are reset before the callback so callers get all=false and cameras=null when
            // no callback is registered.
            bool ret = false;
            all = false;
            cameras = null;

            // Reading and calling the field is not synchronized; a setter running on another
            // thread may null it between the check and the call.
            if (callbackfuncGetAvailableCamera != null)
            {
                ret = callbackfuncGetAvailableCamera(out all, out cameras);
            }

            return ret;
        }

        /// <summary>
        /// Get available command information from plugin
        /// </summary>
        /// <param name="commands">Command list</param>
        /// <returns>Error code</returns>
        public bool GetAvailableCommands(out Collection<string> commands)
        {
            bool ret = false;
            commands = null;

            if (callbackfuncGetAvailableCommands != null)
            {
                ret = callbackfuncGetAvailableCommands(out commands);
            }

            return ret;
        }

        /// <summary>
        /// Get available option information from plugin
        /// </summary>
        /// <param name="options">Option list</param>
        /// <returns>Error code</returns>
        public bool GetAvailableOptions(out Collection<int> options)
        {
            bool ret = false;
            options = null;

            if (callbackfuncGetAvailableOptions != null)
            {
                ret = callbackfuncGetAvailableOptions(out options);
            }

            return ret;
            
        }
        
        /// <summary>
        /// Notice that the DB information has been updated
        /// </summary>
        /// <returns>Error code  ExternalAnalyzedResult</returns>
        public int NotifySettings()
        {
            // -1 means no handler is registered; this lies outside ExternalAnalyzedResult, whose
            // values start at 0.
            int ret = -1;
            if (callbackfuncNotifySetting != null)
            {
                ret = callbackfuncNotifySetting();
            }
            return ret;
        }
        
        /// <summary>
        /// Request camera image from plugin
        /// </summary>
        /// <param name="cameraId">Camera ID</param>
        /// <param name="bitmapImage">Bitmap image data</param>
        /// <returns>Error code</returns>
        public bool GetImage(int cameraId, out Bitmap bitmapImage)
        {
            bool ret = false;
            // bitmapImage stays null whenever the call returns false without a callback; the
            // caller owns and disposes any returned Bitmap.
            bitmapImage = null;

            if (callbackfuncGetImage != null)
            {
                ret = callbackfuncGetImage(cameraId, out bitmapImage);
            }

            return ret;
        }

        /// <summary>
        /// Register the callback function to retrieve available command information
        /// </summary>
        /// <param name="_func">Callback function</param>
        public void setCallbackGetAvailableCommands(callbackGetAvailableCommands _func)
        {
            // Passing null unregisters the callback, and the matching getter then returns its
            // default failure result.
            callbackfuncGetAvailableCommands = _func;
        }

        /// <summary>
        /// Register the callback function to retrieve available camera information
        /// </summary>
        /// <param name="_func">Callback function</param>
        public void setCallbackGetAvailableCameras(callbackGetAvailableCameras _func)
        {
            callbackfuncGetAvailableCamera = _func;
        }

        /// <summary>
        /// Register the callback function to retrieve available option information
        /// </summary>
        /// <param name="_func">Callback function</param>
        public void setCallbackGetAvailableOptions(callbackGetAvailableOptions _func)
        {
            callbackfuncGetAvailableOptions = _func;
        }

        /// <summary>
        /// Register the callback function to notify that the DB information has been updated
        /// </summary>
        /// <param name="_func">Callback function</param>
        public void setCallbackNotifySetting(callbackNotifySetting _func)
        {
            callbackfuncNotifySetting = _func;
        }

        /// <summary>
        /// Register the callback function that requests a camera image
        /// </summary>
        /// <param name="_func">Callback function</param>
        public void setCallbackGetImage(callbackGetImage _func)
        {
            callbackfuncGetImage = _func;
        }
        
        //Object to synchronize
        private static object _syncRoot = new Object();
    }
}
