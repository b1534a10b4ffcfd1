using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of the parameters used for dewarp control  
    /// </summary>
    [Serializable]
    public class DewarpControlInfoModel
    {
        /// <summary>
        /// Gets or sets Camera ID
        /// </summary>
        public int CameraID { get; set; }

        /// <summary>
        /// Gets or sets Horizontal transform
        /// </summary>
        public double HorizontalTransform { get; set; }

        /// <summary>
        /// Gets or sets Vertical transform
        /// </summary>
        public double VerticalTransform { get; set; }

        /// <summary>
        /// Gets or sets Horizontal transform for wall angle
        /// </summary>
        public double HorizontalTransformWall { get; set; }

        /// <summary>
        /// Gets or sets Vertical transform for wall angle
        /// </summary>
        public double VerticalTransformWall { get; set; }

        /// <summary>
        /// Gets or sets Angle of view mode
        /// </summary>
        public double FieldOfView { get; set; }

        /// <summary>
        /// Gets or sets View mode
        /// </summary>
        public int ViewMode { get; set; }

        /// <summary>
        /// Gets or sets Camera model
        /// </summary>
        public int CameraModel { get; set; }

        /// <summary>
        /// Gets or sets Camera mounting position
        /// </summary>
        public int CameraMountingPosition { get; set; }
    }
}
