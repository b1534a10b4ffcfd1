/*
 * Reads and writes the SD status of streams 1 and 2 for a fisheye camera. Each call forwards to
 * the SDStreamStatus1 or SDStreamStatus2 property of the component given at construction.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    public class SDStatusInfo : ISDStatus, ICommand
    {
        private FishEyeCameraComponent _equipment;

        public SDStatusInfo(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any other equipment type, so a wrong type
            // fails here rather than later.
            _equipment = (FishEyeCameraComponent)equipment;
        }

        public int GetSDStatus(int streamNo)
        {
            int SDStatus = 0;
            // Only streams 1 and 2 are mapped; any other number, such as 0 or 3, reads as 0.
            switch (streamNo)
            {
                case 1:
                    SDStatus = _equipment.SDStreamStatus1;
                    break;
                case 2:
                    SDStatus = _equipment.SDStreamStatus2;
                    break;
                default:
                    SDStatus = 0;
                    break;
            }
            return SDStatus;
        }

        public void SetSDStatus(int streamNo, int SDStatus)
        {
            // Stream numbers other than 1 or 2 fall through with no error, and the value is
            // discarded.
            switch (streamNo)
            {
                case 1:
                    _equipment.SDStreamStatus1 = SDStatus;
                    break;
                case 2:
                    _equipment.SDStreamStatus2 = SDStatus;
                    break;
            }
        }
    }

}
