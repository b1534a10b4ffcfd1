/*
 * Declares three integer enumerations: hour and minute selection indices, and a set of view event
 * codes. In both selection enums 0 means nothing is selected, so each real value sits one above
 * its plain position. HourIndex runs from 1 to 25 for 00時 through 24時, which gives index = hour +
 * 1. For example, 13時 is idx_13 = 14, and 24時 is kept as its own value, 25. MinuteIndex covers
 * quarter hours only, with minutes = (index − 1) × 15, so idx_30 = 3 gives (3 − 1) × 15 = 30.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>時間分秒インデックス</summary>
    public enum HourIndex
    {
        /// <summary>未選択</summary>
        idx_NoSelect = 0,
        /// <summary>00時</summary>
        idx_00 = 1,
        /// <summary>01時</summary>
        idx_01 = 2,
        /// <summary>02時</summary>
        idx_02 = 3,
        /// <summary>03時</summary>
        idx_03 = 4,
        /// <summary>04時</summary>
        idx_04 = 5,
        /// <summary>05時</summary>
        idx_05 = 6,
        /// <summary>06時</summary>
        idx_06 = 7,
        /// <summary>07時</summary>
        idx_07 = 8,
        /// <summary>08時</summary>
        idx_08 = 9,
        /// <summary>09時</summary>
        idx_09 = 10,
        /// <summary>10時</summary>
        idx_10 = 11,
        /// <summary>11時</summary>
        idx_11 = 12,
        /// <summary>12時</summary>
        idx_12 = 13,
        /// <summary>13時</summary>
        idx_13 = 14,
        /// <summary>14時</summary>
        idx_14 = 15,
        /// <summary>15時</summary>
        idx_15 = 16,
        /// <summary>16時</summary>
        idx_16 = 17,
        /// <summary>17時</summary>
        idx_17 = 18,
        /// <summary>18時</summary>
        idx_18 = 19,
        /// <summary>19時</summary>
        idx_19 = 20,
        /// <summary>20時</summary>
        idx_20 = 21,
        /// <summary>21時</summary>
        idx_21 = 22,
        /// <summary>22時</summary>
        idx_22 = 23,
        /// <summary>23時</summary>
        idx_23 = 24,
        /// <summary>24時</summary>
        idx_24 = 25,
    }

    /// <summary>分インデックス</summary>
    public enum MinuteIndex
    {
        /// <summary>未選択</summary>
        idx_NoSelect = 0,
        /// <summary>　0分</summary>
        idx_00 = 1,
        /// <summary>15分</summary>
        idx_15 = 2,
        /// <summary>30分</summary>
        idx_30 = 3,
        /// <summary>45分</summary>
        idx_45 = 4,
    }
    /// <summary>
    /// Event codes run from 0 to 24 with no gaps and are grouped by the view named in each prefix:
    /// main view closing and toolbar actions, setup view tab changes, the camera registration list
    /// and dialog, the recording setting list and dialog, and face alarm checks. NonEvent = 0 is
    /// the empty code. Each value is written explicitly, so adding a member does not shift existing
    /// numbers, and a new member needs an unused number. PageCameraRegistListView_OpenEdit (9) and
    /// PageRecordingSettingListView_OpenEdit (18) are separate codes for opening the edit view from
    /// two different lists.
    /// </summary>
    public enum PropEditorNV_EventID
    {
        /// <summary>イベントなし</summary>
        NonEvent = 0,
        /// <summary>保存確認ダブルメッセージでのイベントなし</summary>
        PropEditorNVMainView_ClosingSave = 1,
        /// <summary>終了ボタン：ウィンドウ終了</summary>
        PropEditorNVMainView_Closing = 2,

        /// <summary>ツールバー：新規プロパティの作成</summary>
        PropEditorNVMainView_ToolBarNew = 3,
        /// <summary>ツールバー：プロパティの保存</summary>
        PropEditorNVMainView_ToolBarSave = 4,
        /// <summary>ツールバー：プロパティファイルを開く</summary>
        PropEditorNVMainView_ToolBarOpen = 5,
        /// <summary>ツールバー：他のアプリケーションを起動</summary>
        PropEditorNVMainView_RunOtherApp = 6,
        /// <summary>メインビューの選択タブが変更されました。</summary>
        SetupMainView_TabDeselecting = 7,
        /// <summary>特定のタブが選択される場合</summary>
        SetupMainView_TabChange = 8,
        //一覧：OpenEditView
        PageCameraRegistListView_OpenEdit = 9,
        /// <summary>
        /// メーカー選択変更
        /// AddEditCameraViewで依存関係左側⇒右側の順でするためのEvent
        /// </summary>
        PageCameraRegistView_ModelChange = 10,
        //ダイアログ関係
        /// <summary>保存して閉じる</summary>
        PageCameraRegistView_SaveClose = 11,
        /// <summary>キャンセルして閉じる</summary>
        PageCameraRegistView_CancelClose = 12,

        //各項目チェック
        /// <summary>アドレスチェック</summary>
        PageCameraRegistView_CheckAddress = 13,
        /// <summary>ユーザ名チェック</summary>
        PageCameraRegistView_CheckUserName = 14,
        /// <summary>パスワードチェック</summary>
        PageCameraRegistView_CheckPassword = 15,
        /// <summary>ポート番号チェック</summary>
        PageCameraRegistView_CheckPortNo = 16,
        /// <summary>②追加追記。チェック</summary>
        PageCameraRegistView_CheckChangePortNo = 17,
        /// <summary>一覧：OpenEditView</summary>
        PageRecordingSettingListView_OpenEdit = 18,
        /// <summary>解像度を変更する</summary>
        PageRecordingSettingView_ResolutionChange = 19,
        /// <summary>保存して閉じる</summary>
        PageRecordingSettingView_SaveClose = 20,
        /// <summary>キャンセルして閉じる</summary>
        PageRecordingSettingView_CancelClose = 21,

        //各項目チェック
        /// <summary>情報アラームタイプチェック</summary>
        PageEventFaceAlmView_CheckAlarmMode = 22,
        /// <summary>Best Shot 横幅タイプチェック</summary>
        PageEventFaceAlmView_CheckBestShot = 23,
        /// <summary>Best Shot UniS 横幅タイプチェック</summary>
        PageEventFaceAlmView_CheckBestShot_UniS = 24,
    }
}
