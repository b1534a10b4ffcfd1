/*
 * VideoCtrs groups video ActiveX controls under one equipment ID and area number, and each
 * constructor seeds its list with exactly one control. MainApEquipmentEventArgs carries a camera
 * name, ID and channel plus an equipment name, ID and type, all fixed at construction and exposed
 * through getters only. MainApEquipmentAuxEventArgs adds an aux number and a boolean operation
 * type, and hands the six shared values to the base constructor.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public class VideoCtrs
    {
        public int EquipmentId;
        public int AreaNo;
        /// <summary>
        /// The list is created at declaration, so both constructors can add their first control
        /// without a null check; it holds one entry right after construction.
        /// </summary>
        public List<IVideoActiveX> iVideoActiveX = new List<IVideoActiveX>();

        public VideoCtrs(int equipmentId, int areaNo, IVideoActiveX iVideo)
        {
            EquipmentId = equipmentId;
            AreaNo = areaNo;
            iVideoActiveX.Add(iVideo);
        }

        public VideoCtrs(int equipmentId, IVideoActiveX iVideo)
        {
            EquipmentId = equipmentId;
            // The area is fixed at 0 here, e.g. new VideoCtrs(5, v) gives EquipmentId 5, AreaNo 0
            // and a one-element list.
            AreaNo = 0;
            iVideoActiveX.Add(iVideo);
        }
    }

    /// <summary>
    /// MainAPから表示要求イベントのパラメータコピー用
    /// </summary>
    public class MainApEquipmentEventArgs : EventArgs
    {
        private string _cameraName;
        private int _cameraId;
        private int _cameraCh;
        private string _equipmentName;
        private int _equipmentId;
        private int _equipmentType;

        public MainApEquipmentEventArgs(string cameraName, int cameraId, int cameraCh,
                                    string equipmentName, int equipmentId, int equipmentType)
        {
            _cameraName = cameraName;
            _cameraId = cameraId;
            _cameraCh = cameraCh;
            _equipmentName = equipmentName;
            _equipmentId = equipmentId;
            _equipmentType = equipmentType;
        }

        public string CameraName
        {
            get { return _cameraName; }
        }

        public int CameraId
        {
            get { return _cameraId; }
        }

        public int CameraCh
        {
            get { return _cameraCh; }
        }

        public string EquipmentName
        {
            get { return _equipmentName; }
        }

        public int EquipmentId
        {
            get { return _equipmentId; }
        }

        public int EquipmentType
        {
            get { return _equipmentType; }
        }
    }

    /// <summary>
    /// MainAPからの補助装置ＩＦイベントのパラメータコピー用
    /// </summary>
    public class MainApEquipmentAuxEventArgs : MainApEquipmentEventArgs
    {
        private int _auxNo;
        private bool _auxOperationType;

        public MainApEquipmentAuxEventArgs(string cameraName, int cameraId, int cameraCh,
                                    string equipmentName, int equipmentId, int equipmentType, int auxNo, bool auxOpretionType)
            : base(cameraName, cameraId, cameraCh, equipmentName, equipmentId, equipmentType)
        {
            _auxNo = auxNo;
            // Stores the final constructor argument; the base class has already set the six shared
            // fields.
            _auxOperationType = auxOpretionType;
        }

        public int AuxNo
        {
            get { return _auxNo; }
        }

        public bool AuxOperationType
        {
            get { return (_auxOperationType); }
        }
    }
}
