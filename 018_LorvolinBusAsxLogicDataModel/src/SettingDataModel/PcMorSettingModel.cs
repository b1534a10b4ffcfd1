using System;
using System.Collections.Generic;
using System.Drawing;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of the parameters for PC-MOR mask settings
    /// </summary>
    [Serializable]
    public class PCMORSettingModel
    {
        /// <summary>
        /// The camera ID
        /// </summary>
        private int _cameraId;

        /// <summary>
        /// Mask category
        /// </summary>
        private MaskCategoryType _maskType;

        /// <summary>
        /// Width of mask image
        /// </summary>
        private int _imageWidth;

        /// <summary>
        /// Height of mask image
        /// </summary>
        private int _imageHeight;

        /// <summary>
        /// Initializes a new instance of the <see cref="PCMORSettingModel" /> class
        /// </summary>
        public PCMORSettingModel()
        {
        }

        /// <summary>
        /// List of points with mask coordinates
        /// </summary>
        private List<Point> _polygonPosList = new List<Point>();

        /// <summary>
        /// Gets or sets Camera ID
        /// </summary>
        public int CameraID
        {
            get
            {
                // A new instance has MaskType Unmasked, since that member has the value zero.
                return this._cameraId;
            }

            set
            {
                this._cameraId = value;
            }
        }

        /// <summary>
        /// Gets or sets Mask category
        /// </summary>
        public MaskCategoryType MaskType
        {
            get
            {
                // None is -1, so it must be set explicitly; the default field value is Unmasked,
                // not None.
                return this._maskType;
            }

            set
            {
                this._maskType = value;
            }
        }

        /// <summary>
        /// Gets or sets Width of mask image
        /// </summary>
        public int ImageWidth
        {
            get
            {
                // Width and height give the image size the polygon points refer to; no check ties
                // points to these bounds.
                return this._imageWidth;
            }

            set
            {
                this._imageWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets Height of mask image
        /// </summary>
        public int ImageHeight
        {
            get
            {
                return this._imageHeight;
            }

            set
            {
                this._imageHeight = value;
            }
        }

        /// <summary>
        /// Gets or sets List of points with mask coordinates
        /// </summary>
        public List<Point> Polygon
        {
            get
            {
                // The getter returns the live list, so adding points through it changes this model
                // directly.
                return this._polygonPosList;
            }

            set
            {
                // The list is stored by reference without copying, and null replaces the empty
                // default list.
                this._polygonPosList = value;
            }
        }

        #region Enum Definition

        /// <summary>
        /// Enum of PC-MOR mask category type
        /// </summary>
        public enum MaskCategoryType
        {
            /// <summary>
            /// being Unmasked
            /// </summary>
            Unmasked = 0,

            /// <summary>
            /// being Masked
            /// </summary>
            Mask = 1,

            /// <summary>
            /// being None
            /// </summary>
            None = -1
        }

        #endregion
    }
}
