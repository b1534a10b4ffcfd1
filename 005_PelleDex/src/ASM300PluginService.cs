/*
 * Hosts the named-pipe service that plug-in processes talk to, and lets the host program both
 * answer plug-in requests and push notifications back to them. All state is static, so every
 * service instance shares it. The host installs its handlers through the setCallback methods, and
 * each request operation forwards to the matching handler or returns a fixed default when none is
 * installed. A plug-in must call Init first, which stores its duplex callback channel under its
 * name. The static NotifyClient methods and Close look channels up by that name to call back into
 * the plug-in.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Collections.ObjectModel;

namespace PelleDex
{
    public class ASM300PluginService : IASM300PluginService
    {
        /// <summary>
        /// Handler types that the host installs. For the bool-returning ones the service ignores
        /// the return value and passes on only the out values.
        /// </summary>
        public delegate bool callbackGetAvailableCommands(out Collection<string> commands);

        public delegate bool callbackGetAvailableCameras(out bool all, out Collection<int> cameras);

        public delegate bool callbackGetAvailableOptions(out Collection<int> options);

        public delegate int callbackNotifySetting();

        public delegate double callbackGetDisplayMagnification();

        public delegate int callbackLive(int cameraId, int monitor);

        public delegate int callbackPlay(int cameraId, DateTime playTime);

        /// <summary>
        /// Installed handlers, one per request kind. Each is null until the matching setCallback
        /// method runs, and is then shared by every service instance.
        /// </summary>
        private static callbackGetAvailableCommands callbackfuncGetAvailableCommands = null;

        private static callbackGetAvailableCameras callbackfuncGetAvailableCamera = null;

        private static callbackGetAvailableOptions callbackfuncGetAvailableOptions = null;

        private static callbackNotifySetting callbackfuncNotifySetting = null;

        private static callbackGetDisplayMagnification callbackfuncGetDisplayMagnification = null;

        private static callbackLive callbackfuncLive = null;

        private static callbackPlay callbackfuncPlay = null;

        /// <summary>
        /// Raised by ProcessData with each incoming message. PluginSDKServer subscribes to it after
        /// it opens the host.
        /// </summary>
        public static NotifyMsg OnMsg = null;

        /// <summary>
        /// Maps a plug-in name to its callback channel. Every read or write goes through
        /// clientLock, so registrations, lookups and removals from separate calls do not
        /// interleave.
        /// </summary>
        private static Dictionary<string, IASM300PluginCallbackService> client = new Dictionary<string, IASM300PluginCallbackService>();

        private static readonly object clientLock = new object();

        /// <summary>
        /// Looks up a plug-in's callback channel under the lock that guards the name map.
        /// </summary>
        private static bool TryGetClient(string name, out IASM300PluginCallbackService channel)
        {
            lock (clientLock)
            {
                return client.TryGetValue(name, out channel);
            }
        }


        /// <summary>
        /// Must run inside a service operation, because it takes the caller's callback channel from
        /// OperationContext.Current. A name that is already registered is refused with false and
        /// the earlier channel is kept, so the name stays taken until Close removes it.
        /// </summary>
        public bool Init(string name)
        {
            lock (clientLock)
            {
                if (client.ContainsKey(name))
                {
                    return false;
                }
                client.Add(name, OperationContext.Current.GetCallbackChannel<IASM300PluginCallbackService>());
            }
            return true;
        }

        /// <summary>
        /// Asks the named plug-in to terminate, then forgets its channel. The callback runs outside
        /// the lock, so other lookups are not held while it waits. Any exception it throws is
        /// dropped, so the entry is still removed. Returns false for an empty or unknown name.
        /// </summary>
        public static bool Close(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            IASM300PluginCallbackService channel;
            if (!TryGetClient(name, out channel))
            {
                return false;
            }
            try
            {
                channel.TerminateProcess();
            }
            catch (Exception)
            {
            }
            lock (clientLock)
            {
                client.Remove(name);
            }
            return true;
        }

        /// <summary>
        /// Passes the message to OnMsg subscribers and echoes it back with the local time. For
        /// example, "ping" comes back as "ping:" followed by DateTime.Now in the current culture's
        /// format.
        /// </summary>
        public string ProcessData(string msg)
        {
            if (OnMsg != null)
            {
                OnMsg(msg);
            }
            return msg + ":" + DateTime.Now.ToString();
        }

        /// <summary>
        /// With no handler installed, the result has all set to false and a null camera list.
        /// </summary>
        public AvailableCamera GetAvailableCameras()
        {
            Collection<int> cameras = null;
            bool all = false;
            if (callbackfuncGetAvailableCamera != null)
            {
                callbackfuncGetAvailableCamera(out all, out cameras);
            }
            return new AvailableCamera
            {
                all = all,
                cameras = cameras
            };
        }

        /// <summary>
        /// This method and GetAvailableOptions return null when no handler is installed; otherwise
        /// they return whatever the handler wrote to its out parameter.
        /// </summary>
        public Collection<string> GetAvailableCommands()
        {
            Collection<string> commands = null;
            if (callbackfuncGetAvailableCommands != null)
            {
                callbackfuncGetAvailableCommands(out commands);
            }
            return commands;
        }

        public Collection<int> GetAvailableOptions()
        {
            Collection<int> options = null;
            if (callbackfuncGetAvailableOptions != null)
            {
                callbackfuncGetAvailableOptions(out options);
            }
            return options;
        }

        /// <summary>
        /// Defaults when no handler is installed: -1 here, -99 from Live and Play, and a
        /// magnification of 1 from GetDisplayMagnification.
        /// </summary>
        public int NotifySetting()
        {
            if (callbackfuncNotifySetting != null)
            {
                return callbackfuncNotifySetting();
            }
            return -1;
        }

        public int Live(int cameraId, int monitor)
        {
            if (callbackfuncLive != null)
            {
                return callbackfuncLive(cameraId, monitor);
            }
            return -99;
        }

        public int Play(int cameraId, DateTime playTime)
        {
            if (callbackfuncPlay != null)
            {
                return callbackfuncPlay(cameraId, playTime);
            }
            return -99;
        }

        public double GetDisplayMagnification()
        {
            if (callbackfuncGetDisplayMagnification != null)
            {
                return callbackfuncGetDisplayMagnification();
            }
            return 1;
        }

        /// <summary>
        /// Return codes shared by the NotifyClient methods: -1 for an empty name, and -2 for a name
        /// that never registered or was closed. Only this method reports a failed callback, as -3
        /// with the exception message in err; otherwise it returns whatever the plug-in returns.
        /// </summary>
        public static int NotifyClientExternalCGI(string name, string msg, out string err)
        {
            err = null;
            if (string.IsNullOrEmpty(name))
            {
                return -1;
            }
            IASM300PluginCallbackService channel;
            if (!TryGetClient(name, out channel))
            {
                return -2;
            }
            try
            {
                return channel.NotifyClientExternalCGI(msg, out err);
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return -3;
            }
        }

        /// <summary>
        /// Returns 0 once the name is found, even if the callback throws, because the exception is
        /// discarded. The same holds for the setting and scaling notifications below.
        /// </summary>
        public static int NotifyClientDisplay(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return -1;
            }
            IASM300PluginCallbackService channel;
            if (!TryGetClient(name, out channel))
            {
                return -2;
            }
            try
            {
                channel.NotifyClientDisplay();
            }
            catch (Exception)
            {
            }
            return 0;
        }

        public static int NotifyClientSettingChange(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return -1;
            }
            IASM300PluginCallbackService channel;
            if (!TryGetClient(name, out channel))
            {
                return -2;
            }
            try
            {
                channel.NotifyClientSettingChange();
            }
            catch (Exception)
            {
            }
            return 0;
        }

        public static int NotifyClientScalingChange(string name, double scale)
        {
            if (string.IsNullOrEmpty(name))
            {
                return -1;
            }
            IASM300PluginCallbackService channel;
            if (!TryGetClient(name, out channel))
            {
                return -2;
            }
            try
            {
                channel.NotifyClientScalingChange(scale);
            }
            catch (Exception)
            {
            }
            return 0;
        }

        /// <summary>
        /// Each setter replaces its handler outright; passing null restores the default result for
        /// that request.
        /// </summary>
        public static void setCallbackGetAvailableCommands(callbackGetAvailableCommands _func)
        {
            callbackfuncGetAvailableCommands = _func;
        }

        public static void setCallbackGetAvailableCameras(callbackGetAvailableCameras _func)
        {
            callbackfuncGetAvailableCamera = _func;
        }

        public static void setCallbackGetAvailableOptions(callbackGetAvailableOptions _func)
        {
            callbackfuncGetAvailableOptions = _func;
        }

        public static void setCallbackNotifySetting(callbackNotifySetting _func)
        {
            callbackfuncNotifySetting = _func;
        }

        public static void setCallbackGetDisplayMagnification(callbackGetDisplayMagnification _func)
        {
            callbackfuncGetDisplayMagnification = _func;
        }

        public static void setCallbackLive(callbackLive _func)
        {
            callbackfuncLive = _func;
        }

        public static void setCallbackPlay(callbackPlay _func)
        {
            callbackfuncPlay = _func;
        }
    }
}
