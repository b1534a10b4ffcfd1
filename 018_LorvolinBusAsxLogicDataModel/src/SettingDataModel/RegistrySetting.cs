using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of the ASDM registration information
    /// </summary>
    [Serializable]
    public class RegistrySetting
    {
        /// <summary>
        /// Gets or sets Language to display
        /// </summary>
        public string LanguageValue { get; set; }

        /// <summary>
        /// Gets or sets Date display format
        /// </summary>
        public int DateFormatValue { get; set; }

        /// <summary>
        /// Gets or sets Time display format
        /// </summary>
        public int HourFormatValue { get; set; }

        /// <summary>
        /// Gets or sets Select background colors for the video display
        /// </summary>
        public int ColorType { get; set; }

        /// <summary>
        /// Gets or sets Image display method selection
        /// </summary>
        public int ImageDisplayMethod { get; set; }

        /// <summary>
        /// Gets or sets Whether to play audio in real time
        /// </summary>
        public int AudioLivePlay { get; set; }

        /// <summary>
        /// Gets or sets Number of areas for displaying the video
        /// </summary>
        public int OpeMonitorMax { get; set; }

        /// <summary>
        /// Gets or sets number of videos which is sent to the monitor during real-time video distribution
        /// </summary>
        public int LiveMonitorMax { get; set; }

        /// <summary>
        /// Gets or sets Setting for reducing the frame rate of HD300 live distribution
        /// </summary>
        public int HD300RefreshRate { get; set; }

        /// <summary>
        /// Gets or sets Settings for whether to boot the video display screen at the start
        /// </summary>
        public int OpeStartMonitor { get; set; }

        /// <summary>
        /// Gets or sets Selects whether to operate the outer interface 
        /// </summary>
        public int OuterInterface { get; set; }

        /// <summary>
        /// Gets or sets Operation port for externally interfacing
        /// </summary>
        public int OuterInterfacePort { get; set; }

        /// <summary>
        /// Gets or sets Fast playback video settings
        /// </summary>
        public int SmoothFastPlay { get; set; }

        /// <summary>
        /// Gets or sets Number of frames skipped for fast playback video
        /// </summary>
        public int SmoothFastPlaySkip { get; set; }

        /// <summary>
        /// Gets or sets Fisheye DEWARP decoding mode (Maximum)
        /// </summary>
        public int FishEyeDecodeMode { get; set; }

        /// <summary>
        /// Gets or sets Select the decode mode for fisheye dewarp, or the mode which shows multistreaming
        /// </summary>
        public int FishEyeDecodeEnabled { get; set; }

        /// <summary>
        /// Gets or sets Face detection monitor activation medium settings confirmation(Reserved setting)
        /// </summary>
        public int FaceSearchMonitorStarter { get; set; }

        /// <summary>
        /// Gets or sets Smooth switching settings
        /// </summary>
        public int SmoothView { get; set; }

        /// <summary>
        /// Gets or sets Screen image Logo insert settings check
        /// </summary>
        public int Logo { get; set; }

        /// <summary>
        /// Gets or sets The process of decoding on a half-tone screen and then enlarging and drawing it
        /// </summary>
        public int Halftone { get; set; }

        /// <summary>
        /// Gets or sets the process to enable steady video decoding in the Windows 7 environment
        /// </summary>
        public int Fullrange { get; set; }

        /// <summary>
        /// Gets or sets the process which utilizes GPU for updating the display to reduce processing load on the CPU
        /// </summary>
        public int Drawmode { get; set; }

        /// <summary>
        /// Gets or sets Setting for audio volume
        /// </summary>
        public int MicVolume { get; set; }

        /// <summary>
        /// Gets or sets Video display size of the Monitor window
        /// <remarks>second instance opening in even one actual display setting</remarks>
        /// </summary>
        public int UseDisplaySize { get; set; }

        /// <summary>
        /// Gets or sets Whether to display panel bar
        /// </summary>
        public int PanelBar { get; set; }

        /// <summary>
        /// Gets or sets Taskbar settings, position preservation
        /// </summary>
        public int HierarchyMode { get; set; }

        /// <summary>
        /// Gets or sets Setting for whether to playback continuously
        /// </summary>
        public int PlayContinue { get; set; }

        /// <summary>
        /// Gets or sets Setting for whether to allow automatic log-out
        /// </summary>
        public int AutoLogout { get; set; }

        /// <summary>
        /// Gets or sets Setting for whether to display the camera selection setting panel when displaying the video
        /// </summary>
        public int CameraSelectDisplay { get; set; }

        /// <summary>
        /// Gets or sets Setting for saving JPEG images
        /// </summary>
        public int ImageSave { get; set; }

        /// <summary>
        /// Gets or sets Camera distribution image Playback performance select
        /// </summary>
        public int PlayStream { get; set; }

        /// <summary>
        /// Gets or sets Guide display setting
        /// </summary>
        public int ToolTipDisplay { get; set; }

        /// <summary>
        /// Gets or sets Image detailed information display setting
        /// </summary>
        public int ImageInfoDisplay { get; set; }

        /// <summary>
        /// Gets or sets Image detailed information display color settings
        /// </summary>
        public int ImageInfoDisplayColor { get; set; }

        /// <summary>
        /// Gets or sets Alarm log display settings
        /// </summary>
        public int AlarmLog { get; set; }

        /// <summary>
        /// Gets or sets Timing for displaying alarm logs for error or alarm notification
        /// </summary>
        public int EquipmentErrorLog { get; set; }

        /// <summary>
        /// Gets or sets Error screen detail information byte number display settings when Ethernet communicate faults occur
        /// </summary>
        public int NetworkErrorLog { get; set; }

        /// <summary>
        /// Gets or sets Camera name display settings to display the camera video title
        /// </summary>
        public int CameraNameDisplay { get; set; }

        /// <summary>
        /// Gets or sets Whether to add the icon of the currently selected camera to the map. 
        /// </summary>
        public int MapPreview { get; set; }

        /// <summary>
        /// Gets or sets Camera icon on the map display camera border color of the current video acquisitionis adjusted.
        /// </summary>
        public int CameraBorder { get; set; }

        /// <summary>
        /// Gets or sets Selects whether to reset five tabs' settings which opens this ASDM by double clicking when the ASDM starts up
        /// </summary>
        public int TabFixedSetting { get; set; }

        /// <summary>
        /// Gets or sets Map name display settings
        /// </summary>
        public int MapNameDisplay { get; set; }

        /// <summary>
        /// Gets or sets Camera display method setting during the Fish-Eye (Dewarp) multi-stream display
        /// </summary>
        public int FishEyeDisplayMethod { get; set; }

        /// <summary>
        /// Gets or sets If enlarge the display size and display, this is the setting for whether it will display the whole image or display it in the set size.
        /// </summary>
        public int ZoomVideoDisplay { get; set; }

        /// <summary>
        /// Gets or sets the setting for whether to disable the digital zoom accel button when maximum zooming in the central direction
        /// </summary>
        public int CentralBeyondLimit { get; set; }

        /// <summary>
        /// Gets or sets the pan/tilt operation speed lever for the joystick when pan/tilt operation is executed.
        /// </summary>
        public int JoystickMovingSpeed { get; set; }

        /// <summary>
        /// Gets or sets the insurance to prevent stream to be cut off during high-load processing.
        /// </summary>
        public int ThinningDuringHighLoad { get; set; }

        /// <summary>
        /// Gets or sets whether or not shows "AI Privacy Guard" character on video display when the mode is in on state
        /// </summary>
        public int AiPrivacyGuardOffDisplay { get; set; }

        /// <summary>
        /// Gets or sets the setting for by the selection of use (fisheye 1) decoding or unused (fisheye 2) decoding while containing the 1fisheye pan/tilt. Follow (fisheye adjustment) decoding
        /// </summary>
        public int FishEye1PtzDecodeEnabled { get; set; }
    }
}
