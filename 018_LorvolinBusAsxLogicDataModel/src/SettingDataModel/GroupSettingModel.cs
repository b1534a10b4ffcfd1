using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of group camera summary information
    /// </summary>
    [Serializable]
    public class GroupSettingInfoModel
    {
        /// <summary>
        /// Camera ID
        /// </summary>
        private int _cameraId;

        /// <summary>
        /// Camera name
        /// </summary>
        private string _cameraName;

        /// <summary>
        /// Area number
        /// </summary>
        private int _areaNo;

        /// <summary>
        /// ID of the equipment which the camera belongs
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// Equipment name
        /// </summary>
        private string _equipmentName;

        /// <summary>
        /// Gets or sets Camera ID 
        /// </summary>
        public int CameraId
        {
            get
            {
                // Holds one camera of a group; the area number and equipment are kept with it.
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
        /// Gets or sets Area number
        /// </summary>
        public int AreaNo
        {
            get
            {
                // Area number is a plain int with no range check against the group's screen count.
                return this._areaNo;
            }

            set
            {
                this._areaNo = value;
            }
        }

        /// <summary>
        /// Gets or sets ID of the equipment which the camera belongs 
        /// </summary>
        public int EquipmentId
        {
            get
            {
                // The equipment ID and name are stored independently; nothing checks that they
                // match.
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
    }

    /// <summary>
    /// Model of the parameters indicating group camera association
    /// </summary>
    [Serializable]
    public class GroupSettingModel
    {
        /// <summary>
        /// Collection of the cameras belonging to the group
        /// </summary>
        private Collection<GroupSettingInfoModel> _settingInfoCollection = new Collection<GroupSettingInfoModel>();

        /// <summary>
        /// The camera group seq
        /// </summary>
        private int _cameraGroupSeq;

        /// <summary>
        /// The group name
        /// </summary>
        private string _groupName;

        /// <summary>
        /// Division number
        /// </summary>
        private int _screenCount;

        /// <summary>
        /// The group detail
        /// </summary>
        private string _groupDetail;

        /// <summary>
        /// Gets or sets Camera group seq
        /// </summary>
        public int CameraGroupSeq
        {
            get
            {
                // The group number identifies the group; nothing here checks it for uniqueness.
                return this._cameraGroupSeq;
            }

            set
            {
                this._cameraGroupSeq = value;
            }
        }

        /// <summary>
        /// Gets or sets Group name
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
        /// Gets or sets Division number
        /// </summary>
        public int ScreenCount
        {
            get
            {
                // Screen count is a plain int; nothing limits how many cameras the collection may
                // hold relative to it.
                return this._screenCount;
            }

            set
            {
                this._screenCount = value;
            }
        }

        /// <summary>
        /// Gets or sets Group detail
        /// </summary>
        public string GroupDetail
        {
            get
            {
                return this._groupDetail;
            }

            set
            {
                this._groupDetail = value;
            }
        }

        /// <summary>
        /// Gets Setting information collection
        /// </summary>
        public Collection<GroupSettingInfoModel> SettingInfoCollection
        {
            get
            {
                // Get-only, so the collection is never replaced or null; callers change membership
                // by editing it in place.
                return this._settingInfoCollection;
            }
        }
    }
}
