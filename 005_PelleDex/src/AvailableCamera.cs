/*
 * Carries the all flag and camera list that GetAvailableCameras returns across the pipe.
 */
using System.Collections.ObjectModel;
using System.ServiceModel;

namespace PelleDex
{
    [DataContractFormat]
    public class AvailableCamera
    {
        public bool all;
        public Collection<int> cameras;

    }
}
