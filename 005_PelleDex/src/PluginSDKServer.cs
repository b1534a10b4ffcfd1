/*
 * The host program's side of the link. It opens ASM300PluginService on the local named-pipe
 * address that PluginSDKClient dials, relays OnMsg messages to onMsg, and wraps the static notify
 * methods by plug-in name.
 */
using System;
using System.ServiceModel;

namespace PelleDex
{
    public class PluginSDKServer: IDisposable
    {
        public delegate void NotifyMsg(string msg);

        public NotifyMsg onMsg;

        private ServiceHost host;

        public bool RegisterPluginServer()
        {
            host = new ServiceHost(typeof(ASM300PluginService),new Uri("net.pipe://localhost/ASM300PluginService") );
            NetNamedPipeBinding pipebinding = new NetNamedPipeBinding();
            // Messages of up to 3,000,000 bytes are accepted, and the infinite receive timeout
            // keeps idle plug-in sessions from being closed for inactivity.
            pipebinding.MaxBufferSize = 3000000;
            pipebinding.MaxReceivedMessageSize = 3000000;
            pipebinding.ReceiveTimeout = TimeSpan.MaxValue;
            host.AddServiceEndpoint(typeof(IASM300PluginService), pipebinding, string.Empty);
            host.Open();

            // The handler is attached to the static event, so it hears messages from every service
            // instance. It is added again on each call.
            ASM300PluginService.OnMsg += ASM300PluginService_OnMsg;
            return true;
        }

        public int sendExternalCGI(string clientName, string msg, out string err)
        {
            return ASM300PluginService.NotifyClientExternalCGI(clientName, msg, out err);
        }

        public int sendSettingChange(string clientName)
        {
            return ASM300PluginService.NotifyClientSettingChange(clientName);
        }

        public int sendScalingChange(string clientName, double scale)
        {
            return ASM300PluginService.NotifyClientScalingChange(clientName, scale);
        }

        private void ASM300PluginService_OnMsg(string msg)
        {
            if (onMsg != null)
            {
                onMsg(msg);
            }
        }

        /// <summary>
        /// Close and Dispose both close the host and clear the field, so a second call to either
        /// does nothing.
        /// </summary>
        public void Close()
        {
            if(host != null)
            {
                host.Close();
                host = null;
            }
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (host != null)
                {
                    host.Close();
                    host = null;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
