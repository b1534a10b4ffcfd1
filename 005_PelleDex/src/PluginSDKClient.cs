/*
 * Plug-in side of the named-pipe link. RegisterClient opens a duplex channel with this object as
 * the callback target, and keeps that channel for requests only once the host accepts its name
 * through Init. The request methods then forward to the host service. The host's notifications
 * arrive on the callback methods and are relayed to the public delegate fields, which PluginSDKAPI
 * fills.
 */
using System;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Collections.ObjectModel;

namespace PelleDex
{
    public class PluginSDKClient : IASM300PluginCallbackService
    {
        private DuplexChannelFactory<IASM300PluginService> factory;
        /// <summary>
        /// Set only after Init returns true. It stays null before the background registration
        /// finishes and after a refused or failed registration.
        /// </summary>
        private IASM300PluginService proxy;

        public NotifyClientMsgExternalCGI onMsgExternalCGI;

        public NotifyClientMsgDisplay onMsgDisplay;

        public NotifyClientMsgSettingChange onMsgSettingChange;

        public NotifyClientMsgScalingChange onMsgScalingChange;

        public NotifyClientMsgTerminateProcess onTerminateProcess;

        public void RegisterClient(string name)
        {
            // The connection is made on a thread-pool task, so this method returns before proxy is
            // set, and the caller learns nothing of success or failure.
            Task loginTask = Task.Run(() => 
            {
                // Wrapping this object in the InstanceContext routes the host's callbacks to the
                // methods below.
                InstanceContext context = new InstanceContext(this);
                NetNamedPipeBinding binding = new NetNamedPipeBinding();
                // Must match the address that PluginSDKServer opens the host on.
                EndpointAddress endpoint = new EndpointAddress("net.pipe://localhost/ASM300PluginService");
                factory = new DuplexChannelFactory<IASM300PluginService>(context, binding, endpoint);
                IASM300PluginService channel = factory.CreateChannel();
                // Init registers the name with the host, which rejects a name that is already
                // registered. A refused or failed Init leaves proxy null.
                try
                {
                    if (!channel.Init(name))
                    {
                        factory.Abort();
                        return;
                    }
                }
                catch (Exception)
                {
                    factory.Abort();
                    return;
                }
                proxy = channel;
            });
        }
     
        public void sendMsg(string msg)
        {
            proxy.ProcessData(msg);
        }

        /// <summary>
        /// Reports false, with all set to false and cameras null, both when there is no proxy and
        /// when the call throws.
        /// </summary>
        public bool GetAvailableCameras(out bool all, out Collection<int> cameras)
        {
            bool ret = false;
            if (proxy != null)
            {
                try
                {
                    var destCamera = proxy.GetAvailableCameras();
                    all = destCamera.all;
                    cameras = destCamera.cameras;
                    ret = true;
                }
                catch (Exception)
                {
                    all = false;
                    cameras = null;
                    ret = false;
                }
            }
            else
            {
                all = false;
                cameras = null;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// This method and the next two return null or -1 when there is no proxy, but exceptions
        /// from the call itself reach the caller.
        /// </summary>
        public Collection<string> GetAvailableCommands()
        {
            if (proxy != null)
            {
                return proxy.GetAvailableCommands();
            }
            else
            {
                return null;
            }
        }

        public Collection<int> GetAvailableOptions()
        {
            if (proxy != null)
            {
                return proxy.GetAvailableOptions();
            }
            else
            {
                return null;
            }
        }

        public int NotifySetting()
        {
            if (proxy != null)
            {
                return proxy.NotifySetting();
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// These three call the proxy without a null check, so they throw if registration has not
        /// set it. PluginSDKAPI catches that and returns -99 for Live and Play, or false for the
        /// magnification.
        /// </summary>
        public int Live(int cameraId, int monitor)
        {
            return proxy.Live(cameraId, monitor);
        }

        public int Play(int cameraId, DateTime playTime)
        {
            return proxy.Play(cameraId, playTime);
        }

        public double GetDisplayMagnification()
        {
            return proxy.GetDisplayMagnification();
        }

        /// <summary>
        /// With no handler attached, the host receives 7 and a null error.
        /// </summary>
        public int NotifyClientExternalCGI(string msg, out string err)
        {
            if (onMsgExternalCGI != null)
            {
                return onMsgExternalCGI(msg, out err);
            }
            err = null;
            return 7;
        }

        public void NotifyClientDisplay()
        {
            if (onMsgDisplay != null)
            {
                onMsgDisplay();
            }
        }

        public void NotifyClientSettingChange()
        {
            if(onMsgSettingChange != null)
            {
                onMsgSettingChange();
            }
        }

        public void NotifyClientScalingChange(double scale)
        {
            if(onMsgScalingChange != null)
            {
                onMsgScalingChange(scale);
            }
        }

        /// <summary>
        /// Called by the host's Close before it drops this plug-in's name.
        /// </summary>
        public void TerminateProcess()
        {
            if (onTerminateProcess != null)
            {
                onTerminateProcess();
            }
        }
    }
}
