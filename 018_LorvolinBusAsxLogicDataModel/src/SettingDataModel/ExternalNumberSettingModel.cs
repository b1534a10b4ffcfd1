using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of the parameters in the camera number setting screen
    /// </summary>
    [Serializable]
    public class ExternalNumberSettingModel
    {
        /// <summary>
        /// List of the information of cameras arranged on the external based on the display order
        /// </summary>
        private Collection<ExternalCameraNumberSettingModel> _colExternalCameraNumberSettingModel = new Collection<ExternalCameraNumberSettingModel>();

        /// <summary>
        /// List of the information of groups arranged on external operation screen based on the display order
        /// </summary>
        private Collection<ExternalGroupNumberSettingModel> _colExternalGroupNumberSettingModel = new Collection<ExternalGroupNumberSettingModel>();

        /// <summary>
        /// List of the information of sequences arranged on external operation screen based on the display order
        /// </summary>
        private Collection<ExternalSequenceNumberSettingModel> _colExternalSequenceNumberSettingModel = new Collection<ExternalSequenceNumberSettingModel>();

        /// <summary>
        /// Gets or sets List of the information of cameras arranged on the external based on the display order
        /// </summary>
        public Collection<ExternalCameraNumberSettingModel> ColExternalCameraNumberSettingModel
        {
            // The getter hands out the live collection, so callers that add or remove entries
            // change this model directly; order in the list is the display order.
            get
            {
                return this._colExternalCameraNumberSettingModel;
            }

            set
            {
                // Assigning replaces the collection reference without copying, and null is
                // accepted, so later readers of this property may receive null.
                this._colExternalCameraNumberSettingModel = value;
            }
        }

        /// <summary>
        /// Gets or sets List of the information of groups arranged on external operation screen based on the display order
        /// </summary>
        public Collection<ExternalGroupNumberSettingModel> ColExternalGroupNumberSettingModel
        {
            // Returns the stored collection itself; edits made through it are not isolated from
            // this model.
            get
            {
                return this._colExternalGroupNumberSettingModel;
            }

            set
            {
                // No null check or copy is made here, so the caller keeps sharing the collection
                // it passed in.
                this._colExternalGroupNumberSettingModel = value;
            }
        }

        /// <summary>
        /// Gets or sets List of the information of sequences arranged on external operation screen based on the display order
        /// </summary>
        public Collection<ExternalSequenceNumberSettingModel> ColExternalSequenceNumberSettingModel
        {
            // Returns the stored collection itself; list position is what gives each sequence its
            // display order.
            get
            {
                return this._colExternalSequenceNumberSettingModel;
            }

            set
            {
                // The reference is stored as given, so a null value replaces the empty default
                // collection.
                this._colExternalSequenceNumberSettingModel = value;
            }
        }
    }

    /// <summary>
    /// Model of the parameters in the camera number setting screen
    /// </summary>
    [Serializable]
    public class ExternalCameraNumberSettingModel
    {
        /// <summary>
        /// External operation screen camera ID
        /// </summary>
        private int _externalCameraId;

        /// <summary>
        /// Camera ID
        /// </summary>
        private int _cameraId;

        /// <summary>
        /// Camera name
        /// </summary>
        private string _cameraName;

        /// <summary>
        /// Equipment ID 
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// Equipment name
        /// </summary>
        private string _equipmentName;

        /// <summary>
        /// Name of camera information catalog file storing Equipment information 
        /// </summary>
        private string _equipmentCatalogName;

        /// <summary>
        /// Name of camera information catalog file storing camera information 
        /// </summary>
        private string _cameraCatalogName;

        /// <summary>
        /// Version number of camera information catalog file storing equipment information 
        /// </summary>
        private string _equipmentVersion;

        /// <summary>
        /// Version number of camera information catalog file Storing equipment information 
        /// </summary>
        private string _cameraVersion;

        /// <summary>
        /// Gets or sets Camera ID for the external operation screen
        /// </summary>
        public int ExternalCameraId
        {
            get
            {
                // This number is the one used on the external operation screen and is held
                // separately from the camera ID below.
                return this._externalCameraId;
            }

            set
            {
                this._externalCameraId = value;
            }
        }

        /// <summary>
        /// Gets or sets Camera ID 
        /// </summary>
        public int CameraId
        {
            get
            {
                // The camera ID is stored independently of the external number, so both must be
                // set for an entry to link a screen number to a camera.
                return this._cameraId;
            }

            set
            {
                this._cameraId = value;
            }
        }

        /// <summary>
        /// Gets or sets Camera name 
        /// </summary>
        public string CameraName
        {
            get
            {
                return this._cameraName;
            }

            set
            {
                this._cameraName = value;
            }
        }

        /// <summary>
        /// Gets or sets Equipment ID 
        /// </summary>
        public int EquipmentId
        {
            get
            {
                // The equipment ID is kept alongside the camera ID; nothing here checks that the
                // two belong together.
                return this._equipmentId;
            }

            set
            {
                this._equipmentId = value;
            }
        }

        /// <summary>
        /// Gets or sets Equipment name 
        /// </summary>
        public string EquipmentName
        {
            get
            {
                return this._equipmentName;
            }

            set
            {
                this._equipmentName = value;
            }
        }

        /// <summary>
        /// Gets or sets Name of camera information catalog file storing equipment information 
        /// </summary>
        public string EquipmentCatalogName
        {
            get
            {
                // Catalog name and version are stored as plain strings with no default, so they
                // stay null until assigned.
                return this._equipmentCatalogName;
            }

            set
            {
                this._equipmentCatalogName = value;
            }
        }

        /// <summary>
        /// Gets or sets Name of camera information catalog file storing equipment information 
        /// </summary>
        public string CameraCatalogName
        {
            get
            {
                // Although the field comment speaks of camera information, the property comment
                // names equipment information; the value is returned exactly as stored.
                return this._cameraCatalogName;
            }

            set
            {
                this._cameraCatalogName = value;
            }
        }

        /// <summary>
        /// Gets or sets Version number of camera information catalog file storing equipment information 
        /// </summary>
        public string EquipmentVersion
        {
            get
            {
                return this._equipmentVersion;
            }

            set
            {
                this._equipmentVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets Version number of camera information catalog file storing equipment information 
        /// </summary>
        public string CameraVersion
        {
            get
            {
                // Returned as stored; it starts as null when never set.
                return this._cameraVersion;
            }

            set
            {
                this._cameraVersion = value;
            }
        }
    }

    /// <summary>
    /// Model of the parameters in the group number setting screen
    /// </summary>
    [Serializable]
    public class ExternalGroupNumberSettingModel
    {
        /// <summary>
        /// External operation screen group ID
        /// </summary>
        private int _externalGroupId;

        /// <summary>
        /// Camera group ID
        /// </summary>
        private int _groupId;

        /// <summary>
        /// Camera group name
        /// </summary>
        private string _groupName;

        /// <summary>
        /// Number of partitions
        /// </summary>
        private int _screenCount;

        /// <summary>
        /// Gets or sets External operation screen group ID
        /// </summary>
        public int ExternalGroupId
        {
            get
            {
                // This number belongs to the external operation screen and is kept apart from the
                // camera group ID.
                return this._externalGroupId;
            }

            set
            {
                this._externalGroupId = value;
            }
        }

        /// <summary>
        /// Gets or sets Camera group ID
        /// </summary>
        public int GroupId
        {
            get
            {
                return this._groupId;
            }

            set
            {
                this._groupId = value;
            }
        }

        /// <summary>
        /// Gets or sets Camera group name
        /// </summary>
        public string GroupName
        {
            get
            {
                return this._groupName;
            }

            set
            {
                this._groupName = value;
            }
        }

        /// <summary>
        /// Gets or sets Number of partitions
        /// </summary>
        public int ScreenCount
        {
            get
            {
                // Partition count is a plain int with no range check; zero or negative values are
                // stored as given.
                return this._screenCount;
            }

            set
            {
                this._screenCount = value;
            }
        }
    }

    /// <summary>
    /// Model of the parameters in the sequence number setting screen
    /// </summary>
    [Serializable]
    public class ExternalSequenceNumberSettingModel
    {
        /// <summary>
        /// External operation screen sequence ID
        /// </summary>
        private int _externalSequenceId;

        /// <summary>
        /// Group camera display order
        /// </summary>
        private int _sequenceSeq;

        /// <summary>
        /// Group camera order name
        /// </summary>
        private string _sequenceName;

        /// <summary>
        /// Gets or sets External operation screen sequence ID
        /// </summary>
        public int ExternalSequenceId
        {
            get
            {
                // This number is kept separately from the sequence number it is paired with.
                return this._externalSequenceId;
            }

            set
            {
                this._externalSequenceId = value;
            }
        }

        /// <summary>
        /// Gets or sets Group camera display order
        /// </summary>
        public int SequenceSeq
        {
            get
            {
                // Pairs the external number with a sequence by this value; nothing here enforces
                // uniqueness.
                return this._sequenceSeq;
            }

            set
            {
                this._sequenceSeq = value;
            }
        }

        /// <summary>
        /// Gets or sets Group camera order name
        /// </summary>
        public string SequenceName
        {
            get
            {
                return this._sequenceName;
            }

            set
            {
                this._sequenceName = value;
            }
        }
    }
}
