/*
 * Carries a reason code and the equipment and camera IDs along with the message for rejected
 * received data, so whoever catches it can tell which device sent the data and why. All three
 * values are set once in the constructor and exposed read-only.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.AsServices {
    // InvalidReceivedDataException
    public class InvalidReceivedDataException : Exception {
        private InvalidReceivedDataReason _reason;
        private int _equipmentId;
        private int _cameraId;

        public InvalidReceivedDataException(string message,
            InvalidReceivedDataReason reason, int equipmentId, int cameraId)
            : base(message) {
            _reason = reason;
            _equipmentId = equipmentId;
            _cameraId = cameraId;
        } // InvalidReceivedDataException()

        public InvalidReceivedDataReason Reason {
            get { return _reason; }
        } // Reason

        public int EquipmentId {
            get { return _equipmentId; }
        } // EquipmentId

        public int CameraId {
            get { return _cameraId; }
        } // CameraId
    } // InvalidReceivedDataException
}
