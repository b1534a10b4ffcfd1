/*
 * Exposes registry string and int reads and writes, saving, reloading and plugin entry listing,
 * adding and removing over .NET Remoting, while holding no registry logic of its own. Each public
 * method raises a matching event and returns whatever the subscribed handler returns, so the
 * hosting process must attach handlers before remote clients call in. The lease is set so the
 * remoted instance does not expire.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;


namespace Lorvolin.Bus.Asx.Logic.RegistryRemoteObject
{
    public class RegistryRemoteObject : MarshalByRefObject
    {
        //================================================
        #region ╅╅Initialize

        public override object InitializeLifetimeService()
        {
            ILease _lease = (ILease)base.InitializeLifetimeService();
            // Lease properties can only be changed while the lease is still Initial; setting them
            // on an active lease throws.
            if (_lease.CurrentState == LeaseState.Initial)
            {
                // A zero initial lease time gives the object an infinite lifetime, so the
                // server-side instance and its event subscriptions survive between client calls.
                _lease.InitialLeaseTime = TimeSpan.Zero;
            }
            return _lease;
        }
        #endregion

        //================================================
        #region ╅╅GetStringRegistry

        public delegate string GetStringRegistryHandler(string keyName, string valueName);
        public event GetStringRegistryHandler GetStringRegistryRemote;
        public string GetStringRegistry(string keyName, string valueName)
        {
            // With several handlers attached, all run and the last one's value is returned; with
            // none attached, invoking the null event throws NullReferenceException.
            return GetStringRegistryRemote(keyName, valueName);
        }
        #endregion

        //================================================
        #region ╅╅SetStringRegistry

        public delegate void SetStringRegistryHandler(string keyName, string valueName, string value);
        public event SetStringRegistryHandler SetStringRegistryRemote;
        public void SetStringRegistry(string keyName, string valueName, string value)
        {
            // Arguments go to the handler unchanged; key and value names are not checked here.
            SetStringRegistryRemote(keyName, valueName, value);
        }
        #endregion

        //================================================
        #region ╅╅GetIntRegistry

        public delegate int GetIntRegistryHandler(string keyName, string valueName);
        public event GetIntRegistryHandler GetIntRegistryRemote;
        public int GetIntRegistry(string keyName, string valueName)
        {
            // The same last-handler rule decides the returned int.
            return GetIntRegistryRemote(keyName, valueName);
        }
        #endregion

        //================================================
        #region ╅╅SetIntRegistry

        public delegate void SetIntRegistryHandler(string keyName, string valueName, int value);
        public event SetIntRegistryHandler SetIntRegistryRemote;
        public void SetIntRegistry(string keyName, string valueName, int value)
        {
            SetIntRegistryRemote(keyName, valueName, value);
        }
        #endregion

        //================================================
        #region ╅╅SaveRegistry

        public delegate void SaveRegistryHandler(string keyName);
        public event SaveRegistryHandler SaveRegistryRemote;
        public void SaveRegistry(string keyName)
        {
            // Only the key name is passed, so the handler decides what saving that key involves.
            SaveRegistryRemote(keyName);
        }
        #endregion

        //================================================
        #region ╅╅ReloadRegistry

        public delegate void ReloadRegistryHandler();
        public event ReloadRegistryHandler ReloadRegistryRemote;
        public void ReloadRegistry()
        {
            // No arguments are passed, so the handler alone decides what gets reloaded.
            ReloadRegistryRemote();
        }
        #endregion

        //================================================
        #region ╅╅GetPluginRegistry

        public delegate bool GetPluginRegistryHandler(out Dictionary<string, string> dicValue);
        public event GetPluginRegistryHandler GetPluginRegistryRemote;
        public bool GetPluginRegistry(out Dictionary<string, string> dicValue)
        {
            // The out dictionary holds whatever the last handler assigned, and the bool comes from
            // that same handler.
            return GetPluginRegistryRemote(out dicValue);
        }
        #endregion

        //================================================
        #region ╅╅SetPluginRegistry

        public delegate bool SetPluginRegistryHandler(string vendor, string name);
        public event SetPluginRegistryHandler SetPluginRegistryRemote;
        public bool SetPluginRegistry(string vendor, string name)
        {
            // The bool is the handler's result for this vendor and name pair.
            return SetPluginRegistryRemote(vendor, name);
        }
        #endregion

        //================================================
        #region ╅╅DelPluginRegistry

        public delegate bool DelPluginRegistryHandler(string vendor, string name);
        public event DelPluginRegistryHandler DelPluginRegistryRemote;
        public bool DelPluginRegistry(string vendor, string name)
        {
            // The bool is the handler's result for removing this vendor and name pair.
            return DelPluginRegistryRemote(vendor, name);
        }
        #endregion
    }
}
