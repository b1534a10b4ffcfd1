using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of map arrangement information
    /// </summary>
    [Serializable]
    public class MapSettingInfoModel
    {
        /// <summary>
        /// The origin map seq
        /// </summary>
        private int _originMapSeq;

        /// <summary>
        /// The map icon status
        /// </summary>
        private int _mapIconStatus;

        /// <summary>
        /// The map XCoordinates
        /// </summary>
        private int _mapXCoordinates;

        /// <summary>
        /// The map YCoordinates
        /// </summary>
        private int _mapYCoordinates;

        /// <summary>
        /// The map display order
        /// </summary>
        private int _mapDisplayOrder;

        /// <summary>
        /// Gets or sets Origin map seq
        /// </summary>
        public int OriginMapSeq
        {
            get
            {
                // Refers to another map by its number; no check confirms that map exists.
                return this._originMapSeq;
            }

            set
            {
                this._originMapSeq = value;
            }
        }

        /// <summary>
        /// Gets or sets Map icon status
        /// </summary>
        public int MapIconStatus
        {
            get
            {
                return this._mapIconStatus;
            }

            set
            {
                this._mapIconStatus = value;
            }
        }

        /// <summary>
        /// Gets or sets Map XCoordinates
        /// </summary>
        public int MapXCoordinates
        {
            get
            {
                // X and Y are plain ints with no bounds check against the map image size.
                return this._mapXCoordinates;
            }

            set
            {
                this._mapXCoordinates = value;
            }
        }

        /// <summary>
        /// Gets or sets Map YCoordinates
        /// </summary>
        public int MapYCoordinates
        {
            get
            {
                return this._mapYCoordinates;
            }

            set
            {
                this._mapYCoordinates = value;
            }
        }

        /// <summary>
        /// Gets or sets Map display order
        /// </summary>
        public int MapDisplayOrder
        {
            get
            {
                // Display order is a plain int with no uniqueness check.
                return this._mapDisplayOrder;
            }

            set
            {
                this._mapDisplayOrder = value;
            }
        }
    }

    /// <summary>
    /// Model of map seting
    /// </summary>
    [Serializable]
    public class MapSettingModel
    {
        /// <summary>
        /// Collection of information showing the location of the map
        /// </summary>
        private Collection<MapSettingInfoModel> _mapSettingInfoModel = new Collection<MapSettingInfoModel>();

        /// <summary>
        /// Collection of Camera Settings
        /// </summary>
        private Collection<CameraSettingInfoModel> _cameraSettingInfoModel = new Collection<CameraSettingInfoModel>();

        /// <summary>
        /// The map image
        /// </summary>
        private byte[] _mapImage;

        /// <summary>
        /// The map seq
        /// </summary>
        private int _mapSeq;

        /// <summary>
        /// The map name
        /// </summary>
        private string _mapName;

        /// <summary>
        /// The map detail
        /// </summary>
        private string _mapDetail;

        /// <summary>
        /// The map order
        /// </summary>
        private int _mapOrder;

        /// <summary>
        /// Gets or sets Map image
        /// </summary>
        public byte[] MapImage
        {
            get
            {
                // The image bytes are stored by reference and start as null.
                return this._mapImage;
            }

            set
            {
                this._mapImage = value;
            }
        }

        /// <summary>
        /// Gets or sets Map seq
        /// </summary>
        public int MapSeq
        {
            get
            {
                // The map number identifies the map; nothing here checks it for uniqueness.
                return this._mapSeq;
            }

            set
            {
                this._mapSeq = value;
            }
        }

        /// <summary>
        /// Gets or sets Map name
        /// </summary>
        public string MapName
        {
            get
            {
                return this._mapName;
            }

            set
            {
                this._mapName = value;
            }
        }

        /// <summary>
        /// Gets or sets Map detail
        /// </summary>
        public string MapDetail
        {
            get
            {
                return this._mapDetail;
            }

            set
            {
                this._mapDetail = value;
            }
        }

        /// <summary>
        /// Gets or sets Map order
        /// </summary>
        public int MapOrder
        {
            get
            {
                // Map order is separate from the map number, so reordering maps need not change
                // their numbers.
                return this._mapOrder;
            }

            set
            {
                this._mapOrder = value;
            }
        }

        /// <summary>
        /// Gets or sets Camera scale
        /// </summary>
        public double CameraScale { get; set; } = 1;

        /// <summary>
        /// Gets Map setting information collection
        /// </summary>
        public Collection<MapSettingInfoModel> MapSettingInfoCollection
        {
            get
            {
                // Get-only, so the collection is never replaced or null; map links are changed by
                // editing it in place.
                return this._mapSettingInfoModel;
            }
        }

        /// <summary>
        /// Gets Camera setting information collection
        /// </summary>
        public Collection<CameraSettingInfoModel> CameraSettingInfoCollection
        {
            get
            {
                // Get-only, so the camera placements collection is never null; edits must go
                // through the returned instance.
                return this._cameraSettingInfoModel;
            }
        }
    }
}
