/*
 * Gives the controller its own names for view event IDs and word IDs by taking their integers from
 * the shared PropEditorNV_EventID and Define.WordIds values. A view raising a shared event ID and
 * the controller switching on one of these names therefore meet on the same number. Casting a
 * member to int gives the shared ID back.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public partial class PropEditorNVMainModel
    {
        /// <summary>
        /// 画面からコントローラへのイベント。値は AcFileMaker の PropEditorNV_EventID。
        /// </summary>
        public enum EventIds
        {
            /// <summary>
            /// The cancel member carries the main window's Closing ID, so its handling runs when
            /// that window closes.
            /// </summary>
            Event_BtnCancel = PropEditorNV_EventID.PropEditorNVMainView_Closing,
            Evnet_BtnNew = PropEditorNV_EventID.PropEditorNVMainView_ToolBarNew,
            Event_BtnSave = PropEditorNV_EventID.PropEditorNVMainView_ToolBarSave,
            Event_BtnOpen = PropEditorNV_EventID.PropEditorNVMainView_ToolBarOpen,
            Event_RunOtherApp = PropEditorNV_EventID.PropEditorNVMainView_RunOtherApp,
            /// <summary>
            /// These are two separate IDs. Deselecting is raised before a tab is left and can be
            /// refused through ResultBool. TabChange is raised after the switch and its result is
            /// not read.
            /// </summary>
            Event_TabPageDeselecting = PropEditorNV_EventID.SetupMainView_TabDeselecting,
            Event_TabPageChanged = PropEditorNV_EventID.SetupMainView_TabChange,
            Event_AddCamRegist = PropEditorNV_EventID.PageCameraRegistListView_OpenEdit,
            Event_FunctionChanged = PropEditorNV_EventID.PageCameraRegistView_ModelChange,
            /// <summary>
            /// The five camera-registration checks each have their own ID, one per input field, so
            /// each field is checked on its own.
            /// </summary>
            Event_CheckCamera_IpAdder = PropEditorNV_EventID.PageCameraRegistView_CheckAddress,
            Event_CheckCamera_Cam_UserID = PropEditorNV_EventID.PageCameraRegistView_CheckUserName,
            Event_CheckCamera_Cam_Password = PropEditorNV_EventID.PageCameraRegistView_CheckPassword,
            Event_CheckCamera_Cam_VideoPort = PropEditorNV_EventID.PageCameraRegistView_CheckPortNo,
            Event_CheckCamera_Cam_CtrlPort = PropEditorNV_EventID.PageCameraRegistView_CheckChangePortNo,
            /// <summary>
            /// Opening the edit dialog from the recording-setting list and changing its resolution
            /// come from the list page and the edit page, so they carry different view prefixes.
            /// </summary>
            Event_BtnEdit = PropEditorNV_EventID.PageRecordingSettingListView_OpenEdit,
            Event_ResolutionChanged = PropEditorNV_EventID.PageRecordingSettingView_ResolutionChange,
            Event_CheckAlarmMode = PropEditorNV_EventID.PageEventFaceAlmView_CheckAlarmMode,
            Event_CheckBestShot_Ays = PropEditorNV_EventID.PageEventFaceAlmView_CheckBestShot,
            Event_CheckBestShot_UniS = PropEditorNV_EventID.PageEventFaceAlmView_CheckBestShot_UniS,
            /// <summary>ページからのタブ離脱の通知（Deselecting と同じ処理）</summary>
            Event_TabPageDeselect = 25,
        }

        /// <summary>
        /// コントローラが出す文言の ID
        /// </summary>
        public enum WordIds
        {
            /// <summary>
            /// Each word member holds a Define.WordIds integer, so (int) on a member gives the
            /// shared word ID directly.
            /// </summary>
            Menu_Record = Define.WordIds.RecSettingRecSetup,
            Word_Btn_Add = Define.WordIds.Common_Entry,
            Word_ModelNum_NV300 = Define.WordIds.NV300,
            Word_ModelNum_NV200 = Define.WordIds.NV250,
            UserMessage_ConfirmEnd = Define.WordIds.Message_IsSave,
            UserMessage_ConfirmEnd_Title = Define.WordIds.MesTitle_Save,
            UserMessage_EditTitle = Define.WordIds.MesTitle_InputErr,
            UserMessage_InputIsNotCorrent = Define.WordIds.msgErrInputInvalidValue,
        }
    }
}
