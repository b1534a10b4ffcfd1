using System;
using System.Runtime.Remoting;

namespace PelleDex
{
    /// <summary>
    /// Remoting object design
    /// Implementation of the actual object called between AP
    /// </summary>
    public class ASMServiceManagerPluginRemoteObject : MarshalByRefObject
    {
        /// <summary>
        /// These delegate types form the remoting surface; the host process assigns handlers to the
        /// public fields below, and plugins reach them through a proxy.
        /// </summary>
        public delegate bool StartServiceHandler( string name );
        public delegate bool StopServiceHandler ( string name );
        public delegate bool GetServiceStatusHandler( string name );

        public StartServiceHandler StartServiceRemote;
        public StopServiceHandler  StopServiceRemote;
        public GetServiceStatusHandler GetServiceStatusRemote;

        /// <summary>
        /// A zero initial lease time gives the object an infinite lease, so the remoting lifetime
        /// manager never disconnects it while plugins still hold proxies.
        /// </summary>
        public override object InitializeLifetimeService( )
        {
            System.Runtime.Remoting.Lifetime.ILease Lifetime =(System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
            // The lease can only be changed while in the Initial state; setting it later throws,
            // so the check guards a second call.
            if ( Lifetime.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial )
            {
                Lifetime.InitialLeaseTime = TimeSpan.Zero;
            }
            return Lifetime;
        }

        /// <summary>
        /// Start service
        /// </summary>
        /// <param name="name">Service name</param>
        /// <returns>Processing result</returns>
        public bool StartService( string name)
        {
            // No null check: if the host never assigned the handler, this throws
            // NullReferenceException, which remoting carries back to the caller.
            return StartServiceRemote( name );
        }
        
        /// <summary>
        /// Stop service
        /// </summary>
        /// <param name="name">Service name</param>
        /// <returns>Processing result</returns>
        public bool StopService ( string name )
        {
            return StopServiceRemote( name );
        }
        
        /// <summary>
        /// Get service status
        /// </summary>
        /// <param name="name">Service name</param>
        /// <returns>Processing result</returns>
        public bool GetServiceStatus ( string name )
        {
            return GetServiceStatusRemote( name );
        }
    }
}
