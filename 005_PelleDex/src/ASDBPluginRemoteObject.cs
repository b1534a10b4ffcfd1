using System;
using System.Runtime.Remoting;
using System.Collections.ObjectModel;

namespace PelleDex
{
    /// <summary>
    /// Remote object design
    /// Implementation of actual object called between APs
    /// </summary>
    public class ASDBPluginRemoteObject : MarshalByRefObject
    {
        /// <summary>
        /// Handler types for each query; the host assigns the public fields below, and these
        /// wrappers forward calls to them unchanged.
        /// </summary>
        public delegate bool GetSystemInfoHandler( out BasicSettingModelSdk basicInfo );
        public delegate int GetEquipmentListHandler( out Collection<PluginSDKEquipmentModel> equipmentData );
        public delegate int GetCameraListHandler(int equipmentId, out Collection<PluginSDKCameraModel> cameraData );
        public delegate int GetIntRegistryHandler( string keyName, string valueName );
        public delegate string GetStringRegistryHandler( string keyName, string valueName );

        public GetSystemInfoHandler GetSystemInfoRemote;
        public GetEquipmentListHandler GetEquipmentListRemote;
        public GetCameraListHandler GetCameraListRemote;
        public GetIntRegistryHandler GetIntRegistryRemote;
        public GetStringRegistryHandler GetStringRegistryRemote;

        /// <summary>
        /// A zero initial lease gives an infinite lifetime, so the published object stays reachable
        /// for as long as plugins hold a proxy.
        /// </summary>
        public override object InitializeLifetimeService( )
        {
            System.Runtime.Remoting.Lifetime.ILease Lifetime =((System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService());
            // Lease properties are writable only in the Initial state; the check avoids an
            // exception if the lease was already activated.
            if ( Lifetime.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial )
            {
                Lifetime.InitialLeaseTime = TimeSpan.Zero;
            }
            return Lifetime;
        }

        /// <summary>
        /// Get system information
        /// </summary>
        /// <param name="basicInfo">System information</param>
        /// <returns>Processing result</returns>
        public bool GetSystemInfo( out BasicSettingModelSdk basicInfo )
        {
            // Calls the host handler directly; an unassigned handler throws NullReferenceException
            // back to the caller instead of returning false.
            return GetSystemInfoRemote( out basicInfo );
        }

        /// <summary>
        /// Get unit list information
        /// </summary>
        /// <param name="equipmentData">unit list information</param>
        /// <returns>Error code</returns>
        public int GetEquipmentList( out Collection<PluginSDKEquipmentModel> equipmentData)
        {
            return GetEquipmentListRemote( out equipmentData );
        }

        /// <summary>
        /// Get camera list information
        /// </summary>
        /// <param name="equipmentId">Device ID to get a list of cameras</param>
        /// <param name="cameraData">Camera list information</param>
        /// <returns>Error code</returns>
        public int GetCameraList(int equipmentId, out Collection<PluginSDKCameraModel> cameraData)
        {
            return GetCameraListRemote( equipmentId, out cameraData );
        }

        /// <summary>
        ///Get registry value (DWORD)
        /// </summary>
        /// <param name="keyName">key name</param>
        /// <param name="valueName">value name</param>
        /// <returns>Registry value if it can be acquired. If not, "-1"</returns>
        public int GetIntRegistry( string keyName, string valueName )
        {
            // The -1 sentinel on failure comes from the handler; it cannot be told apart from a
            // stored DWORD value of -1.
            return GetIntRegistryRemote( keyName, valueName );
        }

        /// <summary>
        ///Get registry value (String)
        /// </summary>
        /// <param name="keyName">key name</param>
        /// <param name="valueName">value name</param>
        /// <returns>Registry value if it can be acquired. If not, null</returns>
        public string GetStringRegistry( string keyName, string valueName )
        {
            return GetStringRegistryRemote( keyName, valueName );
        }
    }
}
