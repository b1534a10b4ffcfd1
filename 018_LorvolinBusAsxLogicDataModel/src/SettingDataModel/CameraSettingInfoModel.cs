using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model for the camera placement on the map
    /// </summary>
    [Serializable]
    public class CameraSettingInfoModel
    {
        /// <summary>
        /// Camera ID
        /// </summary>
        private int _cameraId;

        /// <summary>
        /// Gets or sets Camera ID 
        /// </summary>
        public int OriginCameraId
        {
            // The property name differs from the field; OriginCameraId reads and writes the camera
            // ID.
            get
            {
                return this._cameraId;
            }

            set
            {
                this._cameraId = value;
            }
        }

        /// <summary>
        /// The camera icon status
        /// </summary>
        private int _cameraIconStatus;

        /// <summary>
        /// Gets or sets Camera icon status
        /// </summary>
        public int CameraIconStatus
        {
            get
            {
                return this._cameraIconStatus;
            }

            set
            {
                this._cameraIconStatus = value;
            }
        }

        /// <summary>
        /// The camera XCoordinates
        /// </summary>
        private int _cameraXCoordinates;

        /// <summary>
        /// Gets or sets Camera XCoordinates
        /// </summary>
        public int CameraXCoordinates
        {
            get
            {
                // X and Y are plain ints with no bounds check against the map image size.
                return this._cameraXCoordinates;
            }

            set
            {
                this._cameraXCoordinates = value;
            }
        }

        /// <summary>
        /// The camera YCoordinates
        /// </summary>
        private int _cameraYCoordinates;

        /// <summary>
        /// Gets or sets Camera YCoordinates
        /// </summary>
        public int CameraYCoordinates
        {
            get
            {
                return this._cameraYCoordinates;
            }

            set
            {
                this._cameraYCoordinates = value;
            }
        }

        /// <summary>
        /// The CameraIconFilePath
        /// </summary>
        private string _cameraIconFilePath = "";

        /// <summary>
        /// Gets or sets path of the file for camera icon
        /// </summary>
        public string CameraIconFilePath
        {
            get
            {
                // Starts as an empty string rather than null, so callers may test its length
                // without a null check.
                return this._cameraIconFilePath;
            }

            set
            {
                this._cameraIconFilePath = value;
            }
        }

        /// <summary>
        /// The byte stream of a Camera icon
        /// </summary>
        private byte[] _cameraIconImage;

        /// <summary>
        /// Gets or sets Camera icon image
        /// </summary>
        public byte[] CameraIconImage
        {
            get
            {
                // The icon bytes are stored by reference, so later changes to the passed array
                // show through here; starts as null.
                return this._cameraIconImage;
            }

            set
            {
                this._cameraIconImage = value;
            }
        }

        /// <summary>
        /// The camera arrange seq
        /// </summary>
        private int _cameraArrangeSeq;

        /// <summary>
        /// Gets or sets Camera arrange seq
        /// </summary>
        public int CameraArrangeSeq
        {
            get
            {
                // Arrange order and display order are two separate ints; nothing here keeps them
                // consistent.
                return this._cameraArrangeSeq;
            }

            set
            {
                this._cameraArrangeSeq = value;
            }
        }

        /// <summary>
        /// The camera display order
        /// </summary>
        private int _cameraDisplayOrder;

        /// <summary>
        /// Gets or sets Camera display order
        /// </summary>
        public int CameraDisplayOrder
        {
            get
            {
                return this._cameraDisplayOrder;
            }

            set
            {
                this._cameraDisplayOrder = value;
            }
        }
    }
}
