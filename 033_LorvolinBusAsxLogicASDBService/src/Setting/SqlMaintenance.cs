using System.Data.SQLite;
using System.Reflection;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 表示設定（レジストリ設定）を T_MREGISTRY に保存する
    /// </summary>
    public class SqlMaintenance
    {
        public string LanguageValue { get; set; }
        public int DateFormatValue { get; set; }
        public int HourFormatValue { get; set; }
        public int ColorType { get; set; }
        public int ImageDisplayMethod { get; set; }
        public int AudioLivePlay { get; set; }
        public int OpeMonitorMax { get; set; }
        public int LiveMonitorMax { get; set; }
        public int HD300RefreshRate { get; set; }
        public int OpeStartMonitor { get; set; }
        public int OuterInterface { get; set; }
        public int OuterInterfacePort { get; set; }
        public int SmoothFastPlay { get; set; }
        public int SmoothFastPlaySkip { get; set; }
        public int FishEyeDecodeMode { get; set; }
        public int FishEyeDecodeEnabled { get; set; }
        public int FaceSearchMonitorStarter { get; set; }
        public int SmoothView { get; set; }
        public int Logo { get; set; }
        public int Halftone { get; set; }
        public int Fullrange { get; set; }
        public int Drawmode { get; set; }
        public int MicVolume { get; set; }
        public int UseDisplaySize { get; set; }
        public int PanelBar { get; set; }
        public int HierarchyMode { get; set; }
        public int PlayContinue { get; set; }
        public int AutoLogout { get; set; }
        public int CameraSelectDisplay { get; set; }
        public int ImageSave { get; set; }
        public int PlayStream { get; set; }
        public int ToolTipDisplay { get; set; }
        public int ImageInfoDisplay { get; set; }
        public int ImageInfoDisplayColor { get; set; }
        public int AlarmLog { get; set; }
        public int EquipmentErrorLog { get; set; }
        public int NetworkErrorLog { get; set; }
        public int CameraNameDisplay { get; set; }
        public int MapPreview { get; set; }
        public int CameraBorder { get; set; }
        public int TabFixedSetting { get; set; }
        public int MapNameDisplay { get; set; }
        public int FishEyeDisplayMethod { get; set; }
        public int ZoomVideoDisplay { get; set; }
        public int CentralBeyondLimit { get; set; }
        public int JoystickMovingSpeed { get; set; }
        public int ThinningDuringHighLoad { get; set; }
        public int AiPrivacyGuardOffDisplay { get; set; }
        public int FishEye1PtzDecodeEnabled { get; set; }

        /// <summary>各設定を名前と値の行として置き換え保存する（ExecTransCommand のコールバック）</summary>
        public void InsertRegistryTableExecTrans(SQLiteDBConnection connection)
        {
            foreach (PropertyInfo property in GetType().GetProperties())
            {
                SQLiteCommand command = new SQLiteCommand("insert or replace into T_MREGISTRY (REG_NAME, REG_VALUE) values (@name, @value)");
                command.Parameters.AddWithValue("@name", property.Name);
                command.Parameters.AddWithValue("@value", property.GetValue(this, null));
                connection.ExecCommand(command);
            }
        }
    }
}
