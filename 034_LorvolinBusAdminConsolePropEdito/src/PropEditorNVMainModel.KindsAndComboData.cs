/*
 * Maps each recorder setting to the property ID that fits the recorder's type and version, and
 * fills page-data rows with values and choice lists read from a RecProperties store. Most GetKind
 * methods choose between a base ID and an Sc ID depending on Is_120AndOver, and most face-alarm
 * ones add a third Sc2 ID chosen by Is_120Equal. The two SetValue methods write the base ID and,
 * for 120 and over, the Sc ID as well. The Make methods read values by property ID with zero, one
 * or two indexes into row.Value, and build ComboItemInfo lists into row.SelectedRange, one of them
 * from the t_capacity table through _objDB. GetScheduleData uses the schedule GetKind methods to
 * gather one schedule entry, so RecType and RecVersion decide which IDs every such read uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.PropEditorNV.Property;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.dbAccess;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public partial class PropEditorNVMainModel
    {
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「音声記録」を設定保存する
        /// </summary>
        public void SetValue_RECEvtSchAdvRecCamAudioNv3(RecProperties recProp, int index, int value)
        {
            // The base ID is written on every call, whatever the version, so a recorder below 120
            // still receives the value under the only ID it has.
            recProp.SetValue((int)PropDef_NV.IDs.RECEvtSchAdvRecCamAudioNv3, index, value);
            // For 120 and over the same index and value also go to the Sc ID, so the two copies
            // stay equal and a reader using either ID sees the same setting.
            if (Is_120AndOver(this.RecType, this.RecVersion))
            {
                recProp.SetValue((int)PropDef_NV.IDs.RECEvtSchAdvRecCamAudioNv3Sc, index, value);
            }
        }
        /// <summary>
        /// 録画制御設定プロパティ 【スケジュール(詳細)】-「記録スケジュール」プロパティ
        /// </summary>
        public int GetKind_RECEvtSchAdvRecCamScheduleNv3()
        {
            // Chooses the ID for reading the schedule setting: the base ID below 120 and the Sc ID
            // at 120 and over. These are the same two IDs that
            // SetValue_RECEvtSchAdvRecCamScheduleNv3 writes.
            int kind;
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                kind = (int)PropDef_NV.IDs.RECEvtSchAdvRecCamScheduleNv3;
            }
            else
            {
                kind = (int)PropDef_NV.IDs.RECEvtSchAdvRecCamScheduleNv3Sc;
            }
            return kind;
        }
        public void SetValue_RECEvtSchAdvRecCamScheduleNv3(RecProperties recProp, int index, int value)
        {
            // The base ID is written unconditionally and the Sc ID only for 120 and over. As a
            // result, whichever ID GetKind_RECEvtSchAdvRecCamScheduleNv3 picks for the current
            // version already holds the value.
            recProp.SetValue((int)PropDef_NV.IDs.RECEvtSchAdvRecCamScheduleNv3, index, value);
            if (Is_120AndOver(this.RecType, this.RecVersion))
            {
                recProp.SetValue((int)PropDef_NV.IDs.RECEvtSchAdvRecCamScheduleNv3Sc, index, value);
            }
        }
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「録画日時」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschDateLayoutNv3()
        {
            // GetScheduleData passes this ID together with a schedule index and a weekday position
            // from 0 to 6. Both the base ID and the Sc ID are therefore read as two-dimensional
            // values.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschDateLayoutNv3;
            }
            // Any version for which Is_120AndOver is true falls through to the Sc ID. There is no
            // third branch here, unlike the face-alarm kinds.
            return (int)PropDef_NV.IDs.RECEvtSchAdvschDateLayoutNv3Sc;
        }
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「プリポスト」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschPosttimeNv3()
        {
            // GetScheduleData reads this ID with only the schedule index and stores the result as
            // EventRecordingTime.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschPosttimeNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSchAdvschPosttimeNv3Sc;
        }
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「プレタイム」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschPreTimetNv3()
        {
            // GetScheduleData reads this ID with only the schedule index and stores the result as
            // PreRecordingTime.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschPreTimetNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSchAdvschPreTimetNv3Sc;
        }
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「スケジュールテーブル時間設定 ディスク保存（録画開始時間）時」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeSchTblDiskSaveNv3()
        {
            // Each schedule-table and event-table kind below repeats this same two-way test in its
            // own body. A new version branch would have to be added to each method separately.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeSchTblDiskSaveNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeSchTblDiskSaveNv3Sc;
        }
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「スケジュールテーブル時間設定 アラーム・メール送信（録画開始時間）時」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeSchTblAlmMailSendNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeSchTblAlmMailSendNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeSchTblAlmMailSendNv3Sc;
        }
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「スケジュールテーブル時間設定 PANPアラーム送信（録画開始時間）時」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeSchTblPANPSendNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeSchTblPANPSendNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeSchTblPANPSendNv3Sc;
        }
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「スケジュールテーブル時間設定 時」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeSchTblStHourNv3()
        {
            // GetScheduleData reads this ID with the schedule index, a day of 0 or 1 and an item
            // of 0 to 2. It converts the raw value with TimeRangeData.ToHourIndex before storing
            // it as StTime.Hour.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeSchTblStHourNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeSchTblStHourNv3Sc;
        }
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「スケジュールテーブル時間設定 分」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeSchTblStMinNv3()
        {
            // Read with the same three indexes as the start hour. The raw value goes through
            // ToMinuteIndex and is stored as StTime.Minute of the schedule range.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeSchTblStMinNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeSchTblStMinNv3Sc;
        }
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「スケジュールテーブル時間設定 時」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeSchTblEnHourNv3()
        {
            // The summary text is the same as the start-hour method's, but this method returns the
            // En IDs. GetScheduleData stores the converted value as EdTime.Hour.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeSchTblEnHourNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeSchTblEnHourNv3Sc;
        }
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「スケジュールテーブル時間設定 分」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeSchTblEnMinNv3()
        {
            // Returns the En minute IDs, which GetScheduleData converts and stores as
            // EdTime.Minute of the schedule range.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeSchTblEnMinNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeSchTblEnMinNv3Sc;
        }

        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「イベントテーブル時間設定 ディスク保存（録画開始時間）時」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeEvtTblDiskSaveNv3()
        {
            // The event-table kinds mirror the schedule-table kinds, with Evt in place of Sch in
            // the ID names, and use the same version test.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeEvtTblDiskSaveNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeEvtTblDiskSaveNv3Sc;
        }
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「イベントテーブル時間設定 アラーム・メール送信（録画開始時間）時」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeEvtTblAlmMailSendNv3()
        {
            // GetScheduleData reads this ID for each of the six slots and stores the raw value in
            // EventRecordMail at that slot's position.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeEvtTblAlmMailSendNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeEvtTblAlmMailSendNv3Sc;
        }
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「イベントテーブル時間設定 PANPアラーム送信（録画開始時間）時」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeEvtTblPANPSendNv3()
        {
            // GetScheduleData reads this ID for each slot and stores the raw value in
            // EventRecordAlarm.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeEvtTblPANPSendNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeEvtTblPANPSendNv3Sc;
        }
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「イベントテーブル時間設定 時」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeEvtTblStHourNv3()
        {
            // The event-table start hour is read with the same day and item as the schedule-table
            // start hour. It ends up in EventRecordRange instead of ScheduleRecordRange.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeEvtTblStHourNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeEvtTblStHourNv3Sc;
        }
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「イベントテーブル時間設定 分」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeEvtTblStMinNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeEvtTblStMinNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeEvtTblStMinNv3Sc;
        }
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「イベントテーブル時間設定 時」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeEvtTblEnHourNv3()
        {
            // The event-table end hour and end minute complete EdTime of the event range, after
            // the same ToHourIndex and ToMinuteIndex conversions.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeEvtTblEnHourNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeEvtTblEnHourNv3Sc;
        }
        /// <summary>
        /// 「スケジュール(詳細)」・「繰り返し再録設定(詳細)」の「イベントテーブル時間設定 分」設定取得するプロパティ種別を計算する
        /// </summary>
        public int GetKind_RECEvtSchAdvschTimeEvtTblEnMinNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeEvtTblEnMinNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSchAdvschTimeEvtTblEnMinNv3Sc;
        }

        /// <summary>
        /// 録画制御設定プロパティ 「アラーム出力」
        /// </summary>
        public int GetKind_RECEvtEvntAlmOutTimeNv3()
        {
            // The event-alarm kinds from here on use the same base-or-Sc choice. They depend only
            // on the version test, not on RecType.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtEvntAlmOutTimeNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtEvntAlmOutTimeNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 「アラームブザー鳴動」
        /// </summary>

        public int GetKind_RECEvtEvntAlmBuzzNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtEvntAlmBuzzNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtEvntAlmBuzzNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 「アラーム自動解除」
        /// </summary>
        public int GetKind_RECEvtEvntAlmAutoResetNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtEvntAlmAutoResetNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtEvntAlmAutoResetNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 「メッセージ」
        /// </summary>
        public int GetKind_RECEvtEvntAlmMessageNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtEvntAlmMessageNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtEvntAlmMessageNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 「スポットモニタで自動画面切替」
        /// </summary>
        public int GetKind_RECEvtEvntMainMoniSpotNv3()
        {
            // GetKind_RECEvtntMainMoniSpotNv3 further down chooses an ID for a setting with a
            // similar name by a different rule. It tests RecType and a fixed version bound, and
            // its newer ID is different from the Sc ID returned here.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtEvntMainMoniSpotNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtEvntMainMoniSpotNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【端末アラーム】-「アラーム管理 アラーム発生時の動作」プロパティ
        /// </summary>
        /// <returns></returns>
        public int GetKind_RECEvtTrmAlmAlmModeNv3()
        {
            // The terminal, site and command alarm groups each expose the same seven settings:
            // mode, statistics mode, log write and four name-input IDs. Every method in these
            // groups makes the two-way choice on version alone.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtTrmAlmAlmModeNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtTrmAlmAlmModeNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【端末アラーム】-「アラーム管理 統計情報アラームのアラーム動作」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtTrmAlmToukeiModeNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtTrmAlmToukeiModeNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtTrmAlmToukeiModeNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【端末アラーム】-「アラーム管理 アラームログの書き込み」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtTrmAlmLogWriteNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtTrmAlmLogWriteNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtTrmAlmLogWriteNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【端末アラーム】-「容量超過時予約録画の名称入力」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtTrmAlmAlmNoAlmOutNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtTrmAlmAlmNoAlmOutNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtTrmAlmAlmNoAlmOutNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【端末アラーム】-「外部アラーム入力の名称入力」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtTrmAlmAlmNoAlmInNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtTrmAlmAlmNoAlmInNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtTrmAlmAlmNoAlmInNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【端末アラーム】-「カメラ回転中アラームの名称入力」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtTrmAlmAlmNoCamRecNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtTrmAlmAlmNoCamRecNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtTrmAlmAlmNoCamRecNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【端末アラーム】-「カメラポジションアラームの名称入力」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtTrmAlmAlmNoCamPresetNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtTrmAlmAlmNoCamPresetNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtTrmAlmAlmNoCamPresetNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【拠点アラーム】-「アラーム管理 アラーム発生時の動作」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtSiteAlmAlmModeNv3()
        {
            // Site-alarm kinds follow the terminal-alarm pattern, with Site in place of Trm in the
            // ID names.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSiteAlmAlmModeNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSiteAlmAlmModeNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【拠点アラーム】-「アラーム管理 統計情報アラームのアラーム動作」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtSiteAlmToukeiModeNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSiteAlmToukeiModeNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSiteAlmToukeiModeNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【拠点アラーム】-「アラーム管理 アラームログの書き込み」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtSiteAlmLogWriteNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSiteAlmLogWriteNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSiteAlmLogWriteNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【拠点アラーム】-「容量超過時予約録画の名称入力」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtSiteAlmAlmNoAlmOutNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSiteAlmAlmNoAlmOutNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSiteAlmAlmNoAlmOutNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【拠点アラーム】-「外部アラーム入力の名称入力」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtSiteAlmAlmNoAlmInNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSiteAlmAlmNoAlmInNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSiteAlmAlmNoAlmInNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【拠点アラーム】-「カメラ回転中アラームの名称入力」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtSiteAlmAlmNoCamRecNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSiteAlmAlmNoCamRecNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSiteAlmAlmNoCamRecNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【拠点アラーム】-「カメラポジションアラームの名称入力」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtSiteAlmAlmNoCamPresetNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSiteAlmAlmNoCamPresetNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSiteAlmAlmNoCamPresetNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【コマンドアラーム】-「アラーム管理 アラーム発生時の動作」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtCmdAlmAlmModeNv3()
        {
            // Command-alarm kinds follow the same pattern, with Cmd in the ID names.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtCmdAlmAlmModeNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtCmdAlmAlmModeNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【コマンドアラーム】-「アラーム管理 統計情報アラームのアラーム動作」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtCmdAlmToukeiModeNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtCmdAlmToukeiModeNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtCmdAlmToukeiModeNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【コマンドアラーム】-「アラーム管理 アラームログの書き込み」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtCmdAlmLogWriteNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtCmdAlmLogWriteNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtCmdAlmLogWriteNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【コマンドアラーム】-「容量超過時予約録画の名称入力」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtCmdAlmAlmNoAlmOutNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtCmdAlmAlmNoAlmOutNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtCmdAlmAlmNoAlmOutNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【コマンドアラーム】-「外部アラーム入力の名称入力」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtCmdAlmAlmNoAlmInNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtCmdAlmAlmNoAlmInNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtCmdAlmAlmNoAlmInNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【コマンドアラーム】-「カメラ回転中アラームの名称入力」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtCmdAlmAlmNoCamRecNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtCmdAlmAlmNoCamRecNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtCmdAlmAlmNoCamRecNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【コマンドアラーム】-「カメラポジションアラームの名称入力」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtCmdAlmAlmNoCamPresetNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtCmdAlmAlmNoCamPresetNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtCmdAlmAlmNoCamPresetNv3Sc;
        }

        /// <summary>
        /// 録画制御設定プロパティ 【顔検出アラーム】-「アラーム管理 アラーム発生時の動作」プロパティ
        /// </summary>
        /// <returns></returns>
        public int GetKind_RECEvtFaceAlmAlmModeNv3()
        {
            // This is the only face-alarm kind that also branches on RecType. NV300 selects the
            // IDs without the _300 suffix, and any other RecType selects the _300-suffixed IDs.
            if (RecType == Define.NvRecType.NV300)
            {
                // Below 120 the base ID is returned. At 120 and over the choice splits again: Sc
                // when Is_120Equal is true, Sc2 when it is false.
                if (!Is_120AndOver(this.RecType, this.RecVersion))
                    return (int)PropDef_NV.IDs.RECEvtFaceAlmAlmModeNv3;
                else
                {
                    if (Is_120Equal(this.RecType, this.RecVersion))
                        return (int)PropDef_NV.IDs.RECEvtFaceAlmAlmModeNv3Sc;
                    else
                        return (int)PropDef_NV.IDs.RECEvtFaceAlmAlmModeNv3Sc2;
                }
            }
            else
            {
                // Applies the same three-way version choice, but over the _300-suffixed IDs.
                if (!Is_120AndOver(this.RecType, this.RecVersion))
                    return (int)PropDef_NV.IDs.RECEvtFaceAlmAlmModeNv3_300;
                else
                {
                    if (Is_120Equal(this.RecType, this.RecVersion))
                        return (int)PropDef_NV.IDs.RECEvtFaceAlmAlmModeNv3Sc_300;
                    else
                        return (int)PropDef_NV.IDs.RECEvtFaceAlmAlmModeNv3Sc2_300;
                }
            }
        }
        /// <summary>
        /// 録画制御設定プロパティ 【顔検出アラーム】-「アラーム管理 統計情報アラームのアラーム動作」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtFaceAlmToukeiModeNv3()
        {
            // The remaining face-alarm kinds ignore RecType but still split three ways: base below
            // 120, Sc when Is_120Equal holds, and Sc2 for every other version at 120 and over.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtFaceAlmToukeiModeNv3;
            }
            else
            {
                if (Is_120Equal(this.RecType, this.RecVersion))
                    return (int)PropDef_NV.IDs.RECEvtFaceAlmToukeiModeNv3Sc;
                else
                    return (int)PropDef_NV.IDs.RECEvtFaceAlmToukeiModeNv3Sc2;                
            }
        }
        /// <summary>
        /// 録画制御設定プロパティ 【顔検出アラーム】-「アラーム管理 アラームログの書き込み」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtFaceAlmLogWriteNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtFaceAlmLogWriteNv3;
            }
            else
            {
                if (Is_120Equal(this.RecType, this.RecVersion))
                    return (int)PropDef_NV.IDs.RECEvtFaceAlmLogWriteNv3Sc;
                else
                    return (int)PropDef_NV.IDs.RECEvtFaceAlmLogWriteNv3Sc2;                
            }
        }
        /// <summary>
        /// 録画制御設定プロパティ 【顔検出アラーム】-「容量超過時予約録画の名称入力」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtFaceAlmAlmNoAlmOutNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtFaceAlmAlmNoAlmOutNv3;
            }
            else
            {
                if (Is_120Equal(this.RecType, this.RecVersion))
                    return (int)PropDef_NV.IDs.RECEvtFaceAlmAlmNoAlmOutNv3Sc;
                else
                    return (int)PropDef_NV.IDs.RECEvtFaceAlmAlmNoAlmOutNv3Sc2;               
            }
        }
        /// <summary>
        /// 録画制御設定プロパティ 【顔検出アラーム】-「外部アラーム入力の名称入力」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtFaceAlmAlmNoAlmInNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtFaceAlmAlmNoAlmInNv3;
            }
            else
            {
                if (Is_120Equal(this.RecType, this.RecVersion))
                    return (int)PropDef_NV.IDs.RECEvtFaceAlmAlmNoAlmInNv3Sc;
                else
                    return (int)PropDef_NV.IDs.RECEvtFaceAlmAlmNoAlmInNv3Sc2;                
            }
        }
        /// <summary>
        /// 録画制御設定プロパティ 【顔検出アラーム】-「カメラ回転中アラームの名称入力」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtFaceAlmAlmNoCamRecNv3()
        {
            // Unlike the face-alarm kinds above it, this one and the camera-preset one have no Sc2
            // ID. They return Sc for every version at 120 and over.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtFaceAlmAlmNoCamRecNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtFaceAlmAlmNoCamRecNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【顔検出アラーム】-「カメラポジションアラームの名称入力」プロパティ
        /// </summary>
        /// <returns></returns>

        public int GetKind_RECEvtFaceAlmAlmNoCamPresetNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtFaceAlmAlmNoCamPresetNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtFaceAlmAlmNoCamPresetNv3Sc;
        }

        /// <summary>
        /// 録画制御設定プロパティ 通常録画内のアラーム録画.「アラーム録画」
        /// </summary>
        /// <returns></returns>
        public int GetKind_RECEvtEvntCommRecModeNv3()
        {
            // The common alarm-recording kinds return to the plain two-way choice, base below 120
            // and Sc otherwise.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtEvntCommRecModeNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtEvntCommRecModeNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 通常録画内のアラーム録画.「アラーム表示保持」
        /// </summary>
        /// <returns></returns>
        public int GetKind_RECEvtEvntCommAlmHoldNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtEvntCommAlmHoldNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtEvntCommAlmHoldNv3Sc;
        }
        /// <summary>
        /// 録画制御設定プロパティ 通常録画内のアラーム録画.「拠点アラーム検知ポート」
        /// </summary>
        /// <returns></returns>
        public int GetKind_RECEvtEvntCommSiteAlmPortNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtEvntCommSiteAlmPortNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtEvntCommSiteAlmPortNv3Sc;
        }

        /// <summary>
        /// 録画制御設定プロパティ 【端末アラーム】-「カメラポジションアラームの名称入力(日時設置)」プロパティ
        /// </summary>
        /// <returns></returns>
        public int GetKind_RECEvtTrmAlmAlmNoCamPresetDispNv3()
        {
            // At 120 and over the returned ID places Disp after Nv3, as in PresetNv3Disp, while
            // the older ID places it before Nv3, as in PresetDispNv3. Both are distinct members of
            // PropDef_NV.IDs.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtTrmAlmAlmNoCamPresetDispNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtTrmAlmAlmNoCamPresetNv3Disp;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【拠点アラーム】-「カメラポジションアラームの名称入力(日時設置)」プロパティ
        /// </summary>
        /// <returns></returns>
        public int GetKind_RECEvtSiteAlmAlmNoCamPresetDispNv3()
        {
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtSiteAlmAlmNoCamPresetDispNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtSiteAlmAlmNoCamPresetNv3Disp;
        }
        /// <summary>
        /// 録画制御設定プロパティ 【コマンドアラーム】-「カメラポジションアラームの名称入力(日時設置)」プロパティ
        /// </summary>
        /// <returns></returns>
        public int GetKind_RECEvtCmdAlmAlmNoCamPresetNv3Disp()
        {
            // The method name here ends in Nv3Disp, while the terminal and site methods end in
            // DispNv3. The two IDs it returns follow the same naming pair as those methods.
            if (!Is_120AndOver(this.RecType, this.RecVersion))
            {
                return (int)PropDef_NV.IDs.RECEvtCmdAlmAlmNoCamPresetDispNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtCmdAlmAlmNoCamPresetNv3Disp;
        }

        /// <summary>
        /// Chooses by recorder type and an upper version bound instead of Is_120AndOver. NV300 at
        /// VERSION12_2 or below keeps RECEvtEvntMainMoniSpotNv3, while any other type, or NV300
        /// above that version, gets the _da20_310 ID. The &lt;= compares the enum's underlying
        /// values.
        /// </summary>
        public int GetKind_RECEvtntMainMoniSpotNv3()
        {
            if (this.RecType == Define.NvRecType.NV300 && this.RecVersion <= Define.NvRecVersion.VERSION12_2)
            {
                return (int)PropDef_NV.IDs.RECEvtEvntMainMoniSpotNv3;
            }
            return (int)PropDef_NV.IDs.RECEvtEvntMainMoniSpotNv3_da20_310;
        }

        #region 設定情報を上位へセットする
        /// <summary>
        /// レコーディングプロパティに設定されている設定情報を、ページ情報プロパティにセットする
        /// </summary>
        /// <param name="comboIdx"></param>
        /// <param name="row"></param>
        /// <param name="recProp"></param>
        /// <param name="isBool"></param>
        /// <param name="isListOnly"></param>
        /// <param name="_iIdx"></param>
        /// <param name="_iIdx2"></param>
        private void MakeComboData(int comboIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, bool isBool = false, bool isListOnly = false, int _iIdx = -1, int _iIdx2 = -1)
        {
            // GetOption fills aValue through ref with the allowed values of comboIdx. Each value
            // then becomes one combo item, in the order returned.
            int[] aValue = null;
            List<ComboItemInfo> allItems = new List<ComboItemInfo>();
            recProp.GetOption(comboIdx, ref aValue);
            // If GetOption returns an empty array, no items are made and SelectedRange becomes an
            // empty list.
            for (int i = 0; i < aValue.Length; i++)
            {
                ComboItemInfo item = new ComboItemInfo();
                item.Value = aValue[i];
                // The display text comes from the store itself for this property and value. The
                // other list builders in this file use GetWord instead.
                item.ValueString = recProp.GetString(comboIdx, aValue[i]);
                allItems.Add(item);
            }
            // SelectedRange is set before any value is read, so even an isListOnly call leaves the
            // row with its full list.
            row.SelectedRange = allItems;

            // The bool path reads only the scalar form of comboIdx. _iIdx and _iIdx2 are ignored
            // whenever isBool is set.
            if (isBool)
            {
                // With isListOnly set, the store is not read and row.Value keeps its starting
                // value: true in this branch, 0 in the int branch.
                bool val = true;
                if (!isListOnly)
                {
                    recProp.GetValue(comboIdx, ref val);
                }
                row.Value = val;
            }
            else
            {
                int val = 0;
                if (!isListOnly)
                {
                    // _iIdx below 0 reads the scalar; otherwise _iIdx2 below 0 reads one
                    // dimension; otherwise two are read. For example, _iIdx 2 with _iIdx2 -1 reads
                    // element 2, and _iIdx -1 reads the scalar whatever _iIdx2 holds.
                    if (_iIdx < 0)
                    {  //0番目
                        recProp.GetValue(comboIdx, ref val);
                    }
                    else if (_iIdx2 < 0)
                    {  //1次元目
                        recProp.GetValue(comboIdx, _iIdx, ref val);
                    }
                    else
                    {  // 2次元
                        recProp.GetValue(comboIdx, _iIdx, _iIdx2, ref val);
                    }
                }
                row.Value = val;
            }
        }

        /// <summary>
        /// Reads a text or numeric value into row.Value without building any choice list. isText
        /// picks a string read; otherwise an int read uses the same index rule as MakeComboData.
        /// </summary>
        private void MakeTextData(int textIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, bool isText, int _iIdx = -1, int _iIdx2 = -1)
        {
            if (isText)
            {
                string val = string.Empty;
                // The string path reads only the scalar or one dimension. _iIdx2 is not consulted,
                // so a string read with both indexes set reads element _iIdx.
                if (_iIdx < 0)
                {  //0番目
                    recProp.GetValue(textIdx, ref val);
                }
                else
                {  // 1次元目
                    recProp.GetValue(textIdx, _iIdx, ref val);
                }
                row.Value = val;
            }
            else
            {
                int val = 0;
                if (_iIdx < 0)
                {  //0番目
                    recProp.GetValue(textIdx, ref val);
                }
                else if (_iIdx2 < 0)
                {  //1次元目
                    recProp.GetValue(textIdx, _iIdx, ref val);
                }
                else
                {  // 2次元
                    recProp.GetValue(textIdx, _iIdx, _iIdx2, ref val);
                }
                row.Value = val;
            }
        }
        /// <summary>
        /// Same index rule as MakeComboData, except that the bool path here honours both indexes.
        /// isBool decides whether row.Value ends up as a bool or an int.
        /// </summary>
        private void MakeCheckBoxData(int chkboxIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, bool isBool, int _iIdx = -1, int _iIdx2 = -1)
        {
            if (isBool)
            {
                // true and 0 are only starting values for the ref reads, and whatever GetValue
                // writes replaces them.
                bool val = true;
                if (_iIdx < 0)
                {  //0番目
                    recProp.GetValue(chkboxIdx, ref val);
                }
                else if (_iIdx2 < 0)
                {  //1次元目
                    recProp.GetValue(chkboxIdx, _iIdx, ref val);
                }
                else
                {  // 2次元
                    recProp.GetValue(chkboxIdx, _iIdx, _iIdx2, ref val);
                }
                row.Value = val;
            }
            else
            {
                int val = 0;
                if (_iIdx < 0)
                {  //0番目
                    recProp.GetValue(chkboxIdx, ref val);
                }
                else if (_iIdx2 < 0)
                {  //1次元目
                    recProp.GetValue(chkboxIdx, _iIdx, ref val);
                }
                else
                {  // 2次元
                    recProp.GetValue(chkboxIdx, _iIdx, _iIdx2, ref val);
                }
                row.Value = val;
            }
        }
        private void MakeByteArray(int binIdx, PageDataDS.PageDataDTRow row, RecProperties recProp, int _iIdx = -1)
        {
            // bin starts as a four-byte zero array and is passed by ref. row.Value therefore gets
            // whichever array bin refers to after the call: the zero array if the call leaves bin
            // unassigned.
            byte[] bin;
            byte[] tmp_bin = { 0, 0, 0, 0 };
            bin = tmp_bin;
            // Byte arrays are read only in scalar or one-dimensional form, and there is no second
            // index here.
            if (_iIdx < 0)
            {  //0番目
                recProp.GetValue(binIdx, ref bin);
            }
            else
            {  // 1次元目
                recProp.GetValue(binIdx, _iIdx, ref bin);
            }
            row.Value = bin;
        }
        private void MakeTextProp(int _iProp, PageDataDS.PageDataDTRow row, RecProperties recProp)
        {
            TextProperty prop = new TextProperty();
            // A non-zero return from GetTextProperty throws an Exception whose message is just the
            // method name. row.TextProp is then left as it was before the call.
            int err = recProp.GetTextProperty(_iProp, ref prop);
            if (err != 0)
            {
                throw new Exception("MakeTextProp");
            }
            row.TextProp = prop;
        }
        private void MakeModelComboData(PageDataDS.PageDataDTRow row)
        {
            ComboItemInfo item;
            List<ComboItemInfo> compressItems = new List<ComboItemInfo>();
            // Entries whose Index is at most 10000 are listed, each keyed by its Index and shown
            // by its ModelName, in SupportCamDataList order. Entries above 10000 are skipped.
            foreach (var x in this.CamData.SupportCamDataList)
            {
                if (x.Index <= 10000)
                {
                    item = new ComboItemInfo();
                    item.Value = x.Index;
                    item.ValueString = x.ModelName;
                    compressItems.Add(item);
                }
            }
            row.SelectedRange = compressItems;
        }
        public void MakeCompressComboData(PageDataDS.PageDataDTRow row, int compressMode, bool needSpace)
        {
            ComboItemInfo item;
            List<ComboItemInfo> compressItems = new List<ComboItemInfo>();
            // compressMode is tested as a bit set, and each flag present adds its item, H264 first
            // and then MJPEG. A mode holding both bits gives two items in that order.
            if ((compressMode & (int)Define.Compress.H264) == (int)Define.Compress.H264)
            {
                item = new ComboItemInfo();
                item.Value = (int)Define.Compress.H264;
                item.ValueString = Define.CompressString_H264;
                compressItems.Add(item);
            }
            if ((compressMode & (int)Define.Compress.MJPEG) == (int)Define.Compress.MJPEG)
            {
                item = new ComboItemInfo();
                item.Value = (int)Define.Compress.MJPEG;
                item.ValueString = Define.CompressString_MJPEG;
                compressItems.Add(item);
            }
            // A blank item with value 0 is appended when needSpace is set or when neither bit
            // matched, so the list is never empty. A compressMode of 0 yields just that blank
            // entry, and with needSpace the blank comes last.
            if (needSpace || compressItems.Count <= 0)
            {
                item = new ComboItemInfo();
                item.Value = 0;
                item.ValueString = string.Empty;
                compressItems.Add(item);
            }
            row.SelectedRange = compressItems;
        }
        public void MakeResolutionComboData(PageDataDS.PageDataDTRow row, string supportResol)
        {
            ComboItemInfo item;
            List<ComboItemInfo> resolItems;
            // ConvertResolution turns the supported-resolution string into pairs of stored value
            // and word ID. Each word ID is looked up through GetWord for display, and the pair
            // order is kept.
            List<KeyValuePair<int, int>> pairList = RecordingSettingDataClass.ConvertResolution(supportResol);
            resolItems = new List<ComboItemInfo>();
            foreach (KeyValuePair<int, int> pair in pairList)
            {
                item = new ComboItemInfo();
                item.Value = pair.Key;
                item.ValueString = this.GetWord(pair.Value);
                resolItems.Add(item);
            }
            row.SelectedRange = resolItems;
        }

        public void MakeRateComboData(PageDataDS.PageDataDTRow row, int supportRate)
        {
            ComboItemInfo item;
            List<ComboItemInfo> rateItems;
            // Built the same way as the resolution list, with ConvertRate decoding the supportRate
            // integer into value and word-ID pairs.
            List<KeyValuePair<int, int>> pairList = RecordingSettingDataClass.ConvertRate(supportRate);
            rateItems = new List<ComboItemInfo>();
            foreach (KeyValuePair<int, int> pair in pairList)
            {
                item = new ComboItemInfo();
                item.Value = pair.Key;
                item.ValueString = this.GetWord(pair.Value);
                rateItems.Add(item);
            }
            row.SelectedRange = rateItems;
        }
        /// <summary>
        /// 「アラーム録画・通常録画」「アラーム録画」設定取得時に使用するフレームレートリストを作成する
        /// </summary>
        public bool MakeRateComboData(int channel, int resolution, PageDataDS.PageDataDTRow row, RecProperties recProp)
        {
            // This overload builds the rate list from the t_capacity table for the camera on
            // channel at the given resolution. It returns false, without touching
            // row.SelectedRange, when the channel has no camera, the camera is not found, or no
            // table row matches.
            int flg = 0;
            int boardId = 0;
            int set = 0;

            ComboItemInfo item;
            List<ComboItemInfo> set_Items = new List<ComboItemInfo>();

            // The camera serial number stored for this channel serves as the board ID looked up in
            // CamData. A value of 0 or less stops the method before any query.
            recProp.GetValue((int)PropDef.IDs.RECBDNCamSerialNo, channel, ref boardId);
            if (boardId <= 0) { return false; } // カメラ未設定時
            CameraData camData = this.CamData.SearchCameraData(boardId);
            if (camData == null) { return false; } // カメラ情報が取得できなかった時

            // The compression code in the query comes from the camera's Compression text. Exactly
            // CompressString_MJPEG gives the MJPEG code; any other text, including null, gives
            // H264.
            if (camData.Compression == Define.CompressString_MJPEG) { set = (int)Define.Compress.MJPEG; }
            else { set = (int)Define.Compress.H264; }

            // The resolution index is turned into its display word, and that text is what the
            // resolution column is matched against.
            string reso = this.GetWord(RecordingSettingDataClass.GetWordID_Resolution(resolution));

            // Null becomes an empty string, and each single quote is doubled so the text stays
            // inside its quoted SQL literal. For example, ab'c becomes ab''c.
            string modelName = (camData.ModelName ?? string.Empty).Replace("'", "''");
            string resoText = (reso ?? string.Empty).Replace("'", "''");

            string query;
            DataTable dt = new DataTable();

            /*** NVの設定値が正常に反映されないのを避けるために機種に"A"を付けた機種名使用                     ***/
            query = string.Format("select * from t_capacity where model_name = '{0}' and compression = {1} and resolution = '{2}'",
                        modelName, set, resoText);
            ((SQLiteAccess)_objDB).SelectDB(dt, query);

            // t_capacityテーブルに機種が見つからない場合、機種名に"A"を付けた機種名でもう一度テーブルを検索
            if (dt.Rows.Count <= 0)
            {
                // The retry puts A directly after the escaped model name inside the literal, so
                // model X1 is searched as X1A, with compression and resolution unchanged.
                query = string.Format("select * from t_capacity where model_name = '{0}A' and compression = {1} and resolution = '{2}'",
                            modelName, set, resoText);
                // The retry result goes into a separate table, so dt is replaced only when that
                // second query found rows.
                DataTable DT = new DataTable();
                ((SQLiteAccess)_objDB).SelectDB(DT, query);
                // t_capacityテーブルに機種が見つからない場合、戻る
                if (DT.Rows.Count > 0)
                    dt = DT;
                else
                    return false;
            }
            /******************************************************************************************/
            foreach (DataRow row2 in dt.Rows)
            {
                // Each ips column is parsed as an integer, and a positive value adds that rate.
                // The item value is 100 times the rate noted beside the column, for example ips15
                // adds 1500. A cell whose text is not an integer makes int.Parse throw out of the
                // method.
                flg = int.Parse(row2["ips1"].ToString());    // 1[i/s]
                if (flg > 0)
                {                                   // クエリー結果状態フレームレートがあれば追加
                    item = new ComboItemInfo();
                    item.Value = 100;
                    item.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(item.Value));
                    set_Items.Add(item);
                }
                flg = int.Parse(row2["ips3"].ToString());    // 3[i/s]
                if (flg > 0)
                {                                   // クエリー結果状態フレームレートがあれば追加
                    item = new ComboItemInfo();
                    item.Value = 300;
                    item.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(item.Value));
                    set_Items.Add(item);
                }
                flg = int.Parse(row2["ips5"].ToString());    // 5[i/s]
                if (flg > 0)
                {                                   // クエリー結果状態フレームレートがあれば追加
                    item = new ComboItemInfo();
                    item.Value = 500;
                    item.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(item.Value));
                    set_Items.Add(item);
                }
                flg = int.Parse(row2["ips10"].ToString());   // 10[i/s]
                if (flg > 0)
                {                                   // クエリー結果状態フレームレートがあれば追加
                    item = new ComboItemInfo();
                    item.Value = 1000;
                    item.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(item.Value));
                    set_Items.Add(item);
                }
                flg = int.Parse(row2["ips15"].ToString());   // 15[i/s]
                if (flg > 0)
                {                                   // クエリー結果状態フレームレートがあれば追加
                    item = new ComboItemInfo();
                    item.Value = 1500;
                    item.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(item.Value));
                    set_Items.Add(item);
                }
                flg = int.Parse(row2["ips30"].ToString());   // 30[i/s]
                if (flg > 0)
                {                                   // クエリー結果状態フレームレートがあれば追加
                    item = new ComboItemInfo();
                    item.Value = 3000;
                    item.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(item.Value));
                    set_Items.Add(item);
                }
                // ips60 is read the same way as the other columns. A result table without this
                // column makes the DataRow indexer throw.
                flg = int.Parse(row2["ips60"].ToString());   // 60[i/s](NV100対応)
                if (flg > 0)
                {                                   // クエリー結果状態フレームレートがあれば追加
                    item = new ComboItemInfo();
                    item.Value = 6000;
                    item.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(item.Value));
                    set_Items.Add(item);
                }
            }
            // Every matching row appends its own rates in column order, from 1 up to 60. The
            // finished list replaces SelectedRange only after all rows are read, and the method
            // then reports success.
            row.SelectedRange = set_Items;
            return true;
        }

        public void MakeQualityComboData(PageDataDS.PageDataDTRow row, string compMode)
        {
            ComboItemInfo item;
            List<ComboItemInfo> qualityItems;
            // ConvertQuality maps the compression-mode text to value and word-ID pairs, which are
            // shown through GetWord in the order returned.
            List<KeyValuePair<int, int>> pairList = RecordingSettingDataClass.ConvertQuality(compMode);
            qualityItems = new List<ComboItemInfo>();
            foreach (KeyValuePair<int, int> pair in pairList)
            {
                item = new ComboItemInfo();
                item.Value = pair.Key;
                item.ValueString = this.GetWord(pair.Value);
                qualityItems.Add(item);
            }
            row.SelectedRange = qualityItems;
        }

        /// <summary>
        /// マイク音声の設定値用リストを作成する
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="row"></param>
        /// <param name="recProp"></param>
        public void MakeMicroAudioComboData(int channel, PageDataDS.PageDataDTRow row, RecProperties recProp)
        {
            // boardId is reused, first for each camera's serial number in the loop and then for
            // the channel's current mic setting.
            int boardId = 0;

            ComboItemInfo item;
            List<ComboItemInfo> set_Items = new List<ComboItemInfo>();

            /** 「ブザー設定」の設定値を追加（設定値0固定） ***************************/
            item = new ComboItemInfo();
            // The value 0 entry is always first. The list is therefore never empty, and 0 is the
            // fallback selection.
            item.Value = 0;
            item.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Audio(0));
            set_Items.Add(item);
            /***********************************************************************/

            /*** 各カメラのカメラ情報を検索 **********/
            for (int camIdx = 0; camIdx < Define.RecCamNum; camIdx++)
            {
                // Each of the Define.RecCamNum camera slots is checked. A serial number of 0 or
                // less, a camera not found in _camData, or an Omni_mic other than 1 adds nothing.
                recProp.GetValue((int)PropDef.IDs.RECBDNCamSerialNo, camIdx, ref boardId);
                CameraData camData = null;
                if (boardId > 0)
                {
                    camData = this._camData.SearchCameraData(boardId);
                }
                if( camData != null && camData.Omni_mic == 1 )
                {  // 外部Mic入力が可能な機種の場合
                    // 音声収録可能なchの場合、音声入力の設定にそのchの情報を追加
                    item = new ComboItemInfo();
                    // Camera slots are 0-based but item values are 1-based, so the camera in slot
                    // 2 is offered as value 3. This keeps 0 free for the fixed first entry.
                    item.Value = camIdx + 1;
                    item.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_MicroAudio(item.Value));
                    set_Items.Add(item);
                }
            }                

            row.SelectedRange = set_Items;

            /** 現在の設定情報を取得する **/
            recProp.GetValue((int)PropDef.IDs.RECCPNVicMicroAudioNv3, channel, ref boardId);
            // row.Value stays 0 unless the stored setting equals one of the offered values. A
            // setting pointing at a camera that is no longer listed is therefore shown as 0.
            row.Value = 0;
            foreach (ComboItemInfo check_item in set_Items)
            {
                if (check_item.Value == boardId)
                {
                    // 現在の設定値が音声入力のリスト内に存在するか
                    row.Value = boardId;
                    break;
                }
            }
        }
        #endregion

        private ScheduleDataClass GetScheduleData(int scheIndex, RecProperties recProp)
        {
            // Builds one ScheduleDataClass from schedule entry scheIndex. Every ID is read through
            // the GetKind methods, so the base or Sc IDs follow the recorder version.
            ScheduleDataClass data = new ScheduleDataClass();
            // iVal is shared by every read, and each result is copied into data before the next
            // GetValue call overwrites it.
            int iVal = 0;
            // Weekday positions 0 to 6 are stored under keys 1 to 7 of RecordingDay, so position 0
            // lands in RecordingDay[1].
            List<int> dayWeeks = new List<int>() { 1, 2, 3, 4, 5, 6, 7 };
            for (int week = 0; week < 7; week++)
            {
                recProp.GetValue(GetKind_RECEvtSchAdvschDateLayoutNv3(), scheIndex, week, ref iVal);
                data.RecordingDay[dayWeeks[week]] = iVal;
            }

            recProp.GetValue(GetKind_RECEvtSchAdvschPosttimeNv3(), scheIndex, ref iVal);
            data.EventRecordingTime = iVal;
            recProp.GetValue(GetKind_RECEvtSchAdvschPreTimetNv3(), scheIndex, ref iVal);
            data.PreRecordingTime = iVal;

            int date, item, time;
            TimeRangeData _wkRange;
            // The six time slots are addressed as two days of three items each, with date = ix / 3
            // and item = ix % 3. For example, ix 4 gives date 1, item 1, and its results go to
            // position 4 of each array.
            for (int ix = 0; ix < 6; ix++)
            {
                date = ix / 3;
                item = ix % 3;
                // A new TimeRangeData for each range keeps the schedule and event arrays from
                // sharing one object.
                _wkRange = new TimeRangeData();

                recProp.GetValue(GetKind_RECEvtSchAdvschTimeSchTblStHourNv3(), scheIndex, date, item, ref iVal);
                // Raw hour and minute values pass through ToHourIndex and ToMinuteIndex and are
                // cast to int before they are stored.
                _wkRange.StTime.Hour = (int)TimeRangeData.ToHourIndex(iVal);
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeSchTblStMinNv3(), scheIndex, date, item, ref iVal);
                _wkRange.StTime.Minute = (int)TimeRangeData.ToMinuteIndex(iVal);

                recProp.GetValue(GetKind_RECEvtSchAdvschTimeSchTblEnHourNv3(), scheIndex, date, item, ref iVal);
                _wkRange.EdTime.Hour = (int)TimeRangeData.ToHourIndex(iVal);
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeSchTblEnMinNv3(), scheIndex, date, item, ref iVal);
                _wkRange.EdTime.Minute = (int)TimeRangeData.ToMinuteIndex(iVal);

                data.ScheduleRecordRange[ix] = _wkRange;

                // The event-table range is read with the same day and item as the schedule-table
                // range just stored.
                _wkRange = new TimeRangeData();
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblStHourNv3(), scheIndex, date, item, ref iVal);
                _wkRange.StTime.Hour = (int)TimeRangeData.ToHourIndex(iVal);
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblStMinNv3(), scheIndex, date, item, ref iVal);
                _wkRange.StTime.Minute = (int)TimeRangeData.ToMinuteIndex(iVal);

                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblEnHourNv3(), scheIndex, date, item, ref iVal);
                _wkRange.EdTime.Hour = (int)TimeRangeData.ToHourIndex(iVal);
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblEnMinNv3(), scheIndex, date, item, ref iVal);
                _wkRange.EdTime.Minute = (int)TimeRangeData.ToMinuteIndex(iVal);

                data.EventRecordRange[ix] = _wkRange;

                // The mail and PANP values are stored per slot as read, with no conversion.
                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblAlmMailSendNv3(), scheIndex, date, item, ref iVal);
                data.EventRecordMail[ix] = iVal;

                recProp.GetValue(GetKind_RECEvtSchAdvschTimeEvtTblPANPSendNv3(), scheIndex, date, item, ref iVal);
                data.EventRecordAlarm[ix] = iVal;
            }
            // The values are returned as the store holds them after the conversions above, and no
            // range checks are applied.
            return data;
        }
    }
}
