/*
 * Passes equipment, group, hierarchy, layout, level, mail, map and external-device requests of the
 * ASDB service to setting objects such as EquipmentSetting, GroupSetting and ExDeviceSetting, and
 * returns their int status codes and ref results unchanged. Nearly every method creates a new
 * worker object for that one call. Methods that write online camera, equipment or hierarchy rows
 * then call the DBDataTable initialize methods for the tables they touched, and most online
 * equipment adds, updates and deletes end with AlarmLinkageSetting.CleanupAlarmLinkageSetting.
 * Offline equipment writes initialize only the offline camera and equipment tables. They then
 * store schedule, time-sync and per-camera advanced settings through AdvancedSetting, keyed by
 * equipment ID or camera ID. Layout reads go through DBDataTable once it reports Initialized, and
 * otherwise query LayoutSetting directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceProcess;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.ASDBService
{
    public partial class ASDB : ServiceBase
    {
        /// <summary>
        /// FM-Server情報が選択された時のプレビュー表示情報を取得する
        /// </summary>
        /// <param name="eqModel">対象機器情報（返却用）</param>
        /// <param name="svrInfo">選択されているサーバ情報</param>
        int msg_GetFMServerCameraInfo(ref Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel eqModel, ref ServerNodeInfoData svrInfo)
        {
            // Both arguments go by ref, so the caller sees whatever GetFMServerCameraInfo leaves
            // in eqModel and svrInfo. The int it returns is passed on as the status code.
            return new EquipmentSetting().GetFMServerCameraInfo(ref eqModel, ref svrInfo);
        }

        /// <summary>
        /// POS情報を取得する
        /// </summary>
        /// <param name="eqID">機器ID</param>
        /// <param name="posLinkCamList">連動対象カメラ情報格納Dictionary</param>
        /// <returns></returns>
        private int msg_GetPOSInfo(int eqID, ref Dictionary<int, POSLinkageCameraModel> posLinkCamList)
        {
            // posLinkCamList is filled through its ref parameter.
            return new EquipmentSetting().GetPOSInfo(eqID, ref posLinkCamList);
        }
        /// <summary>
        /// Registers a new online equipment, then initializes the camera and equipment tables in
        /// DBDataTable and runs the alarm linkage cleanup, in that order. The follow-up steps run
        /// whatever status the insert returned, and that status is returned unchanged.
        /// </summary>
        int msg_AddEquipmentInfo(ref EquipmentModel newEquipment)
        {
            // newEquipment goes by ref, so the caller gets the model as AddEquipmentInfo leaves
            // it, whether or not the insert succeeded.
            int ret = new EquipmentSetting().AddEquipmentInfo(ref newEquipment);

            //See:DBDataTable.cs > AutoCreateTable() > Crud.CreateSelectTable()

            DBDataTable.initialize_T_MCamera();
            // Both DBDataTable calls come after the insert, so they run against the database as
            // the insert left it. The camera table is handled first, then the equipment table.
            DBDataTable.initialize_T_MEquipment();
            //デッドロック対応
            using (AlarmLinkageSetting alSettng = new AlarmLinkageSetting())
            {
                // The using block disposes the AlarmLinkageSetting even if
                // CleanupAlarmLinkageSetting throws, but such an exception still leaves the
                // method, and the caller never receives ret.
                alSettng.CleanupAlarmLinkageSetting();
            }

            // ret reflects only the equipment insert; neither the table initialization nor the
            // cleanup changes it.
            return ret;
        }
        /// <summary>
        /// Off-lineの機器情報を保存する
        /// </summary>
        /// <param name="newEquipment"></param>
        /// <returns>
        ///        0   FALSE<br />
        ///        1   TRUE<br />
        ///        2   Insert Error<br />
        ///        255 Exception
        /// </returns>
        int msg_AddOffLineEquipmentInfo(
            ref EquipmentModel                                     newEquipment,
            DataModel.DeviceEditorDataModel.ScheduleDataModel           sch,     //スケジュール
            Lorvolin.Bus.Asx.Logic.Setting.TimeSyncSettingDataModel    timeSync, //時刻同期
            Dictionary<int, AdvancedSettingDataModel>                   advancedDic //詳細設定
            ) 
        {
            // Saves the offline equipment first, so the EquipmentId and CameraId values read below
            // are the ones the model holds after this call. The schedule, time-sync and advanced
            // settings are keyed by those values.
            int ret = new EquipmentSetting().AddOffLineEquipmentInfo(ref newEquipment);

            // Only the offline camera and equipment tables are initialized; unlike the online add,
            // no alarm linkage cleanup follows.
            DBDataTable.initialize_T_MOffLineCamera();
            DBDataTable.initialize_T_MOffLineEquipment();

            // One AdvancedSetting instance carries all three kinds of follow-up writes for this
            // equipment.
            AdvancedSetting ds = new AdvancedSetting();

            //スケジュール
            if (sch != null)
            {
                // When sch is null the schedule step is skipped and no schedule call is made.
                ds.AddScheduleSetting(newEquipment.EquipmentId, sch);
            }
            //時刻同期
            if (timeSync != null)
            {
                // Keyed by EquipmentId like the schedule; a null timeSync skips this call.
                ds.AddTimeSyncSetting(newEquipment.EquipmentId, timeSync);
            }
            //詳細設定
            foreach(CameraModel c in newEquipment.CameraList.Values)
            {
                // Each camera's entry is looked up by ChannelId but stored under its CameraId. For
                // example, a camera with ChannelId 2 and CameraId 15 has advancedDic[2] stored for
                // camera 15. advancedDic is indexed directly, so it must be non-null and hold a
                // key for every camera's ChannelId whenever CameraList has cameras; otherwise the
                // loop throws partway through.
                ds.AddAdvancedSetting(c.CameraId, advancedDic[c.ChannelId]);
            }

            // ret reflects only AddOffLineEquipmentInfo; nothing from the AdvancedSetting calls is
            // folded into it.
            return ret;
        }

        /// <summary>
        /// 機器情報を追加する 
        /// ビデオ入力の単体デバイスはカメラは１つだが機器は自動生成で２つ出来ている
        /// この２つは同じcameraidを持つがequipmentidは違うので比較するときはequipmentidを使う
        /// </summary>
        /// <param name="newEquipment"></param>
        /// <returns></returns>
        int msg_AddIndependentEquipmentInfo(EquipmentModel newEquipment)
        {
            // Unlike msg_AddEquipmentInfo, the model is not passed by ref, so the caller's
            // variable keeps pointing at the model it passed in.
            int ret = new EquipmentSetting().AddIndependentEquipmentInfo(newEquipment);

            //See:DBDataTable.cs > AutoCreateTable() > Crud.CreateSelectTable()

            DBDataTable.initialize_T_MCamera();
            // Same follow-up as msg_AddEquipmentInfo: camera table, then equipment table, then
            // alarm linkage cleanup, whatever ret holds.
            DBDataTable.initialize_T_MEquipment();
            //デッドロック対応
            using (AlarmLinkageSetting alSettng = new AlarmLinkageSetting())
            {
                // Disposed by the using block even if the cleanup throws.
                alSettng.CleanupAlarmLinkageSetting();
            }

            return ret;
        }

        /// <summary>
        /// Offline機器用の単体デバイスを登録する
        /// </summary>
        /// <param name="newEquipment"></param>
        /// <returns>
        /// 0 FALSE
        /// 1 TRUE
        /// 2 Insert Error
        /// 255 Exception
        /// </returns>
        int msg_AddOffLineIndependentEquipmentInfo(EquipmentModel newEquipment, Dictionary<int, AdvancedSettingDataModel> advancedDic,ref int equipmentID, ref int cameraID)
        {
            // Offline form of the independent-device add. Its follow-up touches only the offline
            // tables and writes advanced settings; there is no schedule or time-sync step.
            int ret = new EquipmentSetting().AddOffLineIndependentEquipmentInfo(newEquipment);

            // Offline camera table first, then offline equipment table, as in the other offline
            // writes.
            DBDataTable.initialize_T_MOffLineCamera();
            DBDataTable.initialize_T_MOffLineEquipment();

            AdvancedSetting ds = new AdvancedSetting();

            // Copied from the model after the add returns, so equipmentID reports the EquipmentId
            // the model holds at that point, whatever ret says.
            equipmentID = newEquipment.EquipmentId;

            //詳細設定
            foreach (CameraModel c in newEquipment.CameraList.Values)
            {
                // advancedDic is indexed by each camera's ChannelId. It must be non-null and
                // contain every channel key, or the loop throws before cameraID is set.
                ds.AddAdvancedSetting(c.CameraId, advancedDic[c.ChannelId]);
            }

            // Takes only the first camera that CameraList.Values yields and then stops. If
            // CameraList is empty, cameraID keeps the value the caller passed in.
            foreach (CameraModel c in newEquipment.CameraList.Values)
            {
                cameraID = c.CameraId;
                break;
            }

            // The ID outputs and ret are independent; a failure code in ret does not clear
            // equipmentID or cameraID.
            return ret;
        }

        /// <summary>
        /// Online independent-device add that also reports IDs. cameraId goes by ref into
        /// EquipmentSetting, and equipmentId is copied from the model afterwards. Table
        /// initialization and alarm linkage cleanup then follow as in
        /// msg_AddIndependentEquipmentInfo.
        /// </summary>
        int msg_AddIndependentEquipmentInfo2(EquipmentModel newEquipment, ref int equipmentId, ref int cameraId)
        {
            // This is the overload of AddIndependentEquipmentInfo that takes cameraId. Whatever
            // cameraId holds when it returns is what the caller receives.
            int ret = new EquipmentSetting().AddIndependentEquipmentInfo(newEquipment, ref cameraId);

            // Read from newEquipment after the add call returns, before any of the table steps.
            equipmentId = newEquipment.EquipmentId;

            //See:DBDataTable.cs > AutoCreateTable() > Crud.CreateSelectTable()

            DBDataTable.initialize_T_MCamera();
            // Camera table, then equipment table, the same pair the other online adds initialize.
            DBDataTable.initialize_T_MEquipment();
            //デッドロック対応
            using (AlarmLinkageSetting alSettng = new AlarmLinkageSetting())
            {
                alSettng.CleanupAlarmLinkageSetting();
            }

            return ret;
        }
        /// <summary>
        /// FM-Serverの機器情報を追加する
        /// </summary>
        /// <param name="newEquipment">機器情報</param>
        /// <param name="svrInfo">サーバ情報</param>
        /// <returns>
        ///        0/  FALSE<br />
        ///        1   TRUE<br />
        ///        2   Insert Error 
        /// </returns>
        int msg_AddFMServerInfo(EquipmentModel newEquipment, ServerNodeInfoData svrInfo)
        {
            // The FM-Server add initializes only the equipment table afterwards; unlike the
            // camera-device adds, there is no camera table step.
            int ret = new EquipmentSetting().AddFMServerInfo(newEquipment, svrInfo);
            DBDataTable.initialize_T_MEquipment();
            //デッドロック対応
            using (AlarmLinkageSetting alSettng = new AlarmLinkageSetting())
            {
                // Cleanup still runs after the equipment table step, as on every online add.
                alSettng.CleanupAlarmLinkageSetting();
            }
            return ret;
        }

        /// <summary>
        /// POS情報を追加する
        /// </summary>
        /// <param name="newEquipment">機器情報</param>
        /// <param name="posLinkCamList">POS情報登録用リスト</param>
        /// <returns>
        ///        0/  FALSE<br />
        ///        1   TRUE<br />
        ///        2   Insert Error 
        /// </returns>
        int msg_AddPOSInfo(EquipmentModel newEquipment, Dictionary<int, POSLinkageCameraModel> posLinkCamList)
        {
            // The POS add also initializes only the equipment table. posLinkCamList goes to
            // EquipmentSetting unchanged, with no check here.
            int ret = new EquipmentSetting().AddPOSInfo(newEquipment, posLinkCamList);
            DBDataTable.initialize_T_MEquipment();
            //デッドロック対応
            using (AlarmLinkageSetting alSettng = new AlarmLinkageSetting())
            {
                alSettng.CleanupAlarmLinkageSetting();
            }

            return ret;
        }

        /// <summary>
        /// 機器情報を更新する
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <returns>
        ///        0/  FALSE<br />
        ///        1   TRUE<br />
        ///        2   Update Error 
        /// </returns>
        int msg_UpdateEquipmentInfo(ref EquipmentModel equipment)
        {
            // Passed by ref like the add, so the caller gets the model as UpdateEquipmentInfo
            // leaves it.
            int ret = new EquipmentSetting().UpdateEquipmentInfo(ref equipment);
            //ビデオ入力編集時に必要になる
            DBDataTable.initialize_T_MCamera();
            DBDataTable.initialize_T_MEquipment();
            // Besides the camera and equipment tables, this update also initializes the hierarchy
            // and mic linkage tables, four in all. The independent-device updates below initialize
            // three and leave out mic linkage.
            DBDataTable.initialize_T_MHIERARCHY();
            DBDataTable.initialize_T_MMIC_LINKAGE();
            //デッドロック対応
            using (AlarmLinkageSetting alSettng = new AlarmLinkageSetting())
            {
                // Cleanup runs last, after all four table initializations, and does not affect
                // ret.
                alSettng.CleanupAlarmLinkageSetting();
            }

            return ret;
        }

        /// <summary>
        /// Off-lineの機器情報を更新する
        /// </summary>
        /// <param name="equipment"></param>
        /// <param name="sch"></param>
        /// <param name="timeSync"></param>
        /// <param name="advancedDic"></param>
        /// <returns>
        ///        0   FALSE<br />
        ///        1   TRUE<br />
        ///        2   Insert Error<br />
        ///        255 Exception
        /// </returns>
        int msg_UpdateOffLineEquipmentInfo(ref EquipmentModel equipment,
            DataModel.DeviceEditorDataModel.ScheduleDataModel           sch,     //スケジュール
            Lorvolin.Bus.Asx.Logic.Setting.TimeSyncSettingDataModel    timeSync, //時刻同期
            Dictionary<int, AdvancedSettingDataModel>                   advancedDic //詳細設定
            )
        {
            // Follows the same order as the offline add: save the equipment row, initialize the
            // offline tables, then write schedule, time-sync and advanced settings through one
            // AdvancedSetting.
            int ret = new EquipmentSetting().UpdateOffLineEquipmentInfo(ref equipment);

            DBDataTable.initialize_T_MOffLineCamera();
            DBDataTable.initialize_T_MOffLineEquipment();

            AdvancedSetting ds = new AdvancedSetting();

            //スケジュール
            if (sch != null)
            {
                // This path uses the AdvancedSetting Update calls rather than the Add calls of the
                // offline add. A null sch means no schedule call is made.
                ds.UpdateScheduleSetting(equipment.EquipmentId, sch);
            }
            //時刻同期
            if (timeSync != null)
            {
                // Keyed by EquipmentId like the schedule; skipped when timeSync is null.
                ds.UpdateTimeSyncSetting(equipment.EquipmentId, timeSync);
            }
            //詳細設定
            if (advancedDic != null)
            {
                // Unlike the offline add, a null advancedDic is allowed here and skips every
                // advanced-setting update. When it is given, it still needs a key for every
                // camera's ChannelId.
                foreach (CameraModel c in equipment.CameraList.Values)
                {
                    ds.UpdateAdvancedSetting(c.CameraId, advancedDic[c.ChannelId]);
                }
            }
            return ret;
        }

        /// <summary>
        /// 機器情報を更新する
        /// 現在 単体デバイスではカメラ名の編集のみに使う
        /// </summary>
        /// <param name="equipment"></param>
        /// <returns>
        /// 0 FALSE
        /// 1 TRUE
        /// 2 Insert Error
        /// 255 Exception
        /// </returns>
        int msg_UpdateIndependentEquipmentInfo(EquipmentModel equipment)
        {
            // The model is passed by value. The camera, equipment and hierarchy tables are
            // initialized afterwards, but not the mic linkage table that msg_UpdateEquipmentInfo
            // also initializes.
            int ret = new EquipmentSetting().UpdateIndependentEquipmentInfo(equipment);
            //ビデオ入力編集時に必要になる
            DBDataTable.initialize_T_MCamera();
            DBDataTable.initialize_T_MEquipment();
            // Hierarchy initialization is included here but not in the independent-device add.
            DBDataTable.initialize_T_MHIERARCHY();
            //デッドロック対応
            using (AlarmLinkageSetting alSettng = new AlarmLinkageSetting())
            {
                alSettng.CleanupAlarmLinkageSetting();
            }

            return ret;
        }
        
        /// <summary>
        /// Offline用機器情報を更新する
        /// 現在 単体デバイスではカメラ名の編集のみに使う
        /// </summary>
        /// <param name="equipment"></param>
        /// <returns>
        ///        0   FALSE<br />
        ///        1   TRUE<br />
        ///        2   Insert Error<br />
        ///        255 Exception
        /// </returns>
        int msg_UpdateOffLineIndependentEquipmentInfo(EquipmentModel equipment, Dictionary<int, AdvancedSettingDataModel> advancedDic)
        {
            // Offline independent update: only advanced settings follow the equipment update, with
            // no schedule or time-sync step.
            int ret = new EquipmentSetting().UpdateOffLineIndependentEquipmentInfo(equipment);

            DBDataTable.initialize_T_MOffLineCamera();
            DBDataTable.initialize_T_MOffLineEquipment();

            AdvancedSetting ds = new AdvancedSetting();

            //詳細設定
            foreach (CameraModel c in equipment.CameraList.Values)
            {
                // Indexed directly, so advancedDic must be non-null and contain every camera's
                // ChannelId. Unlike msg_UpdateOffLineEquipmentInfo, a null dictionary is not
                // skipped.
                ds.UpdateAdvancedSetting(c.CameraId, advancedDic[c.ChannelId]);
            }
            return ret;
        }

        /// <summary>
        /// Variant that passes cameraId by ref to the UpdateIndependentEquipmentInfo overload and
        /// returns whatever value it holds afterwards. The follow-up matches
        /// msg_UpdateIndependentEquipmentInfo: three tables, then cleanup.
        /// </summary>
        int msg_UpdateIndependentEquipmentInfo2(EquipmentModel equipment, ref int cameraId)
        {
            int ret = new EquipmentSetting().UpdateIndependentEquipmentInfo(equipment, ref cameraId);
            //ビデオ入力編集時に必要になる
            DBDataTable.initialize_T_MCamera();
            DBDataTable.initialize_T_MEquipment();
            // Same three tables as msg_UpdateIndependentEquipmentInfo, with no mic linkage step.
            DBDataTable.initialize_T_MHIERARCHY();
            //デッドロック対応
            using (AlarmLinkageSetting alSettng = new AlarmLinkageSetting())
            {
                alSettng.CleanupAlarmLinkageSetting();
            }

            return ret;
        }
        /// <summary>
        /// FM-Server機器情報を更新する
        /// </summary>
        /// <param name="equipment">更新内容</param>
        /// <param name="svrInfo">更新内容</param>
        /// <returns>
        ///        0/  FALSE<br />
        ///        1   TRUE<br />
        ///        2   Update Error 
        /// </returns>        
        int msg_UpdateFMServerInfo(EquipmentModel equipment, ServerNodeInfoData svrInfo)
        {
            // As with the FM-Server add, only the equipment table is initialized before the
            // cleanup.
            int ret = new EquipmentSetting().UpdateFMServerInfo(equipment, svrInfo);
            DBDataTable.initialize_T_MEquipment();
            //デッドロック対応
            using (AlarmLinkageSetting alSettng = new AlarmLinkageSetting())
            {
                alSettng.CleanupAlarmLinkageSetting();
            }
            return ret;
        }
        /// <summary>
        /// POS情報を更新する
        /// </summary>
        /// <param name="equipment">更新内容</param>
        /// <param name="posLinkageCameraInfo">POS連動情報</param>
        /// <returns>
        ///        0/  FALSE<br />
        ///        1   TRUE<br />
        ///        2   Update Error 
        /// </returns>
        int msg_UpdatePOSInfo(EquipmentModel equipment, Dictionary<int, POSLinkageCameraModel> posLinkageCameraInfo)
        {
            // Mirrors the POS add: EquipmentSetting writes, the equipment table is initialized,
            // then cleanup runs.
            int ret = new EquipmentSetting().UpdatePOSInfo(equipment, posLinkageCameraInfo);
            DBDataTable.initialize_T_MEquipment();
            //デッドロック対応
            using (AlarmLinkageSetting alSettng = new AlarmLinkageSetting())
            {
                alSettng.CleanupAlarmLinkageSetting();
            }
            return ret;
        }


        #region デバイス設定削除
        /// <summary>
        /// 指定した機器をすべて削除
        /// </summary>
        /// <param name="equipments">削除する機器</param>
        void msg_DeleteEquipmentsInfo(List<EquipmentModel> equipments)
        {
            // Deletes one equipment at a time, each through a new EquipmentSetting. The table
            // initialization and cleanup below run once after the whole loop, not per item. An
            // empty list deletes nothing but still runs them; a null list throws before any of it.
            // If one delete throws, the loop stops and the later steps do not run.
            foreach (EquipmentModel eqUnit in equipments)
            {
                new EquipmentSetting().DeleteEquipmentInfo(eqUnit);
            }
            // The same four tables as msg_UpdateEquipmentInfo: camera, equipment, hierarchy and
            // mic linkage.
            DBDataTable.initialize_T_MCamera();
            DBDataTable.initialize_T_MEquipment();
            DBDataTable.initialize_T_MHIERARCHY();
            DBDataTable.initialize_T_MMIC_LINKAGE();
            //デッドロック対応
            using (AlarmLinkageSetting alSettng = new AlarmLinkageSetting())
            {
                alSettng.CleanupAlarmLinkageSetting();
            }
        }

        /// <summary>
        /// 指定した機器を削除
        /// </summary>
        /// <param name="equipment">削除する機器</param>
        void msg_DeleteEquipmentInfo(EquipmentModel equipment)
        {
            // Single-item form of msg_DeleteEquipmentsInfo, with the same four table
            // initializations and cleanup.
            new EquipmentSetting().DeleteEquipmentInfo(equipment);

            DBDataTable.initialize_T_MCamera();
            DBDataTable.initialize_T_MEquipment();
            DBDataTable.initialize_T_MHIERARCHY();
            DBDataTable.initialize_T_MMIC_LINKAGE();
            //デッドロック対応
            using (AlarmLinkageSetting alSettng = new AlarmLinkageSetting())
            {
                alSettng.CleanupAlarmLinkageSetting();
            }

        }

        /// <summary>
        /// Offline機器情報を削除する
        /// </summary>
        /// <param name="equipment"></param>
        void msg_DeleteOffLineEquipmentInfo(EquipmentModel equipment)
        {
            // The offline delete initializes only the two offline tables and runs no alarm linkage
            // cleanup.
            new EquipmentSetting().DeleteOffLineEquipmentInfo(equipment);

            DBDataTable.initialize_T_MOffLineCamera();
            DBDataTable.initialize_T_MOffLineEquipment();
        }

        /// <summary>
        /// 指定した機器を他のテーブルの情報で使われていないか確認する
        /// </summary>
        /// <param name="equipment">削除する機器</param>
        /// <returns>
        ///        0/  FALSE(使われていない)<br />
        ///        1   TRUE(使われている)
        /// </returns>
        int msg_ConfirmEquipmentInfoUsage(EquipmentModel equipment)
        {
            // No DBDataTable or cleanup step follows this check; the int from EquipmentSetting is
            // returned unchanged.
            return new EquipmentSetting().ConfirmEquipmentInfoUsage(equipment);
        }

        /// <summary>
        /// 指定したカメラが他のテーブルの情報で使われていないか確認する
        /// </summary>
        /// <param name="camera">使用確認を行うカメラ</param>
        /// <returns>使用状態（true：使用中、false：未使用）</returns>
        int msg_ConfirmCameraInfoUsage(CameraModel camera)
        {
            // The int from ConfirmCameraInfoUsage is returned as is, with no follow-up step.
            return new EquipmentSetting().ConfirmCameraInfoUsage(camera);
        }

        /// <summary>
        /// 指定した機器の一部が他のテーブルの情報で使われていないか確認する
        /// </summary>
        /// <param name="equipment">機器XML用モデル</param>
        /// <returns>
        ///        0/  FALSE(使われていない)<br />
        ///        1   TRUE(使われている)
        /// </returns>
        int msg_ConfirmEquipmentInfoUsageFromPart(EquipmentModel equipment)
        {
            // Like msg_ConfirmEquipmentInfoUsage, this returns EquipmentSetting's int unchanged,
            // and no table step follows.
            return new EquipmentSetting().ConfirmEquipmentInfoUsageFromPart(equipment);
        }

        /// <summary>
        /// 指定したカメラが他のテーブルの情報で使われている場合は
        /// レイアウトで使用しているカメラの情報を削除する。
        /// （テーブル：T_MHIERARCHY）
        /// レイアウトの情報が不正にならないようにするため
        /// </summary>
        /// <param name="equipment">削除するカメラ</param>
        void msg_DeleteCameraUsageFromTable(EquipmentModel equipment)
        {
            // Unlike the equipment deletes, no DBDataTable initialization or alarm linkage cleanup
            // follows this call, including for the T_MHIERARCHY table named in the summary.
            new EquipmentSetting().DeleteCameraUsageFromTable(equipment);
        }

        #endregion


        #region 外部デバイス取得

        /// <summary>
        /// 外部デバイス詳細設定の取得
        /// </summary>
        /// <param name="ExDeviceInfo">外部デバイス詳細設定情報格納ClassDataModel</param>
        /// <returns>
        ///        1   TRUE<br />
        ///        2   Error<br />
        /// </returns>
        private int msg_GetExDeviceSetting(ref Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel.ExDeviceSetting ExDeviceInfo)
        {
            // The worker type is written out with its full namespace because the parameter's model
            // type has the same simple name, ExDeviceSetting. Both namespaces are imported by
            // using directives, so the unqualified name would be ambiguous.
            Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSetting exDev = new Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSetting();
            return exDev.GetExDeviceSetting(ref ExDeviceInfo);
        }
        #endregion


        #region 外部デバイス追加

        /// <summary>
        /// 外部デバイス詳細設定追加
        /// </summary>
        /// <param name="ExDeviceInfo">外部デバイス詳細設定情報格納ClassDataModel</param>
        /// <returns>
        ///        1   TRUE<br />
        ///        2   Error<br />
        /// </returns>
        private int msg_SetExDeviceSetting(Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel.ExDeviceSetting ExDeviceInfo)
        {
            Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSetting exDev = new Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSetting();
            // Same qualification as above; the model is passed by value and the worker's int
            // status comes back unchanged.
            return exDev.SetExDeviceSetting(ExDeviceInfo);
        }

        #endregion


        #region 外部デバイス連動

        /// <summary>
        /// 外部デバイス連動情報の取得
        /// </summary>
        /// <param name="exDeviceLinkageInfo">外部デバイス連動情報格納リスト</param>
        /// <returns>
        ///        1   TRUE<br />
        ///        2   Error<br />
        /// </returns>
        private int msg_GetExDeviceLinkage(ref List<ExDeviceLinkageModel> exDeviceLinkageInfo)
        {
            Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSetting exDev = new Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSetting();
            // exDeviceLinkageInfo goes by ref, so the caller receives the list as
            // GetExDeviceLinkage leaves it.
            return exDev.GetExDeviceLinkage(ref exDeviceLinkageInfo);
        }

        /// <summary>
        /// 外部デバイス連動情報の登録、上書き
        /// </summary>
        /// <param name="exDeviceLinkageInfo">外部デバイス連動情報</param>
        /// <param name="updateFlg">上書きフラグ<br />
        ///   　                 false：新規追加<br />
        ///   　                 true ：上書き</param>
        /// <param name="duplicationID">重複エラー時のIDを格納<br />
        ///                              0 ：エラーなし<br />
        ///                             -1 ：未登録のデバイスを含む<br />
        ///                             -2 ：大分類・入力種別・入力ポートが重複<br />
        ///                             -3 ：入力ポート存在確認<br />
        ///                             -4 ：大分類重複</param>
        /// <returns>
        ///        1   TRUE<br />
        ///        4   Change from DUPLICATION<br />
        /// </returns>
        private int msg_SetExDeviceLinkage(ExDeviceLinkageModel exDeviceLinkageInfo, bool updateFlg, ref int duplicationID)
        {
            Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSetting exDev = new Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSetting();
            // duplicationID goes by ref, so the caller receives whichever code from the summary
            // the worker set. updateFlg is passed through without being checked here.
            return exDev.SetExDeviceLinkage(exDeviceLinkageInfo, updateFlg, ref duplicationID);
        }

        /// <summary>
        /// 外部デバイス連動情報の削除
        /// </summary>
        /// <param name="idList">削除する外部デバイス連動情報対象のIDリスト</param>
        private void msg_DeleteExDeviceLinkage(Collection<int> idList)
        {
            Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSetting exDev = new Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSetting();
            // Returns no status, so the caller gets no result code for this delete.
            exDev.DeleteExDeviceLinkage(idList);
        }

        /// <summary>
        /// 機器削除に伴う、外部デバイス連動情報テーブル、外部デバイス入力ポート詳細設定の削除
        /// </summary>
        private void msg_DeleteExDeviceLinkageFromEquipment()
        {
            Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSetting exDev = new Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSetting();
            // Takes no arguments; the selection of rows is made inside ExDeviceSetting.
            exDev.DeleteExDeviceLinkageFromEquipment();
        }

        /// <summary>
        /// 外部デバイス連動情報の削除
        /// </summary>
        private void msg_DeleteExDeviceLinkageFromCategoryID(Collection<int> idList)
        {
            Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSetting exDev = new Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSetting();
            // Passes the ID collection through unchanged, as msg_DeleteExDeviceLinkage does, but
            // to the category-based delete.
            exDev.DeleteExDeviceLinkageFromCategoryID(idList);
        }

        #endregion

        #region 抽出音声情報

        /// <summary>
        /// 抽出音声決定機能の抽出音声情報を取得する
        /// </summary>
        /// <param name="exAudioInfo">抽出音声情報を格納するディクショナリ</param>
        /// <returns>True / False</returns>
        int msg_GetExtractionAudioInfo(ref Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo)
        {
            ExtractionAudioInfo exAudioSetting = new ExtractionAudioInfo();
            // The nested dictionary goes by ref and is filled by ExtractionAudioInfo; its int
            // result is returned without change.
            int ret = exAudioSetting.GetExtractionAudioInfo(ref exAudioInfo);
            return ret;
        }

        /// <summary>
        /// 抽出音声情報を削除する
        /// </summary>
        /// <param name="groupSettingModel">グループ情報</param>
        /// <returns>
        ///        0/  FALSE<br />
        ///        1   TRUE<br />
        ///        2   Insert Error 
        /// </returns>
        int msg_DeleteExtractionAudioInfo(Collection<GroupSettingModel> groupSettingModel)
        {
            ExtractionAudioInfo exAudioSetting = new ExtractionAudioInfo();
            // The group collection goes to DeleteExtractionAudioInfo as given; no DBDataTable step
            // follows.
            int ret = exAudioSetting.DeleteExtractionAudioInfo(groupSettingModel);
            return ret;
        }

        /// <summary>
        /// 指定したカメラが抽出音声情報に登録されているかを確認する
        /// </summary>
        /// <param name="grpSeqId">グループSEQ</param>
        /// <param name="groupSettingModel">グループ情報</param>
        /// <returns>
        ///        0/  FALSE<br />
        ///        1   TRUE<br />
        ///        2   Insert Error 
        /// </returns>
        int msg_CheckExtractionAudioInfo(int grpSeqId, Collection<GroupSettingModel> groupSettingModel)
        {
            ExtractionAudioInfo exAudioSetting = new ExtractionAudioInfo();
            // grpSeqId and the group collection are passed on together; the int result is returned
            // unchanged.
            int ret = exAudioSetting.CheckExtractionAudioInfo(grpSeqId, groupSettingModel);
            return ret;
        }

        #endregion

        #region グループ情報

        /// <summary>
        /// グループ情報を取得する
        /// </summary>
        /// <param name="groupData">グループ情報返却用</param>
        /// <returns>
        ///        0   FALSE<br />
        ///        1   TRUE<br />
        ///        2   Insert Error<br />
        ///        255 Exception
        /// </returns>
        int msg_GetGroupSetting(ref Collection<GroupSettingModel> groupData)
        {
            GroupSetting gpSetting = new GroupSetting();
            // groupData goes by ref and comes back as GetGroupSetting leaves it.
            int ret =  gpSetting.GetGroupSetting(ref groupData);
            return ret;
        }
        /// <summary>
        /// グループ情報を追加する
        /// </summary>
        /// <param name="groupData">グループ情報</param>
        /// <returns>
        ///        0   FALSE<br />
        ///        1   TRUE<br />
        ///        2   Insert Error<br />
        ///        255 Exception
        /// </returns>
        int msg_AddGroupSetting(GroupSettingModel groupData)
        {
            GroupSetting gpSetting = new GroupSetting();
            // Adding a group triggers no DBDataTable initialization in this method.
            int ret =  gpSetting.AddGroupSetting(groupData);
            return ret;
        }

        /// <summary>
        /// SEQテーブルを使用しているかの確認
        /// </summary>
        /// <param name="cameraGroupSeq">カメラグループSEQ</param>
        /// <returns>
        /// true  使われている
        /// false 使われていない
        /// </returns>
        int msg_ConfirmSequenceUsage(Collection<int> cameraGroupSeq)
        {
            GroupSetting gpSetting = new GroupSetting();
            // The usage result is an int from GroupSetting, returned unchanged.
            int ret = gpSetting.ConfirmSequenceUsage(cameraGroupSeq);
            return ret;
        }

        /// <summary>
        /// グループ情報を更新する
        /// </summary>
        /// <param name="groupData">グループ情報</param>
        /// <returns>
        ///        0   FALSE<br />
        ///        1   TRUE<br />
        ///        2   Insert Error<br />
        ///        255 Exception
        /// </returns>
        int msg_UpdateGroupSetting(GroupSettingModel groupData)
        {
            GroupSetting gpSetting = new GroupSetting();
            // As with the add, no table initialization follows the group update.
            int ret =  gpSetting.UpdateGroupSetting(groupData);
            return ret;
        }

        /// <summary>
        /// ユーザに使用されていないかを確認する
        /// </summary>
        /// <param name="cameraGroupSeq">カメラグループSEQ</param>
        /// <returns>
        ///        0/  FALSE(使われていない)<br />
        ///        1   TRUE(使われている)
        /// </returns>
        int msg_ConfirmUserUsage(Collection<int> cameraGroupSeq)
        {
            // This check and the three after it each create a new GroupSetting for one query on
            // the same cameraGroupSeq collection. msg_DeleteGroupSetting in this file calls none
            // of them, so any usage checks before a delete must be made by the caller.
            return new GroupSetting().ConfirmUserUsage(cameraGroupSeq);
        }

        /// <summary>
        /// システム設定情報 軽量クライアント用に使用されていないかを確認する
        /// </summary>
        /// <param name="cameraGroupSeq">カメラグループSEQ</param>
        /// <returns>
        ///        0/  FALSE(使われていない)<br />
        ///        1   TRUE(使われている)
        /// </returns>
        int msg_ConfirmSystemSettingUsage(Collection<int> cameraGroupSeq)
        {
            return new GroupSetting().ConfirmSystemSettingUsage(cameraGroupSeq);
        }

        /// <summary>
        /// アラーム連動設定に使用されていないかを確認する
        /// </summary>
        /// <param name="cameraGroupSeq">カメラグループSEQ</param>
        /// <returns>
        ///        0/  FALSE(使われていない)<br />
        ///        1   TRUE(使われている)
        /// </returns>
        int msg_ConfirmAlarmLinkageUsage(Collection<int> cameraGroupSeq)
        {
            return new GroupSetting().ConfirmAlarmLinkageUsage(cameraGroupSeq);
        }

        /// <summary>
        /// システム設定情報 Viewer用に使用されていないかを確認する
        /// </summary>
        /// <param name="cameraGroupSeq">カメラグループSEQ</param>
        /// <returns>
        ///        0/  FALSE(使われていない)<br />
        ///        1   TRUE(使われている)
        /// </returns>
        int msg_ConfirmSystemSettingASE202Usage(Collection<int> cameraGroupSeq)
        {
            return new GroupSetting().ConfirmSystemSettingASE202Usage(cameraGroupSeq);
        }

        /// <summary>
        /// グループ情報を削除する
        /// </summary>
        /// <param name="cameraGroupSeq">カメラグループSEQ</param>
        void msg_DeleteGroupSetting(Collection<int> cameraGroupSeq)
        {
            GroupSetting gpSetting = new GroupSetting();
            // No status code is returned, and no DBDataTable step follows the delete.
            gpSetting.DeleteGroupSetting(cameraGroupSeq);
        }

        #endregion


        #region 個別グループ情報

        /// <summary>
        /// 個別グループ情報追加
        /// </summary>
        /// <param name="groupData">個別グループ情報</param>
        /// <returns>
        ///        0   FALSE<br />
        ///        1   TRUE<br />
        ///        2   Insert Error<br />
        ///        255 Exception
        /// </returns>
        int msg_AddIndividualGroupSetting(IndividualGroupSettingModel groupData)
        {
            IndividualGroupSetting individualGroupSetting = new IndividualGroupSetting();
            // The individual group model goes to the worker unchanged; its int is returned.
            int ret = individualGroupSetting.AddIndividualGroupSetting(groupData);
            return ret;
        }

        /// <summary>
        /// 個別グループ情報更新
        /// </summary>
        /// <param name="groupData">個別グループ情報</param>
        /// <returns>
        ///        0   FALSE<br />
        ///        1   TRUE<br />
        ///        2   Update Error<br />
        ///        255 Exception
        /// </returns>
        int msg_UpdateIndividualGroupSetting(IndividualGroupSettingModel groupData)
        {
            IndividualGroupSetting individualGroupSetting = new IndividualGroupSetting();
            // Same pass-through as the add, using the update call.
            int ret = individualGroupSetting.UpdateIndividualGroupSetting(groupData);
            return ret;
        }

        /// <summary>
        /// 複数個別グループの順番情報を更新
        /// </summary>
        /// <param name="groupsData">個別グループ情報</param>
        /// <returns>
        ///        0   FALSE<br />
        ///        1   TRUE<br />
        ///        2   Update Error<br />
        ///        255 Exception
        /// </returns>
        int msg_UpdateIndividualGroupSettingOfListOfOrder(List<IndividualGroupSettingModel> groupsData)
        {
            IndividualGroupSetting individualGroupSetting = new IndividualGroupSetting();
            // The whole list goes to UpdateIndividualGroupSettingOfListOfOrder in one call, not
            // one call per group.
            int ret = individualGroupSetting.UpdateIndividualGroupSettingOfListOfOrder(groupsData);
            return ret;
        }

        /// <summary>
        /// 個別グループ情報削除
        /// </summary>
        /// <param name="IndividualGroupSeqCol">削除する情報の個別グループリストSEQ</param>
        void msg_DeleteIndividualGroupSetting(Collection<int> IndividualGroupSeqCol)
        {
            IndividualGroupSetting individualGroupSetting = new IndividualGroupSetting();
            // Returns no status; the SEQ collection is passed through unchanged.
            individualGroupSetting.DeleteIndividualGroupSetting(IndividualGroupSeqCol);
        }

        /// <summary>
        /// ユーザーの所属する個別グループ設定を返す
        /// </summary>
        /// <param name="userSeq">指定するユーザー</param>
        /// <param name="IndividualGroup">指定するユーザーの個別グループ情報を返却用</param>
        /// <returns>
        ///        1   TRUE<br />
        ///        2   Error<br />
        /// </returns>
        int msg_GetIndividualGroupListForUserSeq(int userSeq, ref Collection<IndividualGroupModel> IndividualGroup)
        {
            IndividualGroupSetting individualGroupSetting = new IndividualGroupSetting();
            // IndividualGroup goes by ref and is returned as the worker leaves it for userSeq.
            return individualGroupSetting.GetIndividualGroupListForUserSeq(userSeq, ref IndividualGroup);
        }

        #endregion

        #region グループ階層情報

        /// <summary>
        /// グループ階層情報を追加する
        /// </summary>
        /// <param name="hierarchySetting">置換対象としてTOPフォルダを特定する情報</param>
        /// <param name="hierarchyGroup">グループ階層情報</param>
        /// <returns>
        ///        0   FALSE<br />
        ///        1   TRUE<br />
        ///        2   Insert Error<br />
        ///        255 Exception
        /// </returns>
        int msg_SetGroupHierarchyInfo(List<HierarchySettingModel> hierarchySetting,List<HierarchyGroupModel> hierarchyGroup)
        {
            GroupHierarchySetting groupHierarchySetting = new GroupHierarchySetting();
            // Unlike msg_SetHierarchyInfo, no DBDataTable initialization follows a group hierarchy
            // write.
            int ret = groupHierarchySetting.SetGroupHierarchyInfo(hierarchySetting, hierarchyGroup);
            return ret;
        }

        /// <summary>
        /// グループ階層情報を取得する
        /// </summary>
        /// <param name="hierarchySetting">置換対象としてTOPフォルダを特定する情報</param>
        /// <param name="hierarchyGroup">グループ階層情報</param>
        /// <returns>
        ///        1   TRUE<br />
        ///        2   取得失敗<br />
        /// </returns>
        int msg_GetGroupHierarchyInfoRemote(int targetID, ref List<HierarchySettingModel> hierarchySetting, ref List<HierarchyGroupModel> hierarchyGroup)
        {
            GroupHierarchySetting groupHierarchySetting = new GroupHierarchySetting();
            // Wraps GetGroupHierarchyInfo; targetID and both ref lists pass straight through.
            int ret = groupHierarchySetting.GetGroupHierarchyInfo(targetID,ref hierarchySetting,ref hierarchyGroup);
            return ret;
        }

        int msg_GetAllGroupHierarchyInfoRemote(ref List<HierarchyGroupModel> hierarchyGroup)
        {
            GroupHierarchySetting groupHierarchySetting = new GroupHierarchySetting();
            // Unlike msg_GetGroupHierarchyInfoRemote, no target ID is passed; results come back
            // through the single ref list.
            int ret = groupHierarchySetting.GetAllGroupHierarchyInfo(ref hierarchyGroup);
            return ret;
        }

        #endregion

        #region 階層情報
        /// <summary>
        /// 階層情報を追加する
        /// </summary>
        /// <param name="hierarchySetting">置換対象としてTOPフォルダを特定する情報</param>
        /// <param name="hierarchyCamera">カメラ階層情報</param>
        /// <returns>
        ///        0   FALSE<br />
        ///        1   TRUE<br />
        ///        2   Insert Error<br />
        ///        255 Exception
        /// </returns>
        int msg_SetHierarchyInfo(List<HierarchySettingModel> hierarchySetting, List<HierarchyCameraModel> hierarchyCamera)
        {
            HierarchySetting hi = new HierarchySetting();
            int ret = hi.SetHierarchyInfo(hierarchySetting, hierarchyCamera);
            // Initializes the hierarchy table after every write, whatever ret holds.
            DBDataTable.initialize_T_MHIERARCHY();
            return ret;
        }
        #endregion

        #region レイアウト情報

        /// <summary>
        /// レイアウト情報を取得する
        /// </summary>
        /// <param name="layoutSettingModel">返却用レイアウト情報</param>
        void msg_GetLayoutSetting(ref List<LayoutSettingModel> layoutSettingModel)
        {
            // When DBDataTable reports Initialized, the layout list comes from DBDataTable;
            // otherwise a new LayoutSetting reads it. Both fill layoutSettingModel through ref,
            // and the method returns no status.
            if (DBDataTable.Initialized)
            {
                DBDataTable.GetLayoutSetting(ref layoutSettingModel);
            }
            else
            {
                LayoutSetting layoutSetting = new LayoutSetting();
                layoutSetting.GetLayoutSetting(ref layoutSettingModel);
            }
        }

        /// <summary>
        /// レイアウト情報を登録・更新する
        /// </summary>
        /// <param name="layoutSettingModel">更新に使うレイアウト情報</param>
        void msg_UpdateLayoutSetting(List<LayoutSettingModel> layoutSettingModel)
        {
            LayoutSetting layoutSetting = new LayoutSetting();
            layoutSetting.UpdateLayoutSetting(layoutSettingModel);
            // Runs after the write, so the DBDataTable layout data that msg_GetLayoutSetting reads
            // once Initialized is set up again from the state the update left.
            DBDataTable.initialize_t_mLayoutSetting();
        }
        #endregion

        #region レベル情報
        /// <summary>
        /// レベル情報を取得する
        /// </summary>
        /// <param name="levelDateDictionary">返却用レベル情報</param>
        /// <returns>
        ///        1   TRUE<br />
        ///        2   Error
        /// </returns>
        int msg_GetLevelSetting(ref Dictionary<int, LevelSettingModel> levelDateDictionary)
        {
            LevelSetting ls = new LevelSetting();
            // levelDateDictionary goes by ref and is filled by LevelSetting.
            return ls.GetLevelSetting(ref levelDateDictionary);
        }

        /// <summary>
        /// レベル情報を更新する
        /// </summary>
        /// <param name="levelDateDictionary">更新に使うレベル情報</param>
        void msg_UpdateLevelSetting(Dictionary<int, LevelSettingModel> levelDateDictionary)
        {
            LevelSetting ls = new LevelSetting();
            // The level update returns no status and has no DBDataTable step.
            ls.UpdateLevelSetting(levelDateDictionary);
        }
        #endregion

        #region メールサーバー情報
        /// <summary>
        /// メールサーバー情報を取得します
        /// </summary>
        /// <param name="info">メールサーバー情報格納用</param>
        /// <returns>
        ///        0/  FALSE<br />
        ///        1   TRUE
        ///－10000 Insert Error
        /// </returns>
        int msg_GetMailServerSetting(ref MailServerSettingModel info)
        {
            MailServerSetting mailServerSetting = new MailServerSetting();
            // According to the doc comment, -10000 marks an error.
            return mailServerSetting.GetMailServerSetting(ref info);
        }

        /// <summary>
        /// メールサーバー情報の更新
        /// </summary>
        /// <param name="info">メールサーバー情報</param>
        /// <returns>
        ///        0/  FALSE<br />
        ///        1   TRUE
        ///－10000 Insert Error
        /// </returns>
        int msg_UpdateMailServerSetting(MailServerSettingModel info)
        {
            MailServerSetting mailServerSetting = new MailServerSetting();
            // Return codes pass through as in the read above.
            return mailServerSetting.UpdateMailServerSetting(info);
        }

        #endregion


        #region メール通知情報
        /// <summary>
        /// メール通知情報を取得する
        /// </summary>
        /// <param name="mailList">返却用メール通知情報</param>
        /// <returns>
        ///        1   TRUE<br />
        ///        2   else
        /// </returns>
        int msg_GetMailSetting(ref Collection<MailSettingData> mailList)
        {
            MailSetting ms = new MailSetting();
            // mailList goes by ref and is returned as MailSetting leaves it.
            return ms.GetMailSetting(ref mailList);
        }

        /// <summary>
        /// メールアドレスを登録する
        /// </summary>
        /// <param name="name">氏名</param>
        /// <param name="mailAddr">メールアドレス</param>
        /// <returns>
        ///        1   TRUE<br />
        ///        2   else
        /// </returns>
        int msg_AddMailSetting(string name, string mailAddr)
        {
            MailSetting ms = new MailSetting();
            // name and mailAddr are passed on unchanged; no check is made here.
            return ms.AddMailSetting(name, mailAddr);
        }

        /// <summary>
        /// メールアドレスを更新する
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">氏名</param>
        /// <param name="mailAddr">メールアドレス</param>
        /// <returns>
        ///        1   TRUE<br />
        ///        2   else
        /// </returns>
        int msg_UpdateMailSetting(int id, string name, string mailAddr)
        {
            MailSetting ms = new MailSetting();
            // id selects the entry to update; all three values go to MailSetting as given.
            return ms.UpdateMailSetting(id, name, mailAddr);
        }

        /// <summary>
        /// メールアドレスを削除する
        /// </summary>
        /// <param name="idList">IDリスト</param>
        void msg_DeleteMailSetting(Collection<int> idList)
        {
            MailSetting ms = new MailSetting();
            // Returns no status for the delete.
            ms.DeleteMailSetting(idList);
        }

        #endregion

        #region マップ情報

        int msg_GetMapSetting(ref Collection<MapSettingModel> mapData)
        {
            // Map settings come from a new MapSetting through the ref collection, and its int is
            // returned as the status.
            return new MapSetting().GetMapSetting(ref mapData);
        }

        #endregion
    }
}
