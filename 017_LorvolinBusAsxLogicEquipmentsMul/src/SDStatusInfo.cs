/*
 * Reads and writes the SD card status for streams 1 and 2, stored as two separate fields on the
 * shared camera component. Any other stream number reads as 0, and writes to it are ignored.
 */
using System;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// SDカードのステータス管理クラス
    /// </summary>
    public class SDStatusInfo : ISDStatus, ICommand
    {
        private MultiSensorCameraComponent _equipment;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="equipment"></param>
        public SDStatusInfo(IEquipment equipment)
        {

            // The cast throws InvalidCastException at construction if the equipment is another
            // type, while a null equipment passes here and fails only on the first status call.
            _equipment = (MultiSensorCameraComponent)equipment;
        }

        /// <summary>
        /// SDカードのステータスを取得。
        /// </summary>
        /// <param name="streamNo"></param>
        /// <returns></returns>
        public Int32 GetSDStatus(Int32 streamNo)
        {
            Int32 retValue = 0;
            switch (streamNo)
            {
                case 1:
                    retValue = _equipment.SDStreamStatus1;
                    break;
                case 2:
                    retValue = _equipment.SDStreamStatus2;
                    break;
                // For example, streamNo 3 returns 0, which the caller cannot tell apart from a
                // stored status of 0.
                default:
                    retValue = 0;
                    break;
            }

            return retValue;
        }
        /// <summary>
        /// SDカードのステータスを設定。
        /// </summary>
        /// <param name="streamNo"></param>
        /// <param name="SDStatus"></param>
        public void SetSDStatus(Int32 streamNo, Int32 SDStatus)
        {
            // With no default case, an unknown stream number leaves both status fields unchanged
            // and raises no error.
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
