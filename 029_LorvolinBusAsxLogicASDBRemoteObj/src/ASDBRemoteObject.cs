/*
 * Bridges remoting clients to handlers that the hosting process supplies. The class extends
 * MarshalByRefObject, and nearly every public method invokes a same-named event or public delegate
 * field with its arguments untouched, then returns that delegate's result. Its only state is the
 * set of attached delegates, so the host must attach each handler before a client calls the
 * matching method; invoking an unassigned delegate throws NullReferenceException back to the
 * caller. When several handlers share one event, all of them run in order, ref arguments carry
 * each change to the next handler, and the last handler's return value wins.
 * InitializeLifetimeService makes the lease never expire.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using static Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.FMServerCameraInfoModel;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using ExDeviceSettingModel = Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Data;

namespace Lorvolin.Bus.Asx.Logic.ASDBRemoteObject
{
    /// <summary>
    /// 遠隔処理オブジェクトです。
    /// </summary>
    public class ASDBRemoteObject : MarshalByRefObject
    {
        /// <summary>
        /// The remoting runtime calls this override to obtain the lease that governs how long the
        /// marshaled object stays reachable. It is the only place where the class adjusts its own
        /// lifetime.
        /// </summary>
        public override Object InitializeLifetimeService()
        {
            // Starting from the base lease keeps the runtime's default renewal settings and
            // changes only the initial time. The cast is needed because the base method is typed
            // as Object.
            System.Runtime.Remoting.Lifetime.ILease lease =
                (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();

            // Lease timing can be changed only while the lease is still Initial. Once the lease is
            // active, setting InitialLeaseTime throws a RemotingException, so this guard skips the
            // change on any later call.
            if (lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
            {
                // Remoting treats a zero initial lease time as a lease that never expires. The
                // lease manager therefore never disconnects this object, and client proxies stay
                // valid however long they sit idle.
                lease.InitialLeaseTime = TimeSpan.Zero;
            }

            // Handing the modified lease back to the runtime is what puts the zero lifetime into
            // effect for this instance.
            return lease;
        }

        /// <summary>
        /// ステータスを取得する時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetStatausHandler GetStatusRemote;
        /// <summary>
        /// ステータスを取得する呼び出し
        /// </summary>
        /// <returns></returns>
        public int GetStatus()
        {
            // The status code is exactly the int returned by the attached GetStatusRemote handler.
            // With several handlers attached, only the last one's value reaches the caller.
            return GetStatusRemote();
        }

        /// <summary>
        /// システム情報を取得する時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetSystemInfoHandler GetSystemInfoRemote;
        /// <summary>
        /// システム情報を取得する呼び出し
        /// </summary>
        /// <param name="_mBasicInfo">システム情報</param>
        /// <returns></returns>
        public bool GetSystemInfo(ref BasicSettingModel _mBasicInfo)
        {
            // Because the model is passed by ref, the handler may either fill the caller's
            // BasicSettingModel or replace it with a new instance. The bool is the handler's own
            // success verdict and is not reinterpreted here.
            return GetSystemInfoRemote(ref _mBasicInfo);
        }

        /// <summary>
        /// データベースより[AccountDataSet型]データを取得する時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event LoadDataHandler LoadDataRemote;        
        /// <summary>
        /// データベースより[AccountDataSet型]データを取得する
        /// </summary>
        /// <param name="_account">[AccountDataSet型]データ</param>
        /// <returns></returns>
        public bool LoadData(string userId, ref AccountDataSet _account)
        {
            // Only the dataset is passed by ref, so a handler can return a freshly built
            // AccountDataSet for userId. The user ID itself cannot be changed by the handler.
            return LoadDataRemote(userId, ref _account);
        }

        /// <summary>
        /// ASM再起動処理を行いリモートオブジェクト呼び出し元へ例外情報を返却する
        /// </summary>        
        public event ASMServiceManagerRebootHandler ASMServiceManagerRebootRemote;        
        /// <summary>
        /// ASM再起動処理を行いリモートオブジェクト呼び出し元へ例外情報を返却する
        /// </summary>        
        /// <returns>処理結果</returns>
        public int ASMServiceManagerReboot()
        {
            // No data flows in. The int is the handler's result code for the reboot request and is
            // passed back without interpretation.
            return ASMServiceManagerRebootRemote();
        }


        /// <summary>
        /// レジストリ情報をInsert処理を行いリモートオブジェクト呼び出し元へ例外情報を返却する
        /// </summary>
        public event InsertRegistryTableExecTransHandler InsertRegistryTableExecTransRemote;
        /// <summary>
        /// レジストリ情報をInsert処理を行いリモートオブジェクト呼び出し元へ例外情報を返却する
        /// </summary>
        /// <param name="registry">レジストリ情報</param>
        /// <returns>処理結果</returns>
        public int InsertRegistryTableExecTrans(RegistrySetting registry)
        {
            // The registry row is passed as an ordinary reference. The handler may edit its
            // members but cannot hand the caller a different RegistrySetting instance.
            return InsertRegistryTableExecTransRemote(registry);
        }

        /// <summary>
        /// サービスコントローラーの停止要求処理を行いリモートオブジェクト呼び出し元へ例外情報を返却する
        /// </summary>
        public event OnStopRequestHandler OnStopRequestRemote;
        /// <summary>
        /// サービスコントローラーの停止要求処理を行いリモートオブジェクト呼び出し元へ例外情報を返却する
        /// </summary>
        public void OnStopRequest()
        {
            // Being void, this gives the caller no completion status. A failing stop request can
            // surface only as an exception thrown out of the handler.
            OnStopRequestRemote();
        }

        /// <summary>
        /// リモートオブジェクトへ値を返却する
        /// </summary>
        public event ReportTypeLoadHandler ReportTypeLoadRemote;
        /// <summary>
        /// リモートオブジェクトへ値を返却する
        /// </summary>
        public void ReportTypeLoad()
        {
            // Nothing is passed or returned, so this call exists purely to trigger whatever the
            // host attached to ReportTypeLoadRemote.
            ReportTypeLoadRemote();
        }

        /// <summary>
        /// 管理者パスワードを参照するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetAdminUserInfoHandler GetAdminUserInfoRemote;
        /// <summary>
        /// 管理者パスワードを参照します
        /// </summary>
        /// <param name="adminUserInfo">管理者パスワードの設定値</param>
        public void GetAdminUserInfo(ref AdminUserSettingModel adminUserInfo)
        {
            // The method is void, so the only output is the AdminUserSettingModel left in the ref
            // argument. Callers learn the outcome by inspecting that object.
            GetAdminUserInfoRemote(ref adminUserInfo);
        }
        
        /// <summary>
        /// 管理者パスワードを更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateAdminUserInfoHandler UpdateAdminUserInfoRemote;
        /// <summary>
        /// 管理者パスワードを更新します
        /// </summary>
        /// <param name="adminUserInfo">管理者パスワードの設定値</param>
        /// <returns>True:正常終了　False:異常終了 </returns>
        public int UpdateAdminUserInfo(AdminUserSettingModel adminUserInfo)
        {
            // The model is sent one way. The int control code is whatever
            // UpdateAdminUserInfoRemote returns, with no mapping done here.
            return UpdateAdminUserInfoRemote(adminUserInfo);
        }

        /// <summary>
        /// Active Directoryの設定シート取得時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetADSettingHandler GetADSettingRemote;
        /// <summary>
        /// Active Directoryの設定シート取得の呼び出し
        /// </summary>
        /// <param name="adConnect">Active Directory情報モデル</param>
        /// <returns>処理結果(1：正常終了、0：異常終了)</returns>
        public int GetADSetting(ref ADConnectModel adConnect)
        {
            // The handler reads and may replace adConnect through ref. The int it returns reaches
            // the caller unchanged.
            return GetADSettingRemote(ref adConnect);
        }

        /// <summary>
        /// Active Directoryの設定シート更新時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event SetADSettingHandler SetADSettingRemote;
        /// <summary>
        /// Active Directoryの設定シート更新の呼び出し
        /// </summary>
        /// <param name="adConnect">Active Directory情報モデル</param>
        /// <returns>制御コード</returns>
        public int SetADSetting(ADConnectModel adConnect)
        {
            // adConnect travels one way here, unlike the get call above. Anything the handler
            // assigns to the parameter variable itself is not seen by the caller.
            return SetADSettingRemote(adConnect);

        }

        /// <summary>
        /// Active Directory連携の有効・無効を確認する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event CheckActiveDirectoryEnableHandler CheckActiveDirectoryEnableRemote;
        /// <summary>
        /// Active Directory連携の有効・無効を確認する呼び出し
        /// </summary>
        /// <returns>true：有効 false：無効</returns>
        public bool CheckActiveDirectoryEnable()
        {
            // Nothing is cached, so each call asks the host afresh whether Active Directory
            // linkage is enabled. The bool is the handler's answer.
            return CheckActiveDirectoryEnableRemote();
        }

        /// <summary>
        /// アラームリンケージ設定値取得時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetAlarmLinkageSettingHandler GetAlarmLinkageSettingRemote;
        /// <summary>
        /// アラームリンケージ設定値取得の呼び出し
        /// </summary>
        /// <param name="groupData">アラームリンケージ情報</param>
        /// <returns>戻り値</returns>
        public int GetAlarmLinkageSetting(ref Collection<AlarmLinkageModel> groupData)
        {
            // If the handler assigns a new collection to groupData, the caller's variable points
            // to that collection afterwards and the one passed in is dropped.
            return GetAlarmLinkageSettingRemote(ref groupData);
        }

        /// <summary>
        /// アラームリンケージ設定値追加時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event AddAlarmLinkageSettingHandler AddAlarmLinkageSettingRemote;
        /// <summary>
        /// アラームリンケージ設定値追加の呼び出し
        /// </summary>
        /// <param name="groupData">アラームリンケージ情報</param>
        /// <param name="duplicationID">アラームリンケージ名前重複ID</param>
        /// <returns>戻り値</returns>
        /// <remarks>v1.11.0.0 セキュリティ対策—>パラメータの[sqlstr]をアラームリンケージ情報にする</remarks>
        public int AddAlarmLinkageSetting(AlarmLinkageModel groupData, ref int duplicationID)
        {
            // duplicationID is two-way. The caller's starting value reaches the handler, and
            // whatever the handler writes for the name-duplication case is what the caller reads
            // back.
            return AddAlarmLinkageSettingRemote(groupData, ref duplicationID);
        }

        /// <summary>
        /// アラームリンケージ設定値更新時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event UpdateAlarmLinkageSettingHandler UpdateAlarmLinkageSettingRemote;
        /// <summary>
        /// アラームリンケージ設定値更新の呼び出し
        /// </summary>
        /// <param name="groupData">アラームリンケージ情報</param>
        /// <param name="duplicationID">アラームリンケージ名前重複ID</param>
        /// <returns>戻り値</returns>
        /// <remarks>v1.11.0.0 セキュリティ対策—>パラメータの[sqlstr]をアラームリンケージ情報にする</remarks>
        public int UpdateAlarmLinkageSetting(AlarmLinkageModel groupData, ref int duplicationID)
        {
            // Uses the same two-way duplicationID contract as the add call. Because update has its
            // own event, add and update can be wired to different handlers.
            return UpdateAlarmLinkageSettingRemote(groupData, ref duplicationID);
        }

        /// <summary>
        /// アラームリンケージ設定値削除時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event DeleteAlarmLinkageSettingHandler DeleteAlarmLinkageSettingRemote;
        /// <summary>
        /// アラームリンケージ設定値削除の呼び出し
        /// </summary>
        /// <param name="cameraGroupSeq">アラームリンケージ情報</param>
        public void DeleteAlarmLinkageSetting(Collection<int> cameraGroupSeq)
        {
            // The ID collection is forwarded as is, even when empty. Whether an empty collection
            // deletes nothing is decided by the handler.
            DeleteAlarmLinkageSettingRemote(cameraGroupSeq);
        }

        /// <summary>
        /// ライブモニター数設定更新時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event UpdateLiveMonitorMaxHandler UpdateLiveMonitorMaxRemote;
        /// <summary>
        /// ライブモニター数を更新します
        /// ライブモニター数を更新します
        /// </summary>
        /// <param name="liveMonitorMax">ライブモニター数</param>
        /// <returns>制御コード</returns>
        public int UpdateLiveMonitorMax(int liveMonitorMax)
        {
            // liveMonitorMax is forwarded without a range check, so a zero or negative count
            // reaches the handler unchanged.
            return UpdateLiveMonitorMaxRemote(liveMonitorMax);
        }
        /// <summary>
        /// 担当モニター数を更新処理を行いリモートオブジェクト呼び出し元へ例外情報を返却する
        /// </summary>
        public event UpdateOpeMonitorMaxHandler UpdateOpeMonitorMaxRemote;
        /// <summary>
        /// 担当モニター数を更新処理を行いリモートオブジェクト呼び出し元へ例外情報を返却する
        /// </summary>
        /// <param name="opeMonitorMax">担当モニター数</param>
        public int UpdateOpeMonitorMax(int opeMonitorMax)
        {
            // As with the live monitor count, opeMonitorMax is not validated here, and the int
            // result is the handler's.
            return UpdateOpeMonitorMaxRemote(opeMonitorMax);
        }

        #region Add v1.16.0.0 魚眼カメラ対応 2次
        /// <summary>
        /// 魚眼対応に更新処理を行いリモートオブジェクト呼び出し元へ例外情報を返却する
        /// </summary>
        public event UpdateCapabilityToFishEyeHandler UpdateCapabilityToFishEyeRemote;

        /// <summary>
        /// 魚眼対応に更新処理を行いリモートオブジェクト呼び出し元へ例外情報を返却する
        /// </summary>
        public int UpdateCapabilityToFishEye()
        {
            // Takes no input. The int is the handler's result for switching capability information
            // to fish-eye support.
            return UpdateCapabilityToFishEyeRemote();
        }
        #endregion // Add v1.16.0.0 魚眼カメラ対応 2次


        #region
        /// <summary>
        /// 特殊(アスペクトを1：1以外に変更したカメラ)カメラの切り出し情報と解像度情報をDBから削除をする呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event DeleteCroppingInfoAndResolutionInfoHandler DeleteCroppingInfoAndResolutionInfoRemote;
        /// <summary>
        /// 特殊(アスペクトを1：1以外に変更したカメラ)カメラの切り出し情報と解像度情報をDBから削除をする
        /// </summary>
        /// <returns></returns>
        public int DeleteCroppingInfoAndResolutionInfo()
        {
            // The handler receives no camera filter, so the scope of the deletion is defined
            // entirely on the host side.
            return DeleteCroppingInfoAndResolutionInfoRemote();
        }
        #endregion

        /// <summary>
        /// カテゴリー設定情報を取得する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetCategorySettingHandler GetCategorySettingRemote;
        /// <summary>
        /// カテゴリー設定情報を取得する呼び出し
        /// </summary>
        /// <param name="CategoryList">カテゴリーの一覧情報</param>
        /// <returns>制御コード</returns>
        public int GetCategorySetting(ref System.Collections.Generic.SortedList<int, string> CategoryList)
        {
            // A SortedList keeps its entries ordered by int key. Category names therefore come
            // back sorted by ID, whatever order the handler adds them in.
            return GetCategorySettingRemote(ref CategoryList);
        }

        /// <summary>
        /// カテゴリー設定情報を取得する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetCategorySetting2Handler GetCategorySetting2Remote;
        /// <summary>
        /// カテゴリー設定情報を取得する呼び出し
        /// </summary>
        /// <param name="CategoryList">カテゴリーの一覧情報</param>
        /// <param name="ColorList">カテゴリーの色の一覧情報</param>
        /// <returns>制御コード</returns>
        public int GetCategorySetting(ref System.Collections.Generic.SortedList<int, string> CategoryList, 
                                          ref System.Collections.Generic.SortedList<int, int[]> ColorList)
        {
            // This two-list overload has its own event, GetCategorySetting2Remote. Attaching only
            // the single-list handler leaves this overload throwing NullReferenceException.
            return GetCategorySetting2Remote( ref CategoryList, ref ColorList);
        }

        /// <summary>
        /// 指定したカテゴリーIDを更新する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event AddCategoryLinkageHandler AddCategoryLinkageRemote;
        /// <summary>
        /// 指定したカテゴリーIDを更新する呼び出し
        /// </summary>
        /// <param name="categoryName">カテゴリー名</param>
        /// <param name="r">Red要素</param>
        /// <param name="g">Green要素</param>
        /// <param name="b">Blue要素</param>
        /// <returns>制御コード</returns>
        public int AddCategoryLinkage(string categoryName, int r, int g, int b)
        {
            // r, g and b pass through as plain ints. Nothing here limits them to 0–255, so a value
            // such as 300 reaches the handler unchanged.
            return AddCategoryLinkageRemote(categoryName, r, g, b);

        }

        /// <summary>
        /// 指定したカテゴリーIDを更新する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event UpdateCategoryLinkageHandler UpdateCategoryLinkageRemote;
        /// <summary>
        /// 指定したカテゴリーIDを更新する呼び出し
        /// </summary>
        /// <param name="categoryID">カテゴリID</param>
        /// <param name="categoryName">カテゴリ名</param>
        /// <param name="r">画面表示用のアラーム通知モニター領域での名称の背景色のR値</param>
        /// <param name="g">画面表示用のアラーム通知モニター領域での名称の背景色のG値</param>
        /// <param name="b">画面表示用のアラーム通知モニター領域での名称の背景色のB値</param>
        /// <returns>制御コード</returns>
        public int UpdateCategoryLinkage(int categoryID, string categoryName, int r, int g, int b)
        {
            // categoryID selects the row the handler changes. The colour components get no range
            // check here, as in the add call.
            return UpdateCategoryLinkageRemote(categoryID, categoryName, r, g, b);
        }

        /// <summary>
        /// カテゴリー設定情報削除時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event DeleteCategorySettingHandler DeleteCategorySettingRemote;
        /// <summary>
        /// カテゴリー設定情報削除の呼び出し
        /// </summary>
        /// <param name="cameraGroupSeq">グループ一覧情報</param>
        public void DeleteCategorySetting(Collection<int> cameraGroupSeq)
        {
            // Void delete, so the caller gets no count or status back. Failures can return only as
            // exceptions from the handler.
            DeleteCategorySettingRemote(cameraGroupSeq);
        }
        /// <summary>
        /// CAL接続先を参照するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetCalSettingHandler GetCalSettingRemote;
        /// <summary>
        /// CAL接続先を参照します
        /// </summary>
        /// <param name="calList"></param>
        /// <returns></returns>
        public int GetCalSetting(ref List<CalServerSettingModel> calList)
        {
            // The handler may replace calList through ref. The returned int is its result code.
            return GetCalSettingRemote(ref calList);
        }

        /// <summary>
        /// CAL接続先興を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event SetCalSettingHandler SetCalSettingRemote;
        /// <summary>
        /// CAL接続先を更新します
        /// </summary>
        /// <param name="calList"></param>
        /// <returns></returns>
        public int SetCalSetting(List<CalServerSettingModel> calList)
        {
            // The whole list is sent in one call, so the handler sees every CAL entry together
            // rather than one at a time.
            return SetCalSettingRemote(calList);
        }

        /// <summary>
        /// CAL接続先を削除するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event DeleteCalSettingHandler DeleteCalSettingRemote;
        /// <summary>
        /// CAL接続先を更新します
        /// </summary>
        /// <param name="calList"></param>
        public void DeleteCalSetting(List<CalServerSettingModel> calList)
        {
            // Void forward of the list to remove. Success is not reported back to the caller.
            DeleteCalSettingRemote(calList);
        }


        /// <summary>
        /// グループ情報を参照するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetControllerGroupHandler GetControllerGroupRemote;
        /// <summary>
        /// グループ情報を参照します
        /// </summary>
        /// <param name="colControllerGroupSettingModel">グループ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetControllerGroup(ref Collection<ControllerGroupNumberSettingModel> colControllerGroupSettingModel)
        {
            // Through ref the handler returns the controller group number settings, possibly as a
            // new collection instance.
            return GetControllerGroupRemote(ref colControllerGroupSettingModel);
        }

        /// <summary>
        /// シーケンス情報を参照するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetControllerSequenceHandler GetControllerSequenceRemote;
        /// <summary>
        /// リモコンシーケンス情報を参照します
        /// </summary>
        /// <param name="colControllerSequenceSettingModel">リモコンシーケンス情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetControllerSequence(ref Collection<ControllerSequenceNumberSettingModel> colControllerSequenceSettingModel)
        {
            // Same ref pattern for controller sequence number settings. The int code comes
            // straight from the handler.
            return GetControllerSequenceRemote(ref colControllerSequenceSettingModel);
        }

        
        /// <summary>
        /// カメラ情報を参照するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetControllerCameraHandler GetControllerCameraRemote;
        /// <summary>
        /// カメラ情報を参照します
        /// </summary>
        /// <param name="colControllerCameraSettingModel">カメラ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetControllerCamera(ref Collection<ControllerCameraNumberSettingModel> colControllerCameraSettingModel)
        {
            // Same ref pattern for controller camera number settings. Only the handler decides
            // what "success" means for the int.
            return GetControllerCameraRemote(ref colControllerCameraSettingModel);
        }

        /// <summary>
        /// グループ情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateControllerGroupHandler UpdateControllerGroupRemote;
        /// <summary>
        /// グループ情報を更新します
        /// </summary>
        /// <param name="colControllerGroupSettingModel">グループ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int UpdateControllerGroup(Collection<ControllerGroupNumberSettingModel> colControllerGroupSettingModel)
        {
            // The collection goes one way. Any ordering or filtering is done by the handler, not
            // here.
            return UpdateControllerGroupRemote(colControllerGroupSettingModel);
        }

        /// <summary>
        /// シーケンス情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateControllerSequenceHandler UpdateControllerSequenceRemote;
        /// <summary>
        /// 外部接続シーケンス情報を更新します
        /// </summary>
        /// <param name="colControllerSequenceSettingModel">外部接続シーケンス情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int UpdateControllerSequence(Collection<ControllerSequenceNumberSettingModel> colControllerSequenceSettingModel)
        {
            // Sequence number settings are forwarded whole, and the handler's int becomes the
            // result.
            return UpdateControllerSequenceRemote(colControllerSequenceSettingModel);

        }


        /// <summary>
        /// カメラ情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateControllerCameraHandler UpdateControllerCameraRemote;
        /// <summary>
        /// 外部接続カメラ情報を更新します
        /// </summary>
        /// <param name="colControllerCameraSettingModel">外部接続カメラ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int UpdateControllerCamera(Collection<ControllerCameraNumberSettingModel> colControllerCameraSettingModel)
        {
            // Camera number settings are forwarded whole, and the handler's int becomes the
            // result.
            return UpdateControllerCameraRemote(colControllerCameraSettingModel);
        }

        /// <summary>
        /// グループ情報を参照するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetExternalGroupHandler GetExternalGroupRemote;
        /// <summary>
        /// グループ情報を参照します
        /// </summary>
        /// <param name="colExternalGroupSettingModel">グループ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetExternalGroup(ref Collection<ExternalGroupNumberSettingModel> colExternalGroupSettingModel)
        {
            // Mirrors the controller group read but uses external output group models and a
            // separate event, so the two can be wired independently.
            return GetExternalGroupRemote(ref colExternalGroupSettingModel);
        }
        /// <summary>
        /// シーケンス情報を参照するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetExternalSequenceHandler GetExternalSequenceRemote;
        /// <summary>
        /// 外部接続シーケンス情報を参照します
        /// </summary>
        /// <param name="colExternalSequenceSettingModel">外部接続シーケンス情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetExternalSequence(ref Collection<ExternalSequenceNumberSettingModel> colExternalSequenceSettingModel)
        {
            // External sequence read. The ref collection may be replaced by the handler's own
            // list.
            return GetExternalSequenceRemote(ref colExternalSequenceSettingModel);
        }
        
        /// <summary>
        /// 外部接続カメラ情報を参照のメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetExternalCameraHandler GetExternalCameraRemote;
        /// <summary>
        /// 外部接続カメラ情報を参照します
        /// </summary>
        /// <param name="colExternalCameraSettingModel">外部接続カメラ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetExternalCamera(ref Collection<ExternalCameraNumberSettingModel> colExternalCameraSettingModel)
        {
            // External camera read. The ref collection may be replaced by the handler's own list.
            return GetExternalCameraRemote(ref colExternalCameraSettingModel);
        }

        /// <summary>
        /// 外部出力機器 グループを更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event SetExternalGroupHandler SetExternalGroupRemote;
        /// <summary>
        /// 外部出力機器 グループを更新のメソッド
        /// </summary>
        /// <param name="colExternalGroupSettingModel">外部接続グループ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int SetExternalGroup(Collection<ExternalGroupNumberSettingModel> colExternalGroupSettingModel)
        {
            // External group settings flow one way to the handler, and only its int comes back.
            return SetExternalGroupRemote(colExternalGroupSettingModel);
        }
        /// <summary>
        /// 外部出力機器 シーケンス情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event SetExternalSequenceHandler SetExternalSequenceRemote;
        /// <summary>
        /// 外部出力機器 シーケンスを更新のメソッド
        /// </summary>
        /// <param name="colExternalSequenceSettingModel">外部接続シーケンス情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int SetExternalSequence(Collection<ExternalSequenceNumberSettingModel> colExternalSequenceSettingModel)
        {
            // External sequence settings flow one way to the handler, and only its int comes back.
            return SetExternalSequenceRemote(colExternalSequenceSettingModel);
        }

        /// <summary>
        /// 外部5出力機器 カメラを更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event SetExternalCameraHandler SetExternalCameraRemote;
        /// <summary>
        /// 外部5出力機器 カメラを更新のメソッド
        /// </summary>
        /// <param name="colExternalCameraSettingModel">外部接続カメラ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int SetExternalCamera(Collection<ExternalCameraNumberSettingModel> colExternalCameraSettingModel)
        {
            // External camera settings flow one way to the handler, and only its int comes back.
            return SetExternalCameraRemote(colExternalCameraSettingModel);
        }

        /// <summary>
        /// 文字表示設定情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetDispTextSettingHandler GetDispTextSettingRemote;
        /// <summary>
        /// 文字表示設定情報を取得する
        /// </summary>        
        /// <param name="dispTextSettingModel">文字表示設定情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetDispTextSetting(ref DispTextSettingModel dispTextSettingModel)
        {
            // The ref model lets the handler return text display settings as a new object. The int
            // is its status code.
            return GetDispTextSettingRemote(ref dispTextSettingModel);            
        }

        /// <summary>
        /// PC-Monitor PLAY時文字表示設定情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetPcMorDispTextSettingHandler GetPcMorDispTextSettingRemote;
        /// <summary>
        /// PC-Monitor PLAY時文字表示設定情報を取得設定情報を取得する
        /// </summary>        
        /// <param name="dispTextSettingModel">文字表示設定情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetPcMorDispTextSetting(ref DispTextSettingModel dispTextSettingModel)
        {
            // Uses the same model type as the general text display read, but a separate event lets
            // the host attach a different handler for PC-Monitor playback.
            return GetPcMorDispTextSettingRemote(ref dispTextSettingModel);
        }


        /// <summary>
        /// 文字表示設定情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateDispTextSettingHandler UpdateDispTextSettingRemote;
        /// <summary>
        /// 文字表示設定情報を更新する
        /// </summary>        
        /// <param name="dispTextSettingModel">文字表示設定情報</param>
        /// <returns>True:正常終了　False:異常終了 </returns>
        public int UpdateDispTextSetting(DispTextSettingModel dispTextSettingModel)
        {
            // One-way update of the text display model. The int comes from the handler.
            return UpdateDispTextSettingRemote(dispTextSettingModel);
        }

        /// <summary>
        /// PC-Monitor PLAY時文字表示設定情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdatePcMorDispTextSettingHandler UpdatePcMorDispTextSettingRemote;
        /// <summary>
        /// PC-Monitor PLAY時文字表示設定情報を更新する
        /// </summary>        
        /// <param name="dispTextSettingModel">文字表示設定情報</param>
        /// <returns>True:正常終了　False:異常終了 </returns>
        public int UpdatePcMorDispTextSetting(DispTextSettingModel dispTextSettingModel)
        {
            // One-way update for the playback variant, routed to its own event so it can be
            // handled apart from the general one.
            return UpdatePcMorDispTextSettingRemote(dispTextSettingModel);
        }

        /// <summary>
        /// ダウンロード設定情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetDownLoadSettingHandler GetDownLoadSettingRemote;
        /// <summary>
        /// ダウンロード設定情報を取得する
        /// </summary>        
        /// <param name="downLoadSettingModel">文字表示設定情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public void GetDownLoadSetting(ref DownLoadSettingModel downLoadSettingModel)
        {
             // Being void, the settings left in the ref argument are the only result the caller
             // receives.
             GetDownLoadSettingRemote(ref downLoadSettingModel);
        }

        /// <summary>
        /// ダウンロード設定情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateDownLoadSettingHandler UpdateDownLoadSettingRemote;
        /// <summary>
        /// ダウンロード設定情報を更新する
        /// </summary>        
        /// <param name="downLoadSettingModel">文字表示設定情報</param>
        /// <returns>True:正常終了　False:異常終了 </returns>
        public void UpdateDownLoadSetting(DownLoadSettingModel downLoadSettingModel)
        {
            // Void update, so no status is returned and failures surface only as exceptions.
            UpdateDownLoadSettingRemote(downLoadSettingModel);
        }

        #region Equipment
        /// <summary>
        /// 機器情報のアクセスレベルを取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetEquipmentAccessLevelInfoListHandler GetEquipmentAccessLevelInfoListRemote;
        /// <summary>
        /// 機器情報のアクセスレベルを取得
        /// </summary>        
        /// <param name="accessLevels">機器のネットワーク情報</param>
        public void GetEquipmentAccessLevelInfoList(ref SortedList<int, AccessLevelInfo> accessLevels)
        {
            // A SortedList keyed by int returns the access levels ordered by key. The method is
            // void, so this list is the only output.
            GetEquipmentAccessLevelInfoListRemote(ref accessLevels);
        }

        /// <summary>
        /// 機器情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetEquipmentInfoListHandler GetEquipmentInfoListRemote;
        /// <summary>
        /// 機器情報を取得
        /// </summary>
        /// <param name="equipmentType"></param>
        /// <param name="equipments"></param>
        /// <returns></returns>
        public int GetEquipmentInfoList(Int16 equipmentType, ref Collection<EquipmentModel> equipments)
        {
            // Int16 and the delegate's short are the same type, so equipmentType is forwarded
            // without any conversion.
            return GetEquipmentInfoListRemote(equipmentType, ref equipments);
        }

        /// <summary>
        /// 機器情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetEquipmentInfoList2Handler GetEquipmentInfoList2Remote;
        /// <summary>
        /// 機器情報を取得
        /// </summary>
        /// <param name="equipments">機器情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetEquipmentInfoList(ref Collection<EquipmentModel> equipments)
        {
            // This overload takes no type argument and is wired to GetEquipmentInfoList2Remote, a
            // different event from the typed overload above.
            return GetEquipmentInfoList2Remote(ref equipments);
        }

        /// <summary>
        /// 機器情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetEquipmentInfoAllListHandler GetEquipmentInfoAllListRemote;
        /// <summary>
        /// 機器情報を取得
        /// </summary>
        /// <param name="equipmentsData">機器情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetEquipmentInfoAllList(ref Collection<EquipmentModel> equipmentsData)
        {
            // The ref collection receives the full equipment list that the handler builds.
            return GetEquipmentInfoAllListRemote(ref equipmentsData);
        }

        /// <summary>
        /// 機器情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetOffLineEquipmentInfoAllListHandler GetOffLineEquipmentInfoAllListRemote;
        /// <summary>
        /// 機器情報を取得
        /// </summary>
        /// <param name="equipmentsData">機器情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetOffLineEquipmentInfoAllList(ref Collection<EquipmentModel> equipmentsData)
        {
            // Same shape as the all-list read but on its own event, so the host can answer the
            // offline case separately.
            return GetOffLineEquipmentInfoAllListRemote(ref equipmentsData);
        }

        /// <summary>
        /// FM server設定情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetFMServerCameraInfoHandler GetFMServerCameraInfoRemote;
        /// <summary>
        /// FM serverの設定情報を機器モデルへ取得
        /// </summary>
        /// <param name="eqModel">機器情報</param>
        /// <param name="svrInfo">FM server設定情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetFMServerCameraInfo(ref EquipmentModel eqModel, ref ServerNodeInfoData svrInfo)
        {
            // Both the equipment model and the server node data are ref, so the handler can
            // replace either of them or both.
            return GetFMServerCameraInfoRemote(ref eqModel, ref svrInfo);
        }

        /// <summary>
        /// POS設定情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetPOSInfoHandler GetPOSInfoRemote;
        /// <summary>
        /// POS設定情報を取得
        /// </summary>
        /// <param name="eqID">機器ID</param>
        /// <param name="posLinkCamList">POS連携カメラ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetPOSInfo(int eqID, ref Dictionary<int, POSLinkageCameraModel> posLinkCamList)
        {
            // eqID is input only. The POS camera links come back in the ref dictionary, keyed by
            // int.
            return GetPOSInfoRemote(eqID, ref posLinkCamList);
        }

        /// <summary>
        /// 新規に挿入する機器情報をDBに登録するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event AddEquipmentInfoHandler AddEquipmentInfoRemote;
        /// <summary>
        /// 新規に挿入した機器情報をDBに登録する
        /// </summary>
        /// <param name="newEquipment">機器情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int AddEquipmentInfo(ref EquipmentModel newEquipment)
        {
            // Passing newEquipment by ref lets the handler give back an updated or replaced model
            // after registering it.
            return AddEquipmentInfoRemote(ref newEquipment);
        }

        /// <summary>
        /// オフラインで挿入する機器情報をDBに登録するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event AddOffLineEquipmentInfoHandler AddOffLineEquipmentInfoRemote;

        /// <summary>
        /// 新規に挿入する機器情報をDBに登録する
        /// </summary>
        /// <param name="newEquipment">機器情報</param>
        /// <param name="sch">機器の内部スケジュール</param>
        /// <param name="timeSync">機器の時刻同期</param>
        /// <param name="advDic">機器の高度な設定(複数)</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int AddOffLineEquipmentInfo(ref EquipmentModel newEquipment
            , ScheduleDataModel sch
            , TimeSyncSettingDataModel timeSync
            , Dictionary<int, AdvancedSettingDataModel> advDic
            )
        {
            // Only the equipment model is ref. The schedule, time sync and advanced settings go
            // one way.
            return AddOffLineEquipmentInfoRemote(ref newEquipment, sch, timeSync, advDic);
        }

        /// <summary>
        /// FM server設定情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event AddIndependentEquipmentInfoHandler AddIndependentEquipmentInfoRemote;
        /// <summary>
        /// 新規（独立）に挿入する機器情報をDBに登録する
        /// </summary>
        /// <param name="newEquipment">機器情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int AddIndependentEquipmentInfo( EquipmentModel newEquipment )
        {
            // No ref parameters here, so unlike the overload that also returns IDs, the caller
            // gets only the int code.
            return AddIndependentEquipmentInfoRemote( newEquipment );
        }

        /// <summary>
        /// オフライン編集で0挿入する独立機器情報をDBに登録するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event AddOffLineIndependentEquipmentInfoHandler AddOffLineIndependentEquipmentInfoRemote;

        /// <summary>
        /// 新規に挿入する機器情報をDBに登録する
        /// </summary>
        /// <param name="newEquipment">機器情報</param>
        /// <param name="advancedDic">機器の高度な設定(複数)</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int AddOffLineIndependentEquipmentInfo(EquipmentModel newEquipment
            , Dictionary<int, AdvancedSettingDataModel> advancedDic
            )
        {
            // Placeholder equipment ID for the four-argument overload's ref slot. Its start value
            // of 0 is what the handler sees.
            int dum1 = 0;
            // Placeholder camera ID, also starting at 0 when it reaches the handler.
            int dum2 = 0;

            // Routing through the four-argument overload makes both overloads share one event. IDs
            // the handler writes back land in the locals and are discarded: if the handler reports
            // equipment 12 and camera 40, dum1 and dum2 become 12 and 40, and the caller never
            // sees them.
            int retVal = this.AddOffLineIndependentEquipmentInfo(newEquipment, advancedDic, ref dum1, ref dum2);

            // Only the handler's result code leaves this overload.
            return retVal;
        }

        /// <summary>
        /// 新規に挿入する機器情報をDBに登録する
        /// </summary>
        /// <param name="newEquipment">機器情報</param>
        /// <param name="advancedDic">機器の高度な設定(複数)</param>
        /// <param name="equipmentID">挿入した機器ID</param>
        /// <param name="cameraID">挿入したカメラID</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int AddOffLineIndependentEquipmentInfo(EquipmentModel newEquipment
            , Dictionary<int, AdvancedSettingDataModel> advancedDic
            , ref int equipmentID
            , ref int cameraID
            )
        {
            // equipmentID and cameraID are two-way, so the caller reads back the IDs the handler
            // writes.
            return AddOffLineIndependentEquipmentInfoRemote(newEquipment, advancedDic, ref equipmentID, ref cameraID);
        }

        /// <summary>
        /// 新規（独立）に挿入する機器情報をDBに登録するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event AddIndependentEquipmentInfo2Handler AddIndependentEquipmentInfo2Remote;

        /// <summary>
        /// 新規（独立）に挿入する機器情報をDBに登録する
        /// </summary>
        /// <param name="newEquipment">機器情報</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int AddIndependentEquipmentInfo( EquipmentModel newEquipment, ref int equipmentId, ref int cameraId )
        {
            // This overload uses AddIndependentEquipmentInfo2Remote, separate from the
            // single-argument version, and returns the handler's IDs through the ref ints.
            return AddIndependentEquipmentInfo2Remote( newEquipment, ref equipmentId, ref cameraId );
        }

        /// <summary>
        /// 挿入したFM serverの設定情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event AddFMServerInfoHandler AddFMServerInfoRemote;
        /// <summary>
        /// 挿入したFM server設定情報のノードを追加する
        /// </summary>
        /// <param name="newEquipment">機器情報</param>
        /// <param name="svrInfo">FM server設定情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int AddFMServerInfo(EquipmentModel newEquipment, ServerNodeInfoData svrInfo)
        {
            // Both models go one way. The int is the handler's result for adding the server nodes.
            return AddFMServerInfoRemote(newEquipment, svrInfo);
        }

        /// <summary>
        /// POS設定情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event AddPOSInfoHandler AddPOSInfoRemote;
        /// <summary>
        /// POS設定情報を登録
        /// </summary>
        /// <param name="newEquipment">機器情報</param>
        /// <param name="posLinkCamList">POS連携カメラ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int AddPOSInfo(EquipmentModel newEquipment,
            Dictionary<int, POSLinkageCameraModel> posLinkCamList)
        {
            // The dictionary of POS camera links is sent one way, together with the equipment it
            // belongs to.
            return AddPOSInfoRemote(newEquipment, posLinkCamList);
        }

        /// <summary>
        /// DB内の機器情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateEquipmentInfoHandler UpdateEquipmentInfoRemote;
        /// <summary>
        /// DB内の機器情報を更新する
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int UpdateEquipmentInfo(ref EquipmentModel equipment)
        {
            // Ref lets the handler return the equipment as it stands after the update.
            return UpdateEquipmentInfoRemote(ref equipment);
        }

        /// <summary>
        /// DB内の機器情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateOffLineEquipmentInfoHandler UpdateOffLineEquipmentInfoRemote;

        /// <summary>
        /// DB内の機器情報を更新する
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <param name="sch">機器の内部スケジュール</param>
        /// <param name="timeSync">機器の時刻同期</param>
        /// <param name="advDic">機器の高度な設定(複数)</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int UpdateOffLineEquipmentInfo(ref EquipmentModel equipment
            , ScheduleDataModel sch
            , TimeSyncSettingDataModel timeSync
            , Dictionary<int, AdvancedSettingDataModel> advDic
            )
        {
            // As with the offline add, only the equipment is ref. The other three settings objects
            // are inputs.
            return UpdateOffLineEquipmentInfoRemote(ref equipment, sch, timeSync, advDic);
        }

        /// <summary>
        /// DB内の独立機器情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateIndependentEquipmentInfoHandler UpdateIndependentEquipmentInfoRemote;
        /// <summary>
        /// DB内の機器情報を更新する
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int UpdateIndependentEquipmentInfo( EquipmentModel equipment )
        {
            // One-way update. No camera ID comes back from this overload.
            return UpdateIndependentEquipmentInfoRemote( equipment );
        }


        /// <summary>
        /// オフライン編集でDB内の機器情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateOffLineIndependentEquipmentInfoHandler UpdateOffLineIndependentEquipmentInfoRemote;

        /// <summary>
        /// DB内の機器情報を更新する
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <param name="advancedDic">機器の高度な設定(複数)</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int UpdateOffLineIndependentEquipmentInfo(EquipmentModel equipment
            , Dictionary<int, AdvancedSettingDataModel> advancedDic
            )
        {
            // One-way offline update of the independent equipment and its dictionary of advanced
            // settings.
            return UpdateOffLineIndependentEquipmentInfoRemote(equipment, advancedDic);
        }

        /// <summary>
        /// DB内の独立機器情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateIndependentEquipmentInfo2Handler UpdateIndependentEquipmentInfo2Remote;
        /// <summary>
        /// DB内の機器情報を更新する
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <param name="cameraId">機器に対応するカメラID</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int UpdateIndependentEquipmentInfo( EquipmentModel equipment, ref int cameraId )
        {
            // cameraId is two-way, so the caller can read back the camera ID the handler
            // associates with the equipment.
            return UpdateIndependentEquipmentInfo2Remote( equipment, ref cameraId );
        }

        /// <summary>
        /// FM serverのDB内のFM server設定情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateFMServerInfoHandler UpdateFMServerInfoRemote;
        /// <summary>
        /// FM serverのDB内のFM serverの設定情報を更新する
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <param name="svrInfo">FM server設定情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int UpdateFMServerInfo(EquipmentModel equipment, ServerNodeInfoData svrInfo)
        {
            // Equipment and server node data go one way, and the handler's int is returned.
            return UpdateFMServerInfoRemote(equipment, svrInfo);
        }

        /// <summary>
        /// POSのDB内のPOS設定情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdatePOSInfoHandler UpdatePOSInfoRemote;
        /// <summary>
        /// POSのDB内のPOS設定情報を更新
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <param name="posLinkageCameraInfo">POS連携カメラ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int UpdatePOSInfo(EquipmentModel equipment, Dictionary<int, POSLinkageCameraModel> posLinkageCameraInfo)
        {
            // Equipment and the POS link dictionary go one way, and the handler's int is returned.
            return UpdatePOSInfoRemote(equipment, posLinkageCameraInfo);
        }

        /// <summary>
        /// DB内の機器情報を削除するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event DeleteEquipmentsInfoHandler DeleteEquipmentsInfoRemote;
        /// <summary>
        /// DB内の機器情報を削除する（まとめて複数の機器）
        /// </summary>
        /// <param name="equipments">機器情報</param>
        public void DeleteEquipmentsInfo(List<EquipmentModel> equipments)
        {
            // The whole list is handed over in one call, so any batching across equipment happens
            // in the handler.
            DeleteEquipmentsInfoRemote(equipments);
        }

        /// <summary>
        /// DB内の機器情報を削除するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event DeleteEquipmentInfoHandler DeleteEquipmentInfoRemote;
        /// <summary>
        /// DB内の機器情報を削除する
        /// </summary>
        /// <param name="equipment">機器情報</param>
        public void DeleteEquipmentInfo(EquipmentModel equipment)
        {
            // Single-item delete. It is void, so no status comes back.
            DeleteEquipmentInfoRemote(equipment);
        }

        /// <summary>
        /// オフライン編集でDB内の機器情報を削除するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event DeleteOffLineEquipmentInfoHandler DeleteOffLineEquipmentInfoRemote;
        /// <summary>
        /// DB内の機器情報を削除する
        /// </summary>
        /// <param name="equipment">機器情報</param>
        public void DeleteOffLineEquipmentInfo(EquipmentModel equipment)
        {
            // Offline delete on its own event. It is void, so no status comes back.
            DeleteOffLineEquipmentInfoRemote(equipment);
        }

        /// <summary>
        /// DB内の機器情報を削除可能か確認するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event ConfirmEquipmentInfoUsageHandler ConfirmEquipmentInfoUsageRemote;
        /// <summary>
        /// DB内の機器情報を削除可能か確認する
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <returns>呼び出し結果(0:削除可能、-7:削除不可)</returns>
        public int ConfirmEquipmentInfoUsage(EquipmentModel equipment)
        {
            // The int is the handler's verdict on whether the equipment may be deleted. It is
            // neither checked nor mapped here.
            return ConfirmEquipmentInfoUsageRemote(equipment);
        }

        /// <summary>
        /// DB内の機器情報を削除可能か確認するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event ConfirmCameraInfoUsageHandler ConfirmCameraInfoUsageRemote;
        /// <summary>
        /// DB内の機器情報を削除可能か確認する
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <returns>呼び出し結果(0:削除可能、-7:削除不可)</returns>
        public int ConfirmCameraInfoUsage(CameraModel camera)
        {
            // Same verdict pattern at camera level, taking a CameraModel rather than equipment.
            return ConfirmCameraInfoUsageRemote(camera);
        }

        /// <summary>
        /// DB内の機器情報を削除可能か確認するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event ConfirmEquipmentInfoUsageFromPartHandler ConfirmEquipmentInfoUsageFromPartRemote;
        /// <summary>
        /// DB内の機器情報を削除可能か確認する
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <returns>呼び出し結果(0:削除可能、-7:削除不可)</returns>
        public int ConfirmEquipmentInfoUsageFromPart(EquipmentModel equipment)
        {
            // Another usage check with its own event, so the host can apply a different test from
            // the full equipment check.
            return ConfirmEquipmentInfoUsageFromPartRemote(equipment);
        }

        /// <summary>
        /// DB内の機器情報を削除可能か確認するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event DeleteCameraUsageFromTableHandler DeleteCameraUsageFromTableRemote;
        /// <summary>
        /// DB内の機器情報を削除可能か確認する
        /// </summary>
        /// <param name="equipment">機器情報</param>
        public void DeleteCameraUsageFromTable(EquipmentModel equipment)
        {
            // Void, so the caller cannot tell whether any usage rows were removed.
            DeleteCameraUsageFromTableRemote(equipment);
        }
        #endregion

        /// <summary>
        /// 外部出力機器情報を参照するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetExDeviceSettingHandler GetExDeviceSettingRemote;
        /// <summary>
        /// 外部出力機器情報を参照します
        /// </summary>
        /// <param name="ExDeviceInfo">外部出力機器情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetExDeviceSetting(ref ExDeviceSettingModel.ExDeviceSetting ExDeviceInfo)
        {
            // ExDeviceSetting is a class of the ExDeviceSettingModel namespace. It is filled through ref.
            return GetExDeviceSettingRemote(ref ExDeviceInfo);
        }

        /// <summary>
        /// 外部出力機器情報を参照するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event SetExDeviceSettingHandler SetExDeviceSettingRemote;
        /// <summary>
        /// 外部出力機器情報を登録します
        /// </summary>
        /// <param name="ExDeviceInfo">外部出力機器情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int SetExDeviceSetting(ExDeviceSettingModel.ExDeviceSetting ExDeviceInfo)
        {
            // ExDeviceInfo is input only. The int is the handler's result.
            return SetExDeviceSettingRemote(ExDeviceInfo);
        }

        /// <summary>
        /// 外部出力機器連携情報を参照するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetExDeviceLinkageHandler GetExDeviceLinkageRemote;
        /// <summary>
        /// 外部出力機器連携情報を参照します
        /// </summary>
        /// <param name="exDeviceLinkageInfo">外部出力機器連携情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetExDeviceLinkage(ref List<ExDeviceLinkageModel> exDeviceLinkageInfo)
        {
            // The ref list may be replaced by the handler with the linkage entries it loaded.
            return GetExDeviceLinkageRemote(ref exDeviceLinkageInfo);
        }

        /// <summary>
        /// 外部出力機器連携情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event SetExDeviceLinkageHandler SetExDeviceLinkageRemote;
        /// <summary>
        /// 外部出力機器連携情報を更新します
        /// </summary>
        /// <param name="exDeviceLinkageInfo">外部出力機器連携情報</param>
        /// </param name="updateFlg">True:更新、False:追加</param>
        /// </param name="duplicationID">重複ID</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        /// <remarks>v1.11.0.0 セキュリティ対策—>パラメータの[sqlstr]を外部出力機器連携情報にする</remarks>
        public int SetExDeviceLinkage(ExDeviceLinkageModel exDeviceLinkageInfo, bool updateFlg, ref int duplicationID)
        {
            // updateFlg passes through so that one handler can serve both add and update.
            // duplicationID is two-way, as in the alarm linkage calls.
            return SetExDeviceLinkageRemote(exDeviceLinkageInfo, updateFlg, ref duplicationID);
        }
        
        /// <summary>
        /// 外部出力機器連携情報を削除するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event DeleteExDeviceLinkageHandler DeleteExDeviceLinkageRemote;
        /// <summary>
        /// 外部出力機器連携情報を削除します
        /// </summary>
        /// <param name="idList">ID</param>
        public void DeleteExDeviceLinkage(Collection<int> idList)
        {
            // Void delete by ID. An empty collection is forwarded unchanged.
            DeleteExDeviceLinkageRemote(idList);
        }

        /// <summary>
        /// 外部出力機器連携情報を削除するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event DeleteExDeviceLinkageFromEquipmentHandler DeleteExDeviceLinkageFromEquipmentRemote;
        /// <summary>
        /// DB内の機器情報を削除した場合の、外部出力機器連携情報の削除処理呼び出し
        /// </summary>
        public void DeleteExDeviceLinkageFromEquipment()
        {
            // Takes no IDs, so which linkage rows are removed is decided entirely by the handler.
            DeleteExDeviceLinkageFromEquipmentRemote();
        }

        /// <summary>
        /// 外部出力機器連携情報を削除するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event DeleteExDeviceLinkageFromCategoryIDHandler DeleteExDeviceLinkageFromCategoryIDRemote;
        /// <summary>
        /// DBカテゴリ情報を削除した場合の、外部出力機器連携情報の削除処理呼び出し
        /// </summary>
        /// <param name="idList">ID</param>
        public void DeleteExDeviceLinkageFromCategoryID(Collection<int> idList)
        {
            // The IDs here are category IDs and are forwarded unchanged.
            DeleteExDeviceLinkageFromCategoryIDRemote(idList);
        }

        /// <summary>
        /// 音声抽出情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetExtractionAudioInfoHandler GetExtractionAudioInfoRemote;
        /// <summary>
        /// 音声抽出情報を参照します
        /// </summary>
        /// <param name="ExAudioInfo">音声抽出情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetExtractionAudioInfo(ref Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo)
        {
            // The nested dictionaries map an outer int key to an inner int-keyed map of audio
            // models. The handler may replace the whole structure via ref.
            return GetExtractionAudioInfoRemote(ref exAudioInfo);
        }

        /// <summary>
        /// 音声抽出情報を削除するメソッドのロモートオブジェクトへの参照
        /// </summary>
        public event DeleteExtractionAudioInfoHandler DeleteExtractionAudioInfoRemote;
        /// <summary>
        /// 音声抽出情報を削除します
        /// </summary>
        /// <param name="groupSettingModel">グループ設定情報</param>
        /// <returns>処理結果(0：成功、非0：失敗)</returns>
        public int DeleteExtractionAudioInfo(Collection<GroupSettingModel> groupSettingModel)
        {
           // The group models go one way, and the int is the handler's result.
           return DeleteExtractionAudioInfoRemote(groupSettingModel);
        }

        /// <summary>
        /// 音声抽出情報を確認するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event CheckExtractionAudioInfoHandler CheckExtractionAudioInfoRemote;
        /// <summary>
        /// 音声抽出情報を確認的
        /// </summary>
        /// <param name="grpSeqId">指定シーケンスID</param>
        /// <param name="groupSettingModel">グループ設定情報</param>
        /// <returns>削除許可</returns>
        public int CheckExtractionAudioInfo(int grpSeqId, Collection<GroupSettingModel> groupSettingModel)
        {
            // grpSeqId and the group models go in. The int is the handler's answer on whether
            // deletion is allowed.
            return CheckExtractionAudioInfoRemote(grpSeqId, groupSettingModel);
        }

        /// <summary>
        /// ライブモニター機能設定を取得するメソッドのリモートオブジェクトへの参照
        /// </summary> 
        public event GetGroupSettingHandler GetGroupSettingRemote;
        /// <summary>
        /// ライブモニター機能設定を取得する
        /// </summary>
        /// <param name="groupData">グループ設定情報</param>
        /// <returns>処理結果</returns>
        public int GetGroupSetting(ref Collection<GroupSettingModel> groupData)
        {
            // Group settings come back through the ref collection, possibly as a new instance.
            return GetGroupSettingRemote(ref groupData);
        }

        /// <summary>
        /// ライブモニター機能設定を新規登録するメソッドのリモートオブジェクトへの参照
        /// </summary> 
        public event AddGroupSettingHandler AddGroupSettingRemote;
        /// <summary>
        /// ライブモニター機能設定を新規登録する
        /// </summary>
        /// <param name="groupData">グループ設定情報</param>
        /// <returns>登録可否</returns>
        public int AddGroupSetting(GroupSettingModel groupData)
        {            
            // The int is the handler's answer on whether the group could be registered.
            return AddGroupSettingRemote(groupData);         
        }

        /// <summary>
        /// ライブモニター機能設定が対象グループID社用しているか確認するメソッドのリモートオブジェクトへの参照
        /// </summary> 
        public event ConfirmSequenceUsageHandler ConfirmSequenceUsageRemote;
        /// <summary>
        /// ライブモニター機能設定が対象グループID社用しているか確認する
        /// </summary>
        /// <param name="cameraGroupSeq">グループ一覧情報</param>
        /// <returns>制御コード</returns>
        public int ConfirmSequenceUsage(Collection<int> cameraGroupSeq)
        {
            // The ID collection is checked by the handler, and its control code is passed back as
            // is.
            return ConfirmSequenceUsageRemote(cameraGroupSeq);
        }

        /// <summary>
        /// ライブモニター機能設定を更新するメソッドのリモートオブジェクトへの参照
        /// </summary> 
        public event UpdateGroupSettingHandler UpdateGroupSettingRemote;
        /// <summary>
        /// ライブモニター機能設定を更新する
        /// </summary>
        /// <param name="groupData">グループ一覧情報</param>
        /// <returns><制御コード/returns>
        public int UpdateGroupSetting(GroupSettingModel groupData)
        {
            // One-way update. The control code is the handler's.
            return UpdateGroupSettingRemote(groupData);
        }

        /// <summary>
        /// ユーザが利用しているか確認するメソッドのリモートオブジェクトへの参照
        /// </summary> 
        public event ConfirmUserUsageHandler ConfirmUserUsageRemote;
        /// <summary>
        /// ユーザが利用しているか確認する
        /// </summary>
        /// <param name="cameraGroupSeq">グループ一覧情報</param>
        /// <returns>制御コード</returns>
        public int ConfirmUserUsage(Collection<int> cameraGroupSeq)
        {
            // Same check-by-ID shape as the sequence usage check, but on a separate event.
            return ConfirmUserUsageRemote(cameraGroupSeq);
        }

        /// <summary>
        /// システム設定が利用しているか確認するメソッドのリモートオブジェクトへの参照
        /// </summary> 
        public event ConfirmSystemSettingUsageHandler ConfirmSystemSettingUsageRemote;
        /// <summary>
        /// システム設定が利用しているか確認する
        /// </summary>
        /// <param name="cameraGroupSeq">グループ一覧情報</param>
        /// <returns>制御コード</returns>
        public int ConfirmSystemSettingUsage(Collection<int> cameraGroupSeq)
        {
            // Same shape again, this time for system setting usage.
            return ConfirmSystemSettingUsageRemote(cameraGroupSeq);
        }

        /// <summary>
        /// アラームリンケージが利用しているか確認するメソッドのリモートオブジェクトへの参照
        /// </summary> 
        public event ConfirmAlarmLinkageUsageHandler ConfirmAlarmLinkageUsageRemote;
        /// <summary>
        /// アラームリンケージが利用しているか確認する
        /// </summary>
        /// <param name="cameraGroupSeq">グループ一覧情報</param>
        /// <returns>制御コード</returns>
        public int ConfirmAlarmLinkageUsage(Collection<int> cameraGroupSeq)
        {
            // Same shape for alarm linkage usage.
            return ConfirmAlarmLinkageUsageRemote(cameraGroupSeq);
        }

        /// <summary>
        /// システム設定が利用しているか確認するメソッドのリモートオブジェクトへの参照
        /// </summary> 
        public event ConfirmSystemSettingASE202UsageHandler ConfirmSystemSettingASE202UsageRemote;
        /// <summary>
        /// システム設定が利用しているか確認する
        /// </summary>
        /// <param name="cameraGroupSeq">グループ一覧情報</param>
        /// <returns>制御コード</returns>
        public int ConfirmSystemSettingASE202Usage(Collection<int> cameraGroupSeq)
        {
            // The ASE202 variant has its own event, so the host can answer it differently from the
            // general system setting check.
            return ConfirmSystemSettingASE202UsageRemote(cameraGroupSeq);
        }  

        /// <summary>
        /// ライブモニター機能設定を削除するメソッドのリモートオブジェクトへの参照
        /// </summary> 
        public event DeleteGroupSettingHandler DeleteGroupSettingRemote;
        /// <summary>
        /// ライブモニター機能設定を削除する
        /// </summary>
        /// <param name="cameraGroupSeq">グループ一覧情報</param>
        public void DeleteGroupSetting(Collection<int> cameraGroupSeq)
        {
            // No usage check happens here. The Confirm…Usage methods above are separate calls that
            // a client makes on its own.
            DeleteGroupSettingRemote(cameraGroupSeq);
        }

        /// <summary>
        /// 個別グループ新規登録するリモートオブジェクトへの参照
        /// </summary>
        public event AddIndividualGroupSettingHandler AddIndividualGroupSettingRemote;
        /// <summary>
        /// 個別グループ新規登するリモートオブジェクトへの参照
        /// </summary>
        /// <param name="groupData">グループ設定情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int AddIndividualGroupSetting(IndividualGroupSettingModel groupData)
        {
            // The int is the handler's registration result for the individual group.
            return AddIndividualGroupSettingRemote(groupData);
        }

        /// <summary>
        /// 個別グループ更新するリモートオブジェクトへの参照
        /// </summary>
        public event UpdateIndividualGroupSettingHandler UpdateIndividualGroupSettingRemote;
        /// <summary>
        /// 個別グループ更新するリモートオブジェクトへの参照
        /// </summary>
        /// <param name="groupData">グループ設定情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int UpdateIndividualGroupSetting(IndividualGroupSettingModel groupData)
        {
            // The int is the handler's update result for the individual group.
            return UpdateIndividualGroupSettingRemote(groupData);
        }

        /// <summary>
        /// Handler for the ordered-list update. It receives every group in one call, so the handler
        /// can write them as a batch.
        /// </summary>
        public event UpdateIndividualGroupSettingOfListOfOrderHandler UpdateIndividualGroupSettingOfListOfOrderRemote;
        /// <summary>
        /// リスト情報を用いて情報をDBに更新します。
        /// </summary>
        /// <param name="groupsData">グループ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int UpdateIndividualGroupSettingOfListOfOrder(List<IndividualGroupSettingModel> groupsData)
        {
            // The list is forwarded whole, and its element order reaches the handler intact.
            return UpdateIndividualGroupSettingOfListOfOrderRemote(groupsData);
        }
        /// <summary>
        /// 個別グループ削除するリモートオブジェクトへの参照
        /// </summary>
        public event DeleteIndividualGroupSettingHandler DeleteIndividualgGroupSettingRemote;
        /// <summary>
        /// 個別グループ削除するリモートオブジェクトへの参照
        /// </summary>
        /// <param name="individualGroupSeqCol">グループシーケンスID</param>
        public void DeleteIndividualGroupSetting(Collection<int> individualGroupSeqCol)
        {
            // The event name carries an extra g that the wrapper's name does not have, so
            // subscribers must attach to DeleteIndividualgGroupSettingRemote exactly.
            DeleteIndividualgGroupSettingRemote(individualGroupSeqCol);
        }

        #region 20121008 個別グループ一覧文書を取得処理をOPEからOPEアプリケーションへ移行する
        /// <summary>
        /// 個別グループ取得するリモートオブジェクトへの参照
        /// </summary>
        public event GetIndividualGroupListForUserSeqRemoteHandler GetIndividualGroupListForUserSeqRemote;
        /// <summary>
        /// ユーザ情報に対応する個別グループ一覧を取得する
        /// <param name="userSeq">ユーザシーケンスId</param>
        /// <param name="individualGroup">個別グループリストデータモデル</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetIndividualGroupListForUserSeq(int userSeq, ref Collection<IndividualGroupModel> individualGroup)
        {
            // userSeq selects whose groups are returned through the ref collection.
            return GetIndividualGroupListForUserSeqRemote(userSeq, ref individualGroup);
        }
        #endregion


        #region グループ寛骨編集
        /// <summary>
        /// グループ表示レイアウト設定保存するリモートオブジェクトへの参照
        /// </summary>
        public event SetGroupHierarchyInfoHandler SetGroupHierarchyInfoRemote;
        /// <summary>
        /// グループ表示レイアウト設定情報保存
        /// </summary>
        /// <param name="hierarchySetting">グループ表示レイアウト設定情報</param>
        /// <param name="hierarchyGroup">表示割り当てグループ情報</param>
        /// <returns></returns>
        public int SetGroupHierarchyInfo(List<HierarchySettingModel> hierarchySetting,
                List<HierarchyGroupModel> hierarchyGroup)
        {
            // Both lists go one way in a single call, so the handler can save settings and group
            // assignments together.
            return SetGroupHierarchyInfoRemote(hierarchySetting, hierarchyGroup);
        }


        /// <summary>
        /// グループ寛骨編集セット登録するリモートオブジェクトへの参照
        /// </summary>
        public event SetHierarchyInfoHandler SetHierarchyInfoRemote;
        /// <summary>
        /// グループ寛骨編集情報保存
        /// </summary>
        /// <param name="hierarchySetting">グループ寛骨編集情報</param>
        /// <param name="hierarchyCamera">表示割り当てカメラ情報</param>
        /// <returns></returns>
        public int SetHierarchyInfo(List<HierarchySettingModel> hierarchySetting,
                List<HierarchyCameraModel> hierarchyCamera)
        {
            // Same pairing as the group variant, but with camera assignments instead of groups.
            return SetHierarchyInfoRemote(hierarchySetting, hierarchyCamera);
        }
        #endregion

        #region Layout
        /// <summary>
        /// レイアウト情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetLayoutSettingHandler GetLayoutSettingRemote;
        /// <summary>
        /// レイアウト情報を取得する
        /// </summary>
        /// <param name="layoutSettingModel">レイアウト情報</param>
        public void GetLayoutSetting(ref List<LayoutSettingModel> layoutSettingModel)
        {
            // Void, so the layout list left in the ref argument is the only result.
            GetLayoutSettingRemote(ref layoutSettingModel);
        }

        /// <summary>
        /// レイアウト情報を変更するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateLayoutSettingHandler UpdateLayoutSettingRemote;
        /// <summary>
        /// レイアウト情報を変更する
        /// </summary>
        /// <param name="layoutSettingModel">レイアウト情報</param>
        public void UpdateLayoutSetting(List<LayoutSettingModel> layoutSettingModel)
        {
            // Void update of the full layout list in one call.
            UpdateLayoutSettingRemote(layoutSettingModel);
        }
        #endregion

        #region レベル設定
        /// <summary>
        /// レベル設定情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetLevelSettingHandler GetLevelSettingRemote;
        /// <summary>
        /// レベル設定情報を取得する
        /// </summary>
        /// <param name="levelDateDictionary">レベル設定情報ディクショナリー</param>
        /// <returns>呼び出し結果(0:成功、eL006（起動エラー）:失敗)</returns>
        public int GetLevelSetting(ref Dictionary<int, LevelSettingModel> levelDateDictionary)
        {
            // The int-keyed dictionary comes back through ref, and the int is the handler's code.
            return GetLevelSettingRemote(ref levelDateDictionary);
        }

        /// <summary>
        /// レベル設定情報を変更するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateLevelSettingHandler UpdateLevelSettingRemote;
        /// <summary>
        /// レベル設定情報を変更する
        /// </summary>
        /// <param name="levelDateDictionary">レベル設定情報ディクショナリー</param>
        /// <remarks>このメソッドのDBアクセスで必要なログインIDは、オペレーターのものとなる</remarks>
        public void UpdateLevelSetting(Dictionary<int, LevelSettingModel> levelDateDictionary)
        {
            // Void update of the whole level dictionary.
            UpdateLevelSettingRemote(levelDateDictionary);
        }
        #endregion

        #region 通知先設定
        /// <summary>
        /// メール通知サーバ設定情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetMailServerSettingHandler GetMailServerSettingRemote;
        /// <summary>
        /// メール通知サーバ設定情報を取得する
        /// </summary>
        /// <param name="info">メール通知サーバ設定情報</param>
        /// <returns>取得結果(0:取得成功、それ以外:取得失敗)</returns>
        public int GetMailServerSetting(ref MailServerSettingModel info)
        {
            // Mail server settings return through ref, with an int status from the handler.
            return GetMailServerSettingRemote(ref info);
        }

        /// <summary>
        /// メール通知サーバ設定情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateMailServerSettingHandler UpdateMailServerSettingRemote;
        /// <summary>
        /// メール通知サーバ設定情報を更新する
        /// </summary>
        /// <param name="info">メール通知サーバ設定情報</param>
        /// <returns>更新結果(True:正常終了　False:異常終了)</returns>
        public int UpdateMailServerSetting(MailServerSettingModel info)
        {
            // One-way update, with an int status from the handler.
            return UpdateMailServerSettingRemote(info);
        }

        // メール設定登録
        /// <summary>
        /// メール設定とメール通知サーバ設定を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetMailSettingHandler GetMailSettingRemote;
        /// <summary>
        /// メール設定とメール通知サーバ設定を取得する
        /// </summary>
        /// <param name="mailList">メール設定</param>
        /// <returns>取得結果(True:正常終了　False:異常終了)</returns>
        public int GetMailSetting(ref Collection<MailSettingData> mailList)
        {
            // The ref collection receives the mail destinations the handler loads.
            return GetMailSettingRemote(ref mailList);
        }

        /// <summary>
        /// メール設定を登録するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event AddMailSettingHandler AddMailSettingRemote;
        /// <summary>
        /// メール設定を登録する
        /// </summary>
        /// <param name="name">メール宛先名称</param>
        /// <param name="mailAddr">メールアドレス</param>
        /// <returns>登録結果(True:正常終了　False:異常終了)</returns>
        public int AddMailSetting(string name, string mailAddr)
        {
            // name and mailAddr are forwarded as given. No format check happens here.
            return AddMailSettingRemote(name, mailAddr);
        }

        /// <summary>
        /// メール設定を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateMailSettingHandler UpdateMailSettingRemote;
        /// <summary>
        /// メール設定を更新する
        /// </summary>
        /// <param name="id">メールアドレスID</param>
        /// <param name="name">メール宛先名称</param>
        /// <param name="mailAddr">メールアドレス</param>
        /// <returns>更新結果(True:正常終了　False:異常終了)</returns>
        public int UpdateMailSetting(int id, string name, string mailAddr)
        {
            // id selects the entry. The name and address pass through unchecked.
            return UpdateMailSettingRemote(id, name, mailAddr);
        }

        /// <summary>
        /// メール設定を削除するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event DeleteMailSettingHandler DeleteMailSettingRemote;
        /// <summary>
        /// メール設定を削除する
        /// </summary>
        /// <param name="idList">メールアドレスIDリスト</param>
        public void DeleteMailSetting(Collection<int> idList)
        {
            // Void delete by a list of IDs.
            DeleteMailSettingRemote(idList);
        }
        #endregion

        #region Map編集
        /// <summary>
        /// マップ編集情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetMapSettingHandler GetMapSettingRemote;
        /// <summary>
        /// マップ編集情報を取得する
        /// </summary>
        /// <param name="mapData">プロパティ情報</param>
        /// <returns>処理結果</returns>
        public int GetMapSetting(ref Collection<MapSettingModel> mapData)
        {
            // Invoking through this. is the same as invoking the event directly. The ref
            // collection receives the map data.
            return this.GetMapSettingRemote(ref mapData);
        }

        /// <summary>
        /// マップ情報を登録するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event AddMapSettingHandler AddMapSettingRemote;
        /// <summary>
        /// マップ編集情報を登録する
        /// </summary>
        /// <param name="mapData">マップ編集情報データモデル</param>
        /// <returns>処理結果(0:成功、それ以外:失敗)</returns>
        public int AddMapSetting(MapSettingModel mapData)
        {
            // The int is the handler's registration result for the map.
            return AddMapSettingRemote(mapData);
        }

        /// <summary>
        /// マップシーケンスIDで一致するマップ情報(バイナリ情報)を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetMapImageSettingHandler GetMapImageSettingRemote;
        /// <summary>
        /// マップ情報編集時に、マップシーケンスIDで一致するマップ情報(バイナリ情報)を取得する
        /// </summary>
        /// <param name="mapSeq">マップシーケンスID</param>
        /// <param name="image">マップシーケンスIDに一致するマップ情報</param>
        /// <returns>呼び出し結果(0:正常終了、それ以外:異常終了)</returns>
        public int GetMapImageSetting(int mapSeq, ref byte[] image)
        {
            // The image bytes come back through ref. If the handler assigns a new array, it
            // replaces whatever array the caller passed.
            return GetMapImageSettingRemote(mapSeq, ref image);
        }

        /// <summary>
        /// マップ追加情報(アイコンバイナリ情報)を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetIconImageSettingHandler GetIconImageSettingRemote;
        /// <summary>
        /// マップ追加情報(アイコンバイナリ情報)を取得する
        /// </summary>
        /// <param name="mapSeq">マップシーケンスID</param>
        /// <param name="arrangeSeq">アイコン配置情報シーケンスID</param>
        /// <param name="image">アイコングラフィックイメージ情報</param>
        /// <returns>呼び出し結果(0:正常終了、それ以外:異常終了)</returns>
        public int GetIconImageSetting(int mapSeq, int arrangeSeq, ref byte[] image)
        {
            // mapSeq and arrangeSeq together identify the icon whose bytes return through ref.
            return GetIconImageSettingRemote(mapSeq, arrangeSeq, ref image);
        }

        /// <summary>
        /// マップ編集情報を更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateMapSettingHandler UpdateMapSettingRemote;
        /// <summary>
        /// マップ編集情報を更新する
        /// </summary>
        /// <param name="mapData">マップ編集情報データモデル</param>
        /// <returns>マップ編集情報を更新する</returns>
        public int UpdateMapSetting(List<MapSettingModel> mapData)
        {
            // The whole list of map settings is updated in one handler call.
            return this.UpdateMapSettingRemote(mapData);
        }

        /// <summary>
        /// マップ情報を削除する前にマップ配置情報が利用されていないかを確認するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event ConfirmMapArangeUsageHandler ConfirmMapArangeUsageRemote;
        /// <summary>
        /// マップ情報を削除する前にマップ配置情報が利用されていないかを確認する
        /// </summary>
        /// <param name="mapSeq">マップ情報シーケンスID</param>
        /// <returns>処理結果(0:何もなし、1:あり)</returns>
        public int ConfirmMapArangeUsage(Collection<int> mapSeq)
        {
            // The int reports, per the handler, whether arrangement data still uses the given
            // maps.
            return ConfirmMapArangeUsageRemote(mapSeq);
        }

        /// <summary>
        /// マップ情報を削除するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event DeleteMapSettingHandler DeleteMapSettingRemote;
        /// <summary>
        /// マップ情報を削除する
        /// </summary>
        /// <param name="mapSeq">マップ情報シーケンスID</param>        
        public void DeleteMapSetting(Collection<int> mapSeq)
        {
            // Void delete by map sequence IDs.
            DeleteMapSettingRemote(mapSeq);
        }

        /// <summary>
        /// ドラック＆ドロップで並べられたマップ順序データベースを更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateMapOrderHandler UpdateMapOrderRemote;
        /// <summary>
        /// ドラック＆ドロップで並べられたマップ順序データベースを更新する
        /// </summary>
        /// <param name="mapData">マップ編集情報データモデル</param>        
        public void UpdateMapOrder(List<MapSettingModel> mapData)
        {
            // The order of the list carries the new map order to the handler.
            UpdateMapOrderRemote(mapData);
        }
        #endregion

        #region 最大化表示
        /// <summary>
        /// 最大化表示設定情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetMaxMonitorSettingHandler GetMaxMonitorSettingRemote;
        /// <summary>
        /// 最大化表示設定情報を取得する
        /// </summary>
        /// <param name="maxMonitorSettingModel">最大化表示設定情報</param>
        public void GetMaxMonitorSetting(ref MaxMonitorSettingModel maxMonitorSettingModel)
        {
            // Void, so the model left in the ref argument is the result.
            GetMaxMonitorSettingRemote(ref maxMonitorSettingModel);
        }

        /// <summary>
        /// 最大化表示設定情報を変更するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateMaxMonitorSettingHandler UpdateMaxMonitorSettingRemote;
        /// <summary>
        /// 最大化表示設定情報を変更する
        /// </summary>
        /// <param name="maxMonitorSettingModel">最大化表示設定情報</param>
        public void UpdateMaxMonitorSetting(MaxMonitorSettingModel maxMonitorSettingModel)
        {
            // Void update of the maximised display settings.
            UpdateMaxMonitorSettingRemote(maxMonitorSettingModel);
        }


        /// <summary>
        /// 最大化表示モニター機能使用終了処理メソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdateMonitorUseFlgHandler UpdateMonitorUseFlgRemote;
        /// <summary>
        /// 最大化表示モニター機能使用終了処理
        /// </summary>
        public void UpdateMonitorUseFlg()
        {
            // No arguments and no result. This purely triggers the host's handler.
            UpdateMonitorUseFlgRemote();
        }

        /// <summary>
        /// 最大化表示モニター機能のライブモニター数補正処理メソッドのリモートオブジェクトへの参照
        /// </summary>
        public event LiveMonitorMaxCompensationHandler LiveMonitorMaxCompensationRemote;
        /// <summary>
        /// 最大化表示モニター機能のライブモニター数補正処理
        /// </summary>
        public void LiveMonitorMaxCompensation()
        {
            // Same trigger-only pattern, for the live monitor count compensation.
            LiveMonitorMaxCompensationRemote();
        }
        #endregion

        #region Mic
        /// <summary>
        /// Handler for reading camera information in the microphone context. Its signature matches
        /// GetCameraInfoHandler, but it is a separate type and event.
        /// </summary>
        public event GetCameraInfoMicHandler GetCameraInfoMicRemote;
        /// <summary>
        /// cameraId selects the camera. The model comes back through ref, and the int comes from
        /// the handler.
        /// </summary>
        public int GetCameraInfoMic(int cameraId, ref CameraModel cameraInfo)
        {
            return GetCameraInfoMicRemote(cameraId, ref cameraInfo);
        }

        /// <summary>
        /// Handler that returns all network microphones in one collection.
        /// </summary>
        public event GetNetworkMicInfoListHandler GetNetworkMicInfoListRemote;
        /// <summary>
        /// The ref collection may be replaced by the handler's list of microphones.
        /// </summary>
        public int GetNetworkMicInfoList(ref Collection<NetworkMicModel> networkMicsData)
        {
            return GetNetworkMicInfoListRemote(ref networkMicsData);
        }

        /// <summary>
        /// Handler for reading one microphone's settings by ID.
        /// </summary>
        public event GetSelectNetworkMicSettingHandler GetSelectNetworkMicSettingRemote;
        /// <summary>
        /// networkMicId selects the microphone whose settings come back through ref.
        /// </summary>
        public int GetSelectNetworkMicSetting(int networkMicId, ref NetworkMicModel NetworkMicInfo)
        {
            return GetSelectNetworkMicSettingRemote(networkMicId, ref NetworkMicInfo);
        }

        /// <summary>
        /// Handler for registering a new microphone. It returns nothing to the caller.
        /// </summary>
        public event SetNetworkMicSettingHandler SetNetworkMicSettingRemote;
        /// <summary>
        /// Void registration. The model goes one way and failures surface only as exceptions.
        /// </summary>
        public void SetNetworkMicSetting(NetworkMicModel networkMic)
        {
            SetNetworkMicSettingRemote(networkMic);
        }

        /// <summary>
        /// Handler for changing an existing microphone's settings.
        /// </summary>
        public event UpdateNetworkMicSettingHandler UpdateNetworkMicSettingRemote;
        /// <summary>
        /// Void update. The model goes one way.
        /// </summary>
        public void UpdateNetworkMicSetting(NetworkMicModel networkMic)
        {
            UpdateNetworkMicSettingRemote(networkMic);
        }

        /// <summary>
        /// Handler keyed only by camera ID.
        /// </summary>
        public event InitializeCameraIdSpecifiedCameraHandler InitializeCameraIdSpecifiedCameraRemote;
        /// <summary>
        /// Void, and only the camera ID is sent, so the handler decides which stored values it
        /// resets.
        /// </summary>
        public void InitializeCameraIdSpecifiedCamera(int cameraId)
        {
            InitializeCameraIdSpecifiedCameraRemote(cameraId);
        }

        /// <summary>
        /// Handler keyed only by microphone ID.
        /// </summary>
        public event InitializeCameraIdSpecifiedMicHandler InitializeCameraIdSpecifiedMicRemote;
        /// <summary>
        /// Void, and only the microphone ID is sent.
        /// </summary>
        public void InitializeCameraIdSpecifiedMic(int micId)
        {
            InitializeCameraIdSpecifiedMicRemote(micId);
        }

        /// <summary>
        /// Handler that checks a microphone ID and returns an int.
        /// </summary>
        public event CheckMicIdHandler CheckMicIdRemote;
        /// <summary>
        /// The int result is the handler's check on the microphone ID and is passed back unchanged.
        /// </summary>
        public int CheckMicId(int micId)
        {
            return CheckMicIdRemote(micId);
        }

        /// <summary>
        /// Handler that checks a camera ID and returns an int.
        /// </summary>
        public event CheckCamIdHandler CheckCamIdRemote;
        /// <summary>
        /// Same pass-through as the microphone check, but for a camera ID.
        /// </summary>
        public int CheckCamId(int camId)
        {
            return CheckCamIdRemote(camId);
        }

        #endregion

        #region シーケンス設定

        /// <summary>
        /// Handler that returns the sequence settings list.
        /// </summary>
        public event GetSequenceListSettingHandler GetSequenceListSettingRemote;
        /// <summary>
        /// The ref collection receives the sequence settings, and the int is the handler's code.
        /// </summary>
        public int GetSequenceListSetting(ref Collection<SequenceSettingModel> sequenceList)
        {
            return GetSequenceListSettingRemote(ref sequenceList);
        }

        /// <summary>
        /// Handler for registering one sequence.
        /// </summary>
        public event AddSequenceInfoHandler AddSequenceInfoRemote;
        /// <summary>
        /// One sequence model goes in, and the handler's int comes back.
        /// </summary>
        public int AddSequenceInfo(SequenceSettingModel sequenceData)
        {
            return AddSequenceInfoRemote(sequenceData);
        }

        /// <summary>
        /// Handler for updating one sequence.
        /// </summary>
        public event UpdateSequenceInfoHandler UpdateSequenceInfoRemote;
        /// <summary>
        /// One-way update with the handler's int as the result.
        /// </summary>
        public int UpdateSequenceInfo(SequenceSettingModel sequenceData)
        {
            return UpdateSequenceInfoRemote(sequenceData);
        }

        /// <summary>
        /// Handler for deleting sequences, keyed by full models rather than IDs.
        /// </summary>
        public event DeleteSequenceInfoHandler DeleteSequenceInfoRemote;
        /// <summary>
        /// Void delete. Whole sequence models are sent, so the handler can use any of their fields
        /// to locate rows.
        /// </summary>
        public void DeleteSequenceInfo(Collection<SequenceSettingModel> sequenceData)
        {
            DeleteSequenceInfoRemote(sequenceData);
        }
        /// <summary>
        /// グループ表示数を変数条件とするグループ設定情報を取得する処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetSequenceSettingGroupListHandler GetSequenceSettingGroupListRemote;
        /// <summary>
        /// グループ表示数を変数条件とするグループ設定情報を取得する処理
        /// </summary>
        /// <param name="screenCount">グループ表示数</param>
        /// <param name="groupList">シーケンスグループ情報</param>
        /// <returns>処理結果</returns>
        public int GetSequenceSettingGroupList(int screenCount, ref Collection<GroupSettingModel> groupList)
        {
            // screenCount is forwarded as the filter, and the matching groups come back through
            // ref.
            return GetSequenceSettingGroupListRemote(screenCount, ref groupList);
        }

        /// <summary>
        /// Handler that checks whether system settings use the given sequences.
        /// </summary>
        public event ConfirmSystemSettingSequenceInfoUsageHandler ConfirmSystemSettingSequenceInfoUsageRemote;
        /// <summary>
        /// The int is the handler's usage verdict for the sequence models passed in.
        /// </summary>
        public int ConfirmSystemSettingSequenceInfoUsage(Collection<SequenceSettingModel> sequenceData)
        {
            return ConfirmSystemSettingSequenceInfoUsageRemote(sequenceData);
        }

        /// <summary>
        /// The ASE201 variant of the sequence usage check, with its own event.
        /// </summary>
        public event ConfirmSystemSettingSequenceASE201InfoUsageHandler ConfirmSystemSettingSequenceASE201InfoUsageRemote;
        /// <summary>
        /// Same verdict pattern, answered by the ASE201 handler.
        /// </summary>
        public int ConfirmSystemSettingSequenceASE201InfoUsage(Collection<SequenceSettingModel> sequenceData)
        {
            return ConfirmSystemSettingSequenceASE201InfoUsageRemote(sequenceData);
        }

        /// <summary>
        /// ライブモニター機能設定が対象グループID社用しているか確認するメソッドのリモートオブジェクトへの参照
        /// </summary> 
        public event ConfirmSystemSettingSequenceASE202InfoUsageHandler ConfirmSystemSettingSequenceASE202InfoUsageRemote;
        /// <summary>
        /// ライブモニター機能設定が対象グループID社用しているか確認する
        /// </summary>
        /// <param name="cameraGroupSeq">グループ一覧情報</param>
        /// <returns>制御コード</returns>
        public int ConfirmSystemSettingSequenceASE202InfoUsage(Collection<SequenceSettingModel> sequenceData)
        {
            // The ASE202 variant. The int comes from its own handler.
            return ConfirmSystemSettingSequenceASE202InfoUsageRemote(sequenceData);
        }

        /// <summary>
        /// 新規のグループ表示レイアウト編集情報を登録処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event SetSequenceHierarchyInfoHandler SetSequenceHierarchyInfoRemote;
        /// <summary>
        /// 新規のグループ表示レイアウト編集情報を登録処理
        /// </summary>
        /// <param name="hierarchySetting">グループ表示レイアウト編集情報</param>
        /// <param name="hierarchySequence">表示割り当てシーケンス情報</param>
        /// <returns>処理結果</returns>
        public int SetSequenceHierarchyInfo(List<HierarchySettingModel> hierarchySetting, List<HierarchySequenceModel> hierarchySequence)
        { 
            // Both lists go one way in a single call, so settings and sequence assignments can be
            // saved together.
            return SetSequenceHierarchyInfoRemote(hierarchySetting, hierarchySequence); 
        }
        #endregion

        #region

        /// <summary>
        /// ユーザ認証処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event UserAuthenticationSettingHandler UserAuthenticationSettingRemote;
        /// <summary>
        /// ユーザ認証処理
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <param name="password">パスワード</param>
        /// <param name="adminFlag">管理者ユーザフラグ(0:非管理者、1：管理者)</param>
        /// <param name="userSeq">ユーザシーケンスＩＤ</param>
        /// <returns>処理結果</returns>       
        public int UserAuthenticationSetting(string userId, string password, ref int adminFlag, ref int userSeq)
        {
            // userId and password go in by value, while adminFlag and userSeq come back through
            // ref. The int is the handler's result, and the password passes through this object
            // unchanged.
            return UserAuthenticationSettingRemote(userId, password, ref adminFlag, ref userSeq);
        }
        #endregion

        /// <summary>
        /// システム情報の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetSystemInfoSettingHandler GetSystemInfoSettingRemote;
        /// <summary>
        /// システム情報の環境設定情報を取得
        /// </summary>
        /// <param name="systemInfo">システム情報の環境設定情報</param>
        public void GetSystemInfoSetting(ref BasicSettingModel systemInfo)
        {
            // Void, so the result is the BasicSettingModel left in the ref argument.
            GetSystemInfoSettingRemote(ref systemInfo);
        }

        /// <summary>
        /// アラーム設定表示情報の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event GetAlarmInfoSettingHandler GetAlarmInfoSettingRemote;
        /// <summary>
        /// アラーム設定表示情報の環境設定情報を取得する
        /// </summary>
        /// <param name="alarmInfo">アラーム設定表示情報の環境設定情報</param>
        public void GetAlarmInfoSetting(ref AlarmSettingModel alarmInfo)
        {
            // Void, so the result is the AlarmSettingModel left in the ref argument.
            GetAlarmInfoSettingRemote(ref alarmInfo);
        }

        /// <summary>
        /// エラー・カメラ情報表示設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event GetErrorInfoSettingHandler GetErrorInfoSettingRemote;
        /// <summary>
        /// エラー設定情報の環境設定情報を取得する
        /// </summary>
        /// <param name="alarmInfo">エラー設定情報の環境設定情報</param>
        public void GetErrorInfoSetting(ref ErrorSettingModel errorInfo)
        {
            // Void, so the result is the ErrorSettingModel left in the ref argument.
            GetErrorInfoSettingRemote(ref errorInfo);
        }

        /// <summary>
        /// ネットワーク設定情報の接続設定情報を取得呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetNetworkInfoSettingHandler GetNetworkInfoSettingRemote;
        /// <summary>
        /// ネットワーク設定情報の接続設定情報を取得
        /// </summary>
        /// <param name="networkInfo">ネットワーク設定情報の接続設定情報</param>
        public void GetNetworkInfoSetting(ref NetworkSettingModel networkInfo)
        {
            // Void, so the result is the NetworkSettingModel left in the ref argument.
            GetNetworkInfoSettingRemote(ref networkInfo);
        }

        /// <summary>
        /// アラーム通知表示メッセージ設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event GetOriginalAlarmNotificationInfoHandler GetOriginalAlarmNotificationInfoRemote;
        /// <summary>
        /// アラーム通知表示メッセージ設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="originalAlarmInfo">アラーム通知表示メッセージ設定の環境設定情報</param>
        public void GetOriginalAlarmNotificationInfo(ref OriginalAlarmSettingModel originalAlarmInfo)
        {
            // Void, so the result is the model left in the ref argument.
            GetOriginalAlarmNotificationInfoRemote(ref originalAlarmInfo);
        }

        /// <summary>
        /// セキュア環境設定情報の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public GetSecureInfoHandler GetSecureInfoRemote;
        /// <summary>
        /// セキュア環境設定情報
        /// </summary>
        /// <param name="secureInfo"></param>
        public void GetSecureInfo(ref SecureSettingModel secureInfo)
        {
            // GetSecureInfoRemote is a public delegate field, not an event. Outside code can
            // replace it with = or invoke it directly, and assigning it discards any handler set
            // earlier.
            GetSecureInfoRemote( ref secureInfo );
        }

        /// <summary>
        /// ライブモニター環境設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event GetLiveMonitorInfoHandler GetLiveMonitorInfoRemote;
        /// <summary>
        /// ライブモニター環境設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        /// <param name="liveMonitorInfo">ライブモニター環境設定情報</param>
        public void GetLiveMonitorInfo(ref LiveMonitorSettingModel liveMonitorInfo)
        {
            // Void, so the live monitor settings left in the ref argument are the result.
            GetLiveMonitorInfoRemote(ref liveMonitorInfo);
        }

        /// <summary>
        /// パフォーマンス監視情報の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event GetPerformanceInfoHandler GetPerformanceInfoRemote;
        /// <summary>
        /// パフォーマンス監視情報の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        /// <param name="perInfo">パフォーマンス監視情報の環境設定情報</param>
        public void GetPerformanceInfo(ref PerformanceSettingModel perInfo)
        {
            // Void, so the performance settings left in the ref argument are the result.
            GetPerformanceInfoRemote(ref perInfo);
        }

        /// <summary>
        /// 制御の優先度の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event GetControllerInfoHandler GetControllerInfoRemote;
        /// <summary>
        /// 制御の優先度の環境設定情報を取得
        /// </summary>
        /// <param name="contInfo">制御の優先度の環境設定情報</param>
        public void GetControllerInfo(ref ControllerSettingModel contInfo)
        {
            // Void, so the controller priority settings left in the ref argument are the result.
            GetControllerInfoRemote(ref contInfo);
        }

        /// <summary>
        /// 自動削除設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event GetAutoDeleteInfoHandler GetAutoDeleteInfoRemote;
        /// <summary>
        /// 自動削除設定の環境設定情報を取得
        /// </summary>
        /// <param name="autoDeleInfo">自動削除設定の環境設定情報</param>
        public void GetAutoDeleteInfo(ref AutoDeleteSettingModel autoDeleInfo)
        {
            // Void, so the auto-delete settings left in the ref argument are the result.
            GetAutoDeleteInfoRemote(ref autoDeleInfo);
        }

        /// <summary>
        /// 自動削除設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event GetAutoFSMonitorHandler GetAutoFSMonitorRemote;
        /// <summary>
        /// 自動削除設定の環境設定情報を取得
        /// </summary>
        /// <param name="autoDeleInfo">自動削除設定の環境設定情報</param>
        public void GetAutoFSMonitor(ref int starterFlg, ref int ageGenderEnable, ref int cautionFaceListEnable, ref int alarmDeleteDialogEnable)
        {
            // Four ref ints come back from the handler. The caller must pass initialised
            // variables, and their starting values reach the handler.
            GetAutoFSMonitorRemote(ref starterFlg, ref ageGenderEnable, ref cautionFaceListEnable, ref alarmDeleteDialogEnable);
        }

        /// <summary>
        /// システム情報の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event UpdateSystemInfoHandler UpdateSystemInfoRemote;
        /// <summary>
        /// システム情報の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="systemInfo">システム情報の環境設定情報</param>
        public void UpdateSystemInfo(BasicSettingModel systemInfo)
        {
            // One-way update of system information. Nothing is returned.
            UpdateSystemInfoRemote(systemInfo);
        }

        /// <summary>
        /// アラーム設定表示情報の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event UpdateAlarmInfoHandler UpdateAlarmInfoRemote;
        /// <summary>
        /// アラーム設定表示情報の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="alarmInfo">アラーム設定表示情報の環境設定情報</param>
        public void UpdateAlarmInfo(AlarmSettingModel alarmInfo)
        {
            // One-way update of alarm display settings. Nothing is returned.
            UpdateAlarmInfoRemote(alarmInfo);
        }

        /// <summary>
        /// エラー・カメラ情報表示設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event UpdateErrorInfoHandler UpdateErrorInfoRemote;
        /// <summary>
        /// エラー・カメラ情報表示設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="errorInfo">エラー・カメラ情報表示設定の環境設定情報</param>
        public void UpdateErrorInfo(ErrorSettingModel errorInfo)
        {
            // One-way update of error display settings. Nothing is returned.
            UpdateErrorInfoRemote(errorInfo);
        }

        /// <summary>
        /// ネットワーク設定情報の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event UpdateNetworkInfoHandler UpdateNetworkInfoRemote;
        /// <summary>
        /// ネットワーク設定情報の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="networkInfo">ネットワーク設定情報の接続設定情報</param>
        public void UpdateNetworkInfo(NetworkSettingModel networkInfo)
        {
            // One-way update of network settings. Nothing is returned.
            UpdateNetworkInfoRemote(networkInfo);
        }

        /// <summary>
        /// アラーム通知表示メッセージ設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event UpdateOriginalAlarmNotificationInfoHandler UpdateOriginalAlarmNotificationInfoRemote;
        /// <summary>
        /// アラーム通知表示メッセージ設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="originalAlarmInfo">アラーム通知表示メッセージ設定の環境設定情報</param>
        public void UpdateOriginalAlarmNotificationInfo(OriginalAlarmSettingModel originalAlarmInfo)
        {
            // One-way update of alarm notification messages. Nothing is returned.
            UpdateOriginalAlarmNotificationInfoRemote(originalAlarmInfo);
        }

        /// <summary>
        /// セキュア環境設定情報の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public UpdateSecureInfoHandler UpdateSecureInfoRemote;
        /// <summary>
        /// Field-backed like GetSecureInfoRemote, so whichever delegate was last assigned to
        /// UpdateSecureInfoRemote handles the call.
        /// </summary>
        public void UpdateSecureInfo(SecureSettingModel secureInfo)
        {
            UpdateSecureInfoRemote( secureInfo );
        }

        /// <summary>
        /// ライブモニター環境設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event UpdateLiveMonitorInfoHandler UpdateLiveMonitorInfoRemote;
        /// <summary>
        /// ライブモニター環境設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        /// <param name="liveMonitorInfo">ライブモニター環境設定情報</param>
        public void UpdateLiveMonitorInfo(LiveMonitorSettingModel liveMonitorInfo)
        {
            // One-way update of live monitor settings. Nothing is returned.
            UpdateLiveMonitorInfoRemote(liveMonitorInfo);
        }

        /// <summary>
        /// パフォーマンス監視情報の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event UpdatePerformanceInfoHandler UpdatePerformanceInfoRemote;
        /// <summary>
        /// パフォーマンス監視情報の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        /// <param name="perInfo">パフォーマンス監視情報の環境設定情報</param>
        public void UpdatePerformanceInfo(PerformanceSettingModel perInfo)
        {
            // One-way update of performance monitoring settings. Nothing is returned.
            UpdatePerformanceInfoRemote(perInfo);
        }

        /// <summary>
        /// 制御の優先度の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event UpdateControllerInfoHandler UpdateControllerInfoRemote;
        /// <summary>
        /// 制御の優先度の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        /// <param name="contInfo">制御の優先度の環境設定情報</param>
        public void UpdateControllerInfo(ControllerSettingModel contInfo)
        {
            // One-way update of controller priority settings. Nothing is returned.
            UpdateControllerInfoRemote(contInfo);
        }

        /// <summary>
        /// 自動削除設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event UpdateAutoDeleteInfoHandler UpdateAutoDeleteInfoRemote;
        /// <summary>
        /// 自動削除設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        /// <param name="autoDeleInfo">自動削除設定の環境設定情報</param>
        public void UpdateAutoDeleteInfo(AutoDeleteSettingModel autoDeleInfo)
        {
            // One-way update of auto-delete settings. Nothing is returned.
            UpdateAutoDeleteInfoRemote(autoDeleInfo);
        }

        /// <summary>
        /// 自動削除設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event UpdateAutoFSMonitorHandler UpdateAutoFSMonitorRemote;
        /// <summary>
        /// 自動削除設定の環境設定情報を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        /// <param name="autoDeleInfo">自動削除設定の環境設定情報</param>
        public void UpdateAutoFSMonitor(int managementSeq, int starterNum, int ageGenderEnable, int cautionFaceEnable,int alarmDeleteDialogEnable)
        {
            // Five ints are passed by position. Swapping any two still compiles, so argument order
            // must match the handler's expectations.
            UpdateAutoFSMonitorRemote(managementSeq, starterNum, ageGenderEnable, cautionFaceEnable,alarmDeleteDialogEnable);
        }

        /// <summary>
        /// アラーム削除選択時のメッセージ表示非表示を更新する呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event UpdateAlarmDeleteDialogHandler UpdateAlarmDeleteDialogRemote;
        /// <summary>
        /// アラーム削除選択時のメッセージ表示非表示を更新する呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        /// <param name="autoDeleInfo">自動削除設定の環境設定情報</param>
        public void UpdateAlarmDeleteDialog(int managementSeq, int alarmDeleteDialogEnable)
        {
            // managementSeq selects the row. The dialog flag travels as an int, not a bool.
            UpdateAlarmDeleteDialogRemote(managementSeq, alarmDeleteDialogEnable);
        }

        /// <summary>
        /// データベース同期日時を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event GetDBSyncDtHandler GetDBSyncDtRemote;
        /// <summary>
        /// データベース同期日時を取得呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        /// <param name="syncDBDt">データベース同期日時</param>
        public void GetDBSyncDt( ref DateTime syncDBDt )
        {
            // DateTime is a value type, so ref is the only way the handler can hand a different
            // date back to the caller.
            GetDBSyncDtRemote( ref syncDBDt );
        }

        /// <summary>
        /// データベース同期日時を更新呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        public event UpdateDBSyncDtHandler UpdateDBSyncDtRemote;
        /// <summary>
        /// データベース同期日時を更新呼び出しのリモート処理オブジェクトへの参照  
        /// </summary>
        /// <param name="syncDBDt">データベース同期日時</param>
        public void UpdateDBSyncDt( DateTime syncDBDt )
        {
            // The date is passed by value, so changes the handler makes to its parameter do not
            // reach the caller.
            UpdateDBSyncDtRemote( syncDBDt );
        }

        #region
        /// <summary>
        /// タイムラインサーバー設定情報を取得するリモートオブジェクトへの参照
        /// </summary>
        public event GetTimelineServerSettingHandler GetTimelineServerSettingRemote;
        /// <summary>
        /// タイムラインサーバー設定情報を取得するリモートオブジェクトの呼び出し
        /// </summary>
        /// <param name="TimelineServerSettingModel">タイムラインサーバー設定情報</param>
        /// <returns>処理結果</returns>
        public void GetTimelineServerSetting(ref TimelineServerSettingModel TimelineServerSettingModel)
        {
            // Void, so the timeline server settings left in the ref argument are the result.
            GetTimelineServerSettingRemote(ref TimelineServerSettingModel);
        }

        /// <summary>
        /// タイムラインサーバー設定情報を更新するリモートオブジェクトへの参照
        /// </summary>
        public event UpdateTimelineServerSettingHandler UpdateTimelineServerSettingRemote;
        /// <summary>
        /// タイムラインサーバー設定情報を更新するリモートオブジェクトの呼び出し
        /// </summary>
        /// <param name="TimelineServerSettingModel">タイムラインサーバー設定情報</param>
        /// <returns>処理結果</returns>
        public void UpdateTimelineServerSetting(TimelineServerSettingModel TimelineServerSettingModel)
        {
            // One-way update of timeline server settings.
            UpdateTimelineServerSettingRemote(TimelineServerSettingModel);
        }

        #endregion

        #region ユーザ設定
        /// <summary>
        /// ライブモニター情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetUserListHandler GetUserListRemote;
        /// <summary>
        /// ライブモニター情報を取得呼び出しのリモート処理オブジェクト
        /// </summary>
        /// <param name="colUserDataModel">ライブモニター情報</param>
        /// <returns>処理結果</returns>
        public int GetUserList(ref Collection<UserSettingDataModel> colUserDataModel, int maxUser)
        {
            // maxUser is forwarded as given. The collection of user setting models comes back
            // through ref.
            return GetUserListRemote(ref colUserDataModel, maxUser);
        }

        /// <summary>
        /// ユーザ一覧情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetUserList2Handler GetUserList2Remote;
        /// <summary>
        /// ユーザ一覧情報を取得
        /// </summary>
        /// <param name="colAllUserDataModel">ユーザ一覧情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetUserList(ref Collection<UserDataModel> colAllUserDataModel, int maxUser)
        {
            // This overload differs only in the collection's element type, which is what selects
            // GetUserList2Remote instead of GetUserListRemote.
            return GetUserList2Remote(ref colAllUserDataModel, maxUser);
        }

        /// <summary>
        /// ユーザ情報を新規に登録するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event AddUserInfoHandler AddUserInfoRemote;
        /// <summary>
        /// ユーザ情報を新規に登録する処理呼び出しのリモート処理オブジェクト
        /// </summary>
        /// <param name="userData">ユーザ情報の環境設定情報</param>
        /// <returns>処理結果</returns>
        public int AddUserInfo(UserSettingDataModel userData)
        {
            // The int is the handler's registration result for the new user.
            return AddUserInfoRemote(userData);
        }

        /// <summary>
        /// ユーザ情報を更新する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event UpdateUserInfoHandler UpdateUserInfoRemote;
        /// <summary>
        /// ユーザ情報を更新する呼び出しのリモート処理オブジェクト
        /// </summary>
        /// <param name="userData">ユーザ情報の環境設定情報</param>
        /// <returns>処理結果</returns>
        public int UpdateUserInfo(UserSettingDataModel userData)
        {
            // The int is the handler's update result for the user.
            return UpdateUserInfoRemote(userData);
        }

        /// <summary>
        /// ユーザ情報を削除する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event DeleteUserInfoHandler DeleteUserInfoRemote;
        /// <summary>
        /// ユーザ情報を削除する呼び出しのリモート処理オブジェクト
        /// </summary>
        /// <param name="userData">ユーザ情報の環境設定情報</param>
        public void DeleteUserInfo(Collection<UserSettingDataModel> userData)
        {
            // Void delete taking whole user models.
            DeleteUserInfoRemote(userData);
        }

        /// <summary>
        /// ユーザ情報を削除が可能か確認する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event ConfirmUserInfoUsageHandler ConfirmUserInfoUsageRemote;
        /// <summary>
        /// ユーザ情報を削除が可能か確認する呼び出しのリモート処理オブジェクト
        /// </summary>
        /// <param name="userData">ユーザ情報の環境設定情報</param>
        /// <returns>処理結果</returns>
        public int ConfirmUserInfoUsage(Collection<UserSettingDataModel> deleteUsers)
        {
            // The int is the handler's verdict on whether the listed users can be deleted.
            return ConfirmUserInfoUsageRemote(deleteUsers);
        }

        /// <summary>
        /// ユーザ情報を削除が可能か確認する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event ConfirmEquipmentInfoUsageFromEnableCameraHandler ConfirmEquipmentInfoUsageFromEnableCameraRemote;
        /// <summary>
        /// ユーザ情報を削除が可能か確認する呼び出しのリモート処理オブジェクト
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <returns>処理結果</returns>
        public int ConfirmEquipmentInfoUsageFromEnableCamera(EquipmentModel equipment)
        {
            // The int is the handler's verdict for the equipment, on its own event.
            return ConfirmEquipmentInfoUsageFromEnableCameraRemote(equipment);
        }

        /// <summary>
        /// ユーザ情報を削除が可能か確認する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event DeleteEnableFishEyeCameraFromTableHandler DeleteEnableFishEyeCameraFromTableRemote;
        /// <summary>
        /// 指定した機器情報よりEnableFishEyeCameraの設定と対象カメラのカメラプロファイルを削除する呼び出しのリモート処理オブジェクト
        /// </summary>
        /// <param name="equipment">機器情報</param>
        public void DeleteEnableFishEyeCameraFromTable(EquipmentModel equipment)
        {
            // Void, so the caller cannot tell whether any fish-eye settings or profiles were
            // removed.
            DeleteEnableFishEyeCameraFromTableRemote(equipment);
        }
        #endregion

        #region 魚眼切り出し設定
        /// <summary>
        /// 汎用Ｉ／Ｏイベント処理[カメラチャンネル1つ]を呼び出すリモートオブジェクトの参照
        /// </summary>
        public event AddFishEyeCameraChannelOneHandler AddFishEyeCameraChannelOneRemote;
        /// <summary>
        /// 汎用Ｉ／Ｏイベント処理[カメラチャンネル1つ]
        /// </summary>
        /// <param name="equipment">機器情報</param>
        public void AddFishEyeCameraChannelOne(EquipmentModel equipment)
        {
            // Void, and only the equipment is sent. The single-channel handling is left to the
            // handler.
            AddFishEyeCameraChannelOneRemote(equipment);
        }
        #endregion 

        #region 魚眼切り出し設定
        /// <summary>
        /// 汎用Ｉ／Ｏイベント処理[カメラチャンネル全て]を呼び出すリモートオブジェクトの参照
        /// </summary>
        public event AddFishEyeCameraChannelAllHandler AddFishEyeCameraChannelAllRemote;
        /// <summary>
        /// 汎用Ｉ／Ｏイベント処理[カメラチャンネル全て]
        /// </summary>
        /// <param name="equipment">機器情報</param>
        public void AddFishEyeCameraChannelAll(EquipmentModel equipment)
        {
            // Same shape as the single-channel call, but on a separate event for all channels.
            AddFishEyeCameraChannelAllRemote(equipment);
        }
        #endregion

        /// <summary>
        /// アクセスレベル情報を取得をして返却する処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event CheckAllEnableHandler CheckAllEnableRemote;
        /// <summary>
        /// アクセスレベル情報を取得してを返却する処理メソッドの参照
        /// </summary>
        /// <param name="equipment">機器情報</param>
        public void CheckAllEnable(EquipmentModel equipment)
        {
            // Void, so the only way the handler can report back is by changing members of the
            // equipment model.
            CheckAllEnableRemote(equipment);
        }

        #region カメラ機器編集
        /// <summary>
        /// カメラ機器編集_高度な設定情報を取得処理依頼の要求をメッセージキューを介してASMへ発行するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetAdvancedSettingHandler GetAdvancedSettingRemote;
        /// <summary>
        /// カメラ機器編集_高度な設定情報を取得処理依頼の要求をメッセージキューを介してASMへ発行する
        /// </summary>
        /// <param name="cameraID"></param>
        /// <param name="adv"></param>
        public void GetAdvancedSetting(int cameraID, ref AdvancedSettingDataModel adv)
        {
            // cameraID selects the camera. The advanced settings come back through ref, and the
            // call is void.
            GetAdvancedSettingRemote(cameraID, ref adv);
        }

        /// <summary>
        /// カメラ機器編集_スケジュール登録設定情報を取得を呼び出すリモートオブジェクトの参照
        /// </summary>
        public event GetScheduleSettingHandler GetScheduleSettingRemote;
        /// <summary>
        /// カメラ機器編集_スケジュール登録設定情報を取得
        /// </summary>
        /// <param name="equipmentID"></param>
        /// <param name="sch"></param>
        public void GetScheduleSetting(int equipmentID, ref ScheduleDataModel sch)
        {
            // equipmentID selects the equipment. The schedule returns through ref.
            GetScheduleSettingRemote(equipmentID, ref sch);
        }

        /// <summary>
        /// カメラ機器編集_時刻同期設定情報を取得処理依頼のメッセージの送信を呼び出すリモートオブジェクトの参照
        /// </summary>
        public event GetTimeSyncSettingHandler GetTimeSyncSettingRemote;
        /// <summary>
        /// カメラ機器編集_時刻同期設定情報を取得処理依頼のメッセージの送信
        /// </summary>
        /// <param name="equipmentID"></param>
        /// <param name="timeSync"></param>
        public void GetTimeSyncSetting(int equipmentID, ref TimeSyncSettingDataModel timeSync)
        {
            // equipmentID selects the equipment. The time sync settings return through ref.
            GetTimeSyncSettingRemote(equipmentID, ref timeSync);
        }
        #endregion

        #region
        /// <summary>
        /// IVMD独自イベント情報の設定データを登録するリモートオブジェクトへの参照
        /// </summary>
        public AddIvmdUserDefinedHandler AddIvmdUserDefinedRemote;
        /// <summary>
        /// IVMD独自イベント情報の設定データを登録する
        /// </summary>
        /// <param name="iudModel">IVMD独自イベント情報モデル</param>
        public void AddIvmdUserDefined(IvmdUserDefinedModel model)
        {
            // Field-backed delegate. The wrapper's parameter name differs from the delegate's
            // iudModel, which does not matter because only types are matched.
            AddIvmdUserDefinedRemote(model);
        }

        /// <summary>
        /// IVMD独自イベント情報の設定データを更新するリモートオブジェクトへの参照
        /// </summary>
        public UpdateIvmdUserDefinedHandler UpdateIvmdUserDefinedRemote;
        /// <summary>
        /// IVMD独自イベント情報の設定データを更新する
        /// </summary>
        /// <param name="iudModel">IVMD独自イベント情報モデル</param>
        public void UpdateIvmdUserDefined(IvmdUserDefinedModel[] model)
        {
            // An array of models goes one way, so several entries can be updated in one call.
            UpdateIvmdUserDefinedRemote(model);
        }

        /// <summary>
        /// IVMD独自イベント情報の設定データを削除するリモートオブジェクトへの参照
        /// </summary>
        public DeleteIvmdUserDefinedHandler DeleteIvmdUserDefinedRemote;
        /// <summary>
        /// IVMD独自イベント情報の設定データを削除する
        /// </summary>
        /// <param name="deleteNo">削除するNoの値</param>
        public void DeleteIvmdUserDefined( int deleteNo )
        {
            // deleteNo is forwarded as is. Whatever it identifies is resolved by the handler.
            DeleteIvmdUserDefinedRemote( deleteNo );
        }

        /// <summary>
        /// IVMD独自イベント情報の設定データを取得するリモートオブジェクトへの参照
        /// </summary>
        public SelectIvmdUserDefinedHandler GetIvmdUserDefinedRemote;
        /// <summary>
        /// IVMD独自イベント情報の設定データを取得する
        /// </summary>
        /// <param name="ivmdUserDefinedList">IVMD独自イベント情報の一覧</param>
        /// <param name="count">IVMD独自イベント情報の件数</param>
        public void GetIvmdUserDefined(ref List<IvmdUserDefinedModel> ivmdUserDefinedList, int count)
        {
            // count is forwarded as given, and the list comes back through ref from the
            // field-backed delegate.
            GetIvmdUserDefinedRemote(ref ivmdUserDefinedList, count);
        }
        #endregion

        #region アラームリンケージ
        /// <summary>
        /// Active Directoryの設定シートを取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        /// <remarks>アラームリンケージ</remarks>
        public event GetADConnectInfoHandler GetADConnectInfoRemote;
        /// <summary>
        /// Active Directoryの設定シートを取得する
        /// </summary>
        /// <param name="adConnectSetting">Active Directoryの設定シート</param>
        /// <returns>制御コード(処理結果)</returns>
        /// <remarks>このメソッドのDBアクセスで必要なログインIDは、null</remarks>
        public int GetADConnectInfo(ref ADConnectModel adConnectSetting)
        {
            // The model returns through ref, and the handler's int is the control code.
            return GetADConnectInfoRemote(ref adConnectSetting);
        }
        #endregion

        /// <summary>
        /// アラームリンケージ情報を参照処理の要求をメッセージキューを介してASMへ発行するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetAlarmLinkageListHandler GetAlarmLinkageListRemote;
        /// <summary>
        /// アラームリンケージ情報を参照処理の要求をメッセージキューを介してASMへ発行する
        /// </summary>
        /// <param name="alInfoData">アラームリンケージ情報</param>
        /// <returns></returns>
        public int GetAlarmLinkageList(ref Collection<AlarmLinkageModel> alInfoData)
        {
            // The ref collection receives the alarm linkage entries, and the int comes from the
            // handler.
            return GetAlarmLinkageListRemote(ref alInfoData);
        }

        /// <summary>
        /// カメラ一覧情報を取得をして返却する処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetCameraListHandler GetCameraListRemote;
        /// <summary>
        /// カメラ一覧情報を取得してを返却する処理
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraData">カメラ情報の一覧</param>
        /// <returns>処理結果</returns>
        public int GetCameraList(int equipmentId, ref Collection<CameraModel> cameraData)
        {
            // equipmentId limits the cameras that come back through ref.
            return GetCameraListRemote(equipmentId, ref cameraData);
        }

        /// <summary>
        /// カメラ全一覧情報を取得をして返却する処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetCameraListHandler2 GetCameraList2Remote;
        /// <summary>
        /// カメラ全一覧情報を取得してを返却する処理
        /// </summary>
        /// <param name="cameraData">カメラ情報の一覧</param>
        /// <returns>処理結果</returns>
        public int GetCameraList(ref Collection<CameraModel> cameraData)
        {
            // This overload without an equipment ID uses the GetCameraList2Remote event and
            // returns every camera.
            return GetCameraList2Remote(ref cameraData);
        }

        #region
        /// <summary>
        /// カメラ情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetCameraInfoHandler GetCameraInfoRemote;
        /// <summary>
        /// カメラ情報を取得する
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="cameraModel">カメラ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetCameraInfo(int cameraId, ref CameraModel cameraModel)
        {
            // cameraId selects the camera whose model returns through ref.
            return GetCameraInfoRemote(cameraId, ref cameraModel);
        }
        #endregion

        #region プライバシーガード
        /// <summary>
        /// カメラのAIプライバシーガードを有効にするメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event PrivacyGuardHandler PrivacyGuardOnRemote;
        /// <summary>
        /// カメラのAIプライバシーガードを有効にする
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        public void PrivacyGuardOn(int cameraId)
        {
            // PrivacyGuardOnRemote and PrivacyGuardOffRemote share one delegate type. A method
            // attached to both receives only cameraId, so it cannot tell on from off by its
            // arguments alone.
            PrivacyGuardOnRemote(cameraId);
        }

        /// <summary>
        /// カメラのAIプライバシーガードを無効にするメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event PrivacyGuardHandler PrivacyGuardOffRemote;
        /// <summary>
        /// カメラのAIプライバシーガードを無効にする
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        public void PrivacyGuardOff(int cameraId)
        {
            // Sends only the camera ID to the off handler. Nothing comes back.
            PrivacyGuardOffRemote(cameraId);
        }
        #endregion

        /// <summary>
        /// グループ情報を取得処理の要求をメッセージキューを介してASMへ発行する処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetGroupListRemoteHandler GetGroupListRemote;
        /// <summary>
        /// グループ情報を取得処理の要求をメッセージキューを介してASMへ発行する
        /// </summary>
        /// <param name="cameraGroup">グループ情報</param>
        /// <returns></returns>
        public int GetGroupList(ref Collection<CameraGroupModel> cameraGroup)
        {
            // The ref collection receives the camera groups.
            return GetGroupListRemote(ref cameraGroup);
        }

        // コントローラ
        /// <summary>
        /// カメラ情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetAllocIDRemoteHandler GetAllocIDRemote;
        /// <summary>
        /// カメラ情報を取得する
        /// </summary>
        /// <returns></returns>
        public int GetAllocID(int cameraID)
        {
            // The camera ID is mapped by the handler to an int that is returned unchanged.
            return GetAllocIDRemote(cameraID);
        }

        /// <summary>
        /// カメラ情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetCatalogNameRemoteHandler GetCatalogNameListRemote;
        /// <summary>
        /// カメラ情報を取得する
        /// </summary>
        /// <returns></returns>
        public int GetCatalogNameList(ref Collection<CatalogNameModel> catalogName)
        {
            // Catalog names return through the ref collection.
            return GetCatalogNameListRemote(ref catalogName);
        }

        /// <summary>
        /// オペレーターリモコンモード権限のシーケンス情報を取得を処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetControllerSequenceInfoRemoteHandler GetControllerSequenceInfoRemote;
        /// <summary>
        /// オペレーターリモコンモード権限のシーケンス情報を取得を処理
        /// </summary>        
        /// <param name="controllerSequenceId">リモコンシーケンスID</param>
        /// <param name="sequenceListData">シーケンス情報の一覧</param>
        /// <returns></return>
        public int GetControllerSequenceInfo(int controllerSequenceId, ref SequenceListModel sequenceListData)
        {
            // controllerSequenceId selects the sequence whose list model returns through ref.
            return GetControllerSequenceInfoRemote(controllerSequenceId, ref sequenceListData);
        }

        /// <summary>
        /// オペレーターリモコンモード権限のグループ情報を取得を処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetControllerGroupInfoRemoteHandler GetControllerGroupInfoRemote;
        /// <summary>
        /// オペレーターリモコンモード権限のグループ情報を取得を処理
        /// </summary>
        /// <param name="controllerGroupId">リモコングループID</param>
        /// <param name="cameraGroupModel">グループ情報の一覧</param>
        /// <returns>処理結果</returns>
        public int GetControllerGroupInfo(int controllerGroupId, ref CameraGroupModel cameraGroupModel)
        {
            // controllerGroupId selects the group whose model returns through ref.
            return GetControllerGroupInfoRemote(controllerGroupId, ref cameraGroupModel);
        }

        /// <summary>
        /// オペレーターリモコンモード権限のカメラ情報を取得を処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetControllerCameraInfoRemoteHandler GetControllerCameraInfoRemote;
        /// <summary>
        /// オペレーターリモコンモード権限のカメラ情報を取得を処理
        /// </summary>
        /// <param name="controllerCameraId">リモコングループID</param>
        /// <param name="cameraModel">カメラ情報の一覧</param>
        public int GetControllerCameraInfo(int controllerCameraId, ref CameraModel cameraModel)
        {
            // controllerCameraId selects the camera whose model returns through ref.
            return GetControllerCameraInfoRemote(controllerCameraId, ref cameraModel);
        }

        /// <summary>
        /// オペレーター外部出力機器モード権限のシーケンス情報を取得を処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetExternalSequenceInfoRemoteHandler GetExternalSequenceInfoRemote;
        /// <summary>
        /// オペレーター外部出力機器モード権限のシーケンス情報を取得を処理
        /// </summary>        
        /// <param name="externalSequenceId">外部出力機器シーケンスID</param>
        /// <param name="sequenceListData">シーケンス情報の一覧</param>
        /// <returns></returns>
        public int GetExternalSequenceInfo(int externalSequenceId, ref SequenceListModel sequenceListData)
        {
            // externalSequenceId selects the sequence whose list model returns through ref.
            return GetExternalSequenceInfoRemote(externalSequenceId, ref sequenceListData);
        }

        /// <summary>
        /// オペレーター外部出力機器モード権限のグループ情報を取得を処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetExternalGroupInfoRemoteHandler GetExternalGroupInfoRemote;
        /// <summary>
        /// オペレーター外部出力機器モード権限のグループ情報を取得を処理
        /// </summary>
        /// <param name="externalGroupId">外部出力機器グループID</param>
        /// <param name="cameraGroupModel">グループ情報の一覧</param>
        /// <returns>処理結果</returns>
        public int GetExternalGroupInfo(int externalGroupId, ref CameraGroupModel cameraGroupModel)
        {
            // externalGroupId selects the group whose model returns through ref.
            return GetExternalGroupInfoRemote(externalGroupId, ref cameraGroupModel);
        }

        /// <summary>
        /// オペレーター外部出力機器モード権限のカメラ情報を取得を処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetExternalCameraInfoRemoteHandler GetExternalCameraInfoRemote;
        /// <summary>
        /// オペレーター外部出力機器モード権限のカメラ情報を取得を処理
        /// </summary>
        /// <param name="externalCameraId">外部出力機器グループID</param>
        /// <param name="cameraModel">カメラ情報の一覧</param>
        public int GetExternalCameraInfo(int externalCameraId, ref CameraModel cameraModel)
        {
            // externalCameraId selects the camera whose model returns through ref.
            return GetExternalCameraInfoRemote(externalCameraId, ref cameraModel);
        }

        /// <summary>
        /// カメラ機器編集情報を特殊カメラチェック処理行うメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetCroppingSettingInfoListRemoteHandler GetCroppingSettingInfoListRemote;
        /// <summary>
        /// カメラ機器編集情報を特殊カメラチェック処理行う処理呼び出しの処理
        /// </summary>
        /// <param name="croppingSettingInfo">切り出し設定情報</param>
        /// <param name="croppingType">表示モード</param>
        /// <returns></returns>
        public int GetCroppingSettingInfoList(ref List<CroppingInfoModel> croppingSettingInfo, Int16 croppingType)
        {
            // croppingType is an Int16, identical to the delegate's short, and is forwarded as the
            // filter. The list returns through ref.
            return GetCroppingSettingInfoListRemote(ref croppingSettingInfo, croppingType);
        }

        /// <summary>
        /// カメラ機器編集情報を特殊カメラチェック処理行うメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event SetCroppingSettingInfoListRemoteHandler SetCroppingSettingInfoListRemote;
        /// <summary>
        /// カメラ機器編集情報を特殊カメラチェック処理行う処理呼び出しの処理
        /// </summary>
        /// <param name="croppingSettingInfo">切り出し設定情報</param>
        /// <returns></returns>
        public int SetCroppingSettingInfoList(List<CroppingInfoModel> croppingSettingInfo)
        {
            // The whole cropping list goes one way in a single call.
            return SetCroppingSettingInfoListRemote(croppingSettingInfo);
        }

        /// <summary>
        /// カメラ機器編集情報を解像度情報が存在しているか判定するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event JudgeCroppingResolutionExistRemoteHandler JudgeCroppingResolutionExistRemote;
        /// <summary>
        /// カメラ機器編集情報を解像度情報が存在しているか判定処理
        /// </summary>
        /// <param name="camerId">カメラID</param>
        /// <param name="resolutionWidth">カメラ元画像解像度幅</param>
        /// <param name="resolutionHeight">カメラ元画像解像</param>
        /// <returns>結果(存在：true、存在しない：false)</returns>
        public bool JudgeCroppingResolutionExist(int camId, int resolutionWidth, int resolutionHeight)
        {
            // The bool is the handler's answer for that camera and resolution pair, for example
            // camId 3 with 1920 by 1080.
            return JudgeCroppingResolutionExistRemote(camId, resolutionWidth, resolutionHeight);
        }

        /// <summary>
        /// 1920×1080出力モードを判定するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event JudgeAndGetCroppingTypeRemoteHandler JudgeAndGetCroppingTypeRemote;
        /// <summary>
        /// 1920×1080出力モードを判定処理
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="croppingType">切り出しパターン(出力モード)</param>
        /// <returns>結果(存在：true、存在しない：false)</returns>
        public bool JudgeAndGetCroppingType(int cameraId, ref int croppingType)
        {
            // The bool reports the handler's finding, and croppingType is two-way, so the caller
            // reads back the type the handler sets.
            return JudgeAndGetCroppingTypeRemote(cameraId, ref croppingType);
        }

        /// <summary>
        /// カメラ機器編集情報を解像度情報が存在しているか判定するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event SetCroppingResolutionRemoteHandler SetCroppingResolutionRemote;
        /// <summary>
        /// カメラ機器編集情報を解像度情報をデータベースに保存する処理
        /// </summary>
        /// <param name="croppingResolutionInfo">切り出し設定カメラ元画像解像度情報</param>
        /// <returns>処理結果</returns>
        public int SetCroppingResolution(CroppingResolutionModel croppingResolutionInfo)
        {
            // The resolution model goes one way, and the handler's int is returned.
            return SetCroppingResolutionRemote(croppingResolutionInfo);
        }

        /// <summary>
        /// カメラ機器編集情報を解像度情報が存在しているか判定するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event SetCroppingTypeRemoteHandler SetCroppingTypeRemote;
        /// <summary>
        /// カメラ機器編集情報を解像度情報をデータベースに保存する処理
        /// </summary>
        /// <param name="croppingResolutionInfo">切り出し設定カメラ元画像解像度情報</param>
        /// <returns>処理結果</returns>
        public int SetCroppingType(CroppingResolutionModel croppingResolutionInfo)
        {
            // Takes the same model type as SetCroppingResolution but uses a separate event, so the
            // two can save different parts of it.
            return SetCroppingTypeRemote(croppingResolutionInfo);
        }

        /// <summary>
        /// カメラ機器編集機器情報を検索表示処理を行うメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetEquipmentInfoRemoteHandler GetEquipmentInfoRemote;
        /// <summary>
        /// カメラ機器編集機器情報を検索表示処理を行う処理呼び出しの処理(配列版)
        /// </summary>
        /// <param name="equipmentId">取得機器ID</param>
        /// <param name="equipmentData">機器情報の一覧</param>
        /// <returns>処理結果</returns>
        public int GetEquipmentInfo(int equipmentId, ref EquipmentModel equipmentData)
        {
            // equipmentId selects the equipment whose model returns through ref.
            return GetEquipmentInfoRemote(equipmentId, ref equipmentData);
        }

        /// <summary>
        /// カメラ機器編集機器情報を検索表示処理を行うメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetEquipmentInfo2RemoteHandler GetEquipmentInfo2Remote;
        /// <summary>
        /// カメラ機器編集機器情報を検索表示処理を行う処理呼び出しの処理(DataTable版)
        /// </summary>
        /// <param name="equipmentId">取得機器ID</param>
        /// <param name="equipmentInfoTable">機器情報を保持したデータテーブル</param>
        /// <returns>処理結果</returns>
        public int GetEquipmentInfo(int equipmentId, ref DataTable equipmentInfoTable)
        {
            // Same equipment ID input, but the overload with a DataTable argument routes to
            // GetEquipmentInfo2Remote, and the table can be replaced through ref.
            return GetEquipmentInfo2Remote(equipmentId, ref equipmentInfoTable);
        }

        /// <summary>
        /// カメラ機器編集機器情報を全て取得する処理を呼び出すリモートオブジェクトの参照
        /// </summary>
        public event GetEquipmentListHandler GetEquipmentListRemote;
        /// <summary>
        /// カメラ機器編集機器情報を全て取得する処理
        /// </summary>
        /// <param name="equipmentData">機器情報</param>
        public int GetEquipmentList(ref Collection<EquipmentModel> equipmentData)
        {
            // The ref collection receives all equipment models.
            return GetEquipmentListRemote(ref equipmentData);
        }

        /// <summary>
        /// FM server編集用ツリー情報を取得処理依頼の要求をメッセージキューを介してASMへ発行するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetFMServerNodeListRemoteHandler GetFMServerNodeListRemote;
        /// <summary>
        /// FM server編集用ツリー情報を取得処理依頼の要求をメッセージキューを介してASMへ発行する
        /// </summary>
        /// <param name="eqID">機器ID</param>
        /// <param name="svrInfo">FM server情報</param>
        /// <returns></returns>
        public int GetFMServerNodeList(int eqID, ref FMServerInfoModel svrInfo)
        {
            // eqID is input only. The server tree model returns through ref.
            return GetFMServerNodeListRemote(eqID, ref svrInfo);
        }

        /// <summary>
        /// FM server編集用名前解決情報を取得を処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetFMServerIPRemoteHandler GetFMServerIPRemote;
        /// <summary>
        /// FM server編集用名前解決情報を取得を処理する処理
        /// </summary>
        /// <param name="eqID">機器ID</param>
        /// <param name="svrID">FM serverのID</param>
        /// <param name="ipAddress">FM serverのIPｱﾄﾞﾚｽ</param>
        /// <returns>処理結果</returns>
        public int GetFMServerIP(int eqID, int svrID, ref string ipAddress)
        {
            // eqID and svrID select the server, and the resolved address string returns through
            // ref.
            return GetFMServerIPRemote(eqID, svrID, ref ipAddress);
        }

        /// <summary>
        /// POS機器編集用POS情報を返却する処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetPOSInfoRemoteHandler GetPOSInfoAsDbRemote;
        /// <summary>
        /// POS機器編集用POS情報を返却する処理
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <param name="posLinkCamInfo">POS連携情報</param>
        /// <returns>処理結果</returns>
        public int GetPOSInfo(int equipmentID, ref List<POSLinkageCameraModel> posLinkCamInfo)
        {
            // This List-based overload uses GetPOSInfoAsDbRemote, unlike the dictionary-based
            // GetPOSInfo, which uses GetPOSInfoRemote.
            return GetPOSInfoAsDbRemote(equipmentID, ref posLinkCamInfo);
        }

        /// <summary>
        /// 外部出力機器設定情報を取得要求をメッセージキューを介してASMへ発行するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetExDeviceSettingInfoRemoteHandler GetExDeviceSettingInfoRemote;
        /// <summary>
        /// 外部出力機器設定情報を取得要求をメッセージキューを介してASMへ発行する
        /// </summary>
        /// <param name="exdeviceInfo">外部出力機器情報</param>
        /// <returns></returns>
        public int GetExDeviceSettingInfo(ref ExDeviceSettingModel.ExDeviceSetting exdeviceInfo)
        {
            // The external device setting returns through ref on an event separate from
            // GetExDeviceSettingRemote.
            return GetExDeviceSettingInfoRemote(ref exdeviceInfo);
        }

        /// <summary>
        /// 外部出力機器連携情報を取得要求をメッセージキューを介してASMへ発行するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetExDeviceLinkageInfoRemoteHandler GetExDeviceLinkageInfoRemote;
        /// <summary>
        /// 外部出力機器設定情報を取得要求をメッセージキューを介してASMへ発行する
        /// </summary>
        /// <param name="exdeviceLinkageInfo">外部出力機器情報</param>
        /// <returns></returns>
        public int GetExDeviceLinkageInfo(ref List<ExDeviceLinkageModel> exdeviceLinkageInfo)
        {
            // The linkage list returns through ref on an event separate from
            // GetExDeviceLinkageRemote.
            return GetExDeviceLinkageInfoRemote(ref exdeviceLinkageInfo);
        }

        /// <summary>
        /// 音声抽出情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetExtractionAudioInfoRemoteHandler GetExtractionAudioInfoAsDbRemote;
        /// <summary>
        /// 音声抽出情報を取得する
        /// </summary>
        /// <param name="exAudioInfo">音声抽出情報</param>
        public int GetExtractionAudioInfoAsDb(ref Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo)
        {
            // The nested audio dictionaries return through ref on an event separate from
            // GetExtractionAudioInfoRemote.
            return GetExtractionAudioInfoAsDbRemote(ref exAudioInfo);
        }

        /// <summary>
        /// 音声抽出情報を設定するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event SetExtractionAudioInfoRemoteHandler SetExtractionAudioInfoAsDbRemote;
        /// <summary>
        /// 音声抽出情報を設定する
        /// </summary>
        /// <param name="exAudioInfo">音声抽出情報</param>
        public int SetExtractionAudioInfoAsDb(Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo)
        {
            // The nested audio dictionaries go one way to the handler.
            return SetExtractionAudioInfoAsDbRemote(exAudioInfo);
        }

        /// <summary>
        /// 魚眼切り出し設定情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetFishEyeCropInfoListRemoteHandler GetFishEyeCropInfoListAsDbRemote;
        /// <summary>
        /// 魚眼切り出し設定情報を取得する
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <param name="fisheyeCropInfo">魚眼切り出し設定情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetFishEyeCropInfoList(int cameraID, ref List<FishEyeCropInfoModel> fisheyeCropInfo)
        {
            // cameraID selects the camera whose crop list returns through ref.
            return GetFishEyeCropInfoListAsDbRemote(cameraID, ref fisheyeCropInfo);
        }

        /// <summary>
        /// 魚眼切り出し設定情報を設定するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event SetFishEyeCropInfoListRemoteHandler SetFishEyeCropInfoListAsDbRemote;
        /// <summary>
        /// 魚眼切り出し設定情報を設定する
        /// </summary>
        /// <param name="fisheyeCropInfo">魚眼切り出し設定情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int SetFishEyeCropInfoList(List<FishEyeCropInfoModel> fisheyeCropInfo)
        {
            // The whole crop list goes one way in one call.
            return SetFishEyeCropInfoListAsDbRemote(fisheyeCropInfo);
        }

        /// <summary>
        /// 魚眼切り出し設定情報が設定済みかどうかを確認するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event CheckFishEyeCropInfoRemoteHandler CheckFishEyeCropInfoAsDbRemote;
        /// <summary>
        /// 魚眼切り出し設定情報が設定済みかどうかを確認する
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <returns>処理結果(DBからの取得レコード数)</returns>
        public bool CheckFishEyeCropInfo(int cameraID)
        {
            // The bool is the handler's answer on whether crop data exists for the camera.
            return CheckFishEyeCropInfoAsDbRemote(cameraID);
        }

        /// <summary>
        /// 魚眼切り出し設定情報を削除するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event DeleteFishEyeCropInfoRemoteHandler DeleteFishEyeCropInfoAsDbRemote;
        /// <summary>
        /// 魚眼切り出し設定情報を削除する
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int DeleteFishEyeCropInfo(int cameraID)
        {
            // Only the camera ID is sent, so every crop entry the handler ties to that camera is
            // in scope.
            return DeleteFishEyeCropInfoAsDbRemote(cameraID);
        }

        /// <summary>
        /// AUX情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetAuxInfoListRemoteHandler GetAuxInfoListAsDbRemote;
        /// <summary>
        /// AUX情報を取得
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <param name="auxInfo">AUX情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetAuxInfoList(int cameraID, ref List<AuxInfoModel> auxInfo)
        {
            // cameraID selects the camera whose AUX list returns through ref. CheckAuxOrPreset
            // relies on this call.
            return GetAuxInfoListAsDbRemote(cameraID, ref auxInfo);
        }

        /// <summary>
        /// AUX情報を編集するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event SetAuxInfoListRemoteHandler SetAuxInfoListAsDbRemote;
        /// <summary>
        /// AUX情報を編集
        /// </summary>
        /// <param name="auxInfo">AUX情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int SetAuxInfoList(List<AuxInfoModel> auxInfo)
        {
            // The whole AUX list goes one way in one call.
            return SetAuxInfoListAsDbRemote(auxInfo);
        }

        /// <summary>
        /// AUXまたはプリセットのデータがDBに設定されているか確認するメソッド
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <retruns>true（設定済か判定できない）、false（未設定）</retruns>
        public bool CheckAuxOrPreset(int cameraID)
        {
            // The list starts empty rather than null, so Count below works even when the handler
            // only adds to it or leaves it untouched.
            List<AuxInfoModel> auxInfo = new List<AuxInfoModel>();
            // The preset list is likewise started empty for the same reason.
            List<PresetInfoModel> presetInfo = new List<PresetInfoModel>();

            // The int result is discarded. If the handler fails and leaves the list empty, that
            // counts the same as having no AUX data.
            GetAuxInfoList(cameraID, ref auxInfo);
            // The preset lookup's result code is discarded in the same way.
            GetPresetInfoList(cameraID, ref presetInfo);

            // いずれかのDBにデータ存在する場合はtrueを返却
            if (auxInfo.Count > 0 || presetInfo.Count > 0)
            {
                // Either list being non-empty is enough. With 0 AUX entries and 2 presets, the
                // count test holds and the method returns true.
                return true;
            }

            // Reached only when both lists are still empty after the two lookups, including when
            // both lookups failed without adding entries.
            return false;
        }

        /// <summary>
        /// AUX情報を確認するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event CheckAuxInfoRemoteHandler CheckAuxInfoAsDbRemote;
        /// <summary>
        /// AUX情報を確認
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <param name="auxID">AUX ID</param>
        /// <returns><記録数/returns>
        public bool CheckAuxInfo(int cameraID, int auxID)
        {
            // The bool is the handler's answer on whether that AUX ID exists for the camera.
            return CheckAuxInfoAsDbRemote(cameraID, auxID);
        }

        /// <summary>
        /// AUX情報を削除するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event DeleteAuxInfoRemoteHandler DeleteAuxInfoAsDbRemote;
        /// <summary>
        /// AUX情報を削除
        /// </summary>
        /// <param name="cameraID"></param>
        /// <returns><記録数/returns>
        public int DeleteAuxInfo(int cameraID)
        {
            // Only the camera ID is sent, so every AUX entry the handler ties to that camera is in
            // scope.
            return DeleteAuxInfoAsDbRemote(cameraID);
        }

        /// <summary>
        /// プリセット情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetPresetInfoListRemoteHandler GetPresetInfoListAsDbRemote;
        /// <summary>
        /// プリセット情報を取得
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <param name="PresetInfo">プリセット情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetPresetInfoList(int cameraID, ref List<PresetInfoModel> presetInfo)
        {
            // cameraID selects the camera whose preset list returns through ref. CheckAuxOrPreset
            // relies on this call.
            return GetPresetInfoListAsDbRemote(cameraID, ref presetInfo);
        }

        /// <summary>
        /// プリセット情報を編集するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event SetPresetInfoListRemoteHandler SetPresetInfoListAsDbRemote;
        /// <summary>
        /// プリセット情報を編集
        /// </summary>
        /// <param name="PresetInfo">プリセット情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int SetPresetInfoList(List<PresetInfoModel> presetInfo)
        {
            // The whole preset list goes one way in one call.
            return SetPresetInfoListAsDbRemote(presetInfo);
        }

        /// <summary>
        /// プリセット情報を確認するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event CheckPresetInfoRemoteHandler CheckPresetInfoAsDbRemote;
        /// <summary>
        /// プリセット情報を確認
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <param name="presetID">AUX ID</param>
        /// <returns><記録数/returns>
        public bool CheckPresetInfo(int cameraID, int presetID)
        {
            // The bool is the handler's answer on whether that preset ID exists for the camera.
            return CheckPresetInfoAsDbRemote(cameraID, presetID);
        }

        /// <summary>
        /// プリセット情報を削除するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event DeletePresetInfoRemoteHandler DeletePresetInfoAsDbRemote;
        /// <summary>
        /// プリセット情報を削除
        /// </summary>
        /// <param name="cameraID"></param>
        /// <returns><記録数/returns>
        public int DeletePresetInfo(int cameraID)
        {
            // Only the camera ID is sent, so every preset the handler ties to that camera is in
            // scope.
            return DeletePresetInfoAsDbRemote(cameraID);
        }


        #region イベントログ一覧
        /// <summary>
        /// FM serverのカメラの環境設定シートの情報を取得処理依頼の要求をメッセージキューを介してASMへ発行する処理呼出しのリモート処理オブジェクト参照
        /// </summary>
        public event GetFMServerCameraListRemoteHandler GetFMServerCameraListRemote;
        /// <summary>
        /// FM serverのカメラの環境設定シートの情報を取得処理依頼の要求をメッセージキューを介してASMへ発行する処理
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="fmsCamInfoData">環境設定シートよりのFM server情報</param>
        /// <returns>処理結果</returns>
        public int GetFMServerCameraList(int equipmentId, ref Collection<FMSERVER_CAMERA_INFO> fmsCamInfoData)
        {
            // equipmentId limits the camera entries that return through ref.
            return GetFMServerCameraListRemote(equipmentId, ref fmsCamInfoData);
        }

        /// <summary>
        /// FM serverのカメラの環境設定シートの情報を取得処理依頼の要求をメッセージキューを介してASMへ発行する処理呼出しのリモート処理オブジェクト参照
        /// </summary>
        public event GetFMServerCameraList2RemoteHandler GetFMServerCameraList2Remote;
        /// <summary>
        /// FM serverのカメラの環境設定シートの情報を取得処理依頼の要求をメッセージキューを介してASMへ発行する処理
        /// </summary>
        /// <param name="fmsCamInfoData">環境設定シートよりのFM server情報</param>
        /// <returns>処理結果</returns>
        public int GetFMServerCameraList(ref Collection<FMSERVER_CAMERA_INFO> fmsCamInfoData)
        {
            // This overload without an equipment ID uses GetFMServerCameraList2Remote and returns
            // the unfiltered set.
            return GetFMServerCameraList2Remote(ref fmsCamInfoData);
        }

        /// <summary>
        /// カテゴリー情報一覧取得処理を行うメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetCategoryInfoListRemoteHandler GetCategoryInfoListRemote;
        /// <summary>
        /// カテゴリ情報一覧取得処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="categoryList">カテゴリー情報一覧</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetCategoryInfoList(ref SortedList<int, string> categoryList, ref SortedList<int, int[]> colorList)
        {
            // Both sorted lists return through ref, keyed by category ID, so names and colours
            // line up by key.
            return GetCategoryInfoListRemote(ref categoryList, ref colorList);
        }

        /// <summary>
        /// グループ寛骨編集情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetGroupHierarchyInfoRemoteHandler GetGroupHierarchyInfoRemote;
        /// <summary>
        /// グループ寛骨編集情報取得処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="hierarchySetting">グループ寛骨編集情報</param>
        /// <param name="hierarchyGroup">表示割り当てグループ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>		
        public int GetGroupHierarchyInfo(int targetID, ref List<HierarchySettingModel> hierarchySetting,
                ref List<HierarchyGroupModel> hierarchyGroup)
        {
            // targetID selects the entry, and both hierarchy lists return through ref.
            return GetGroupHierarchyInfoRemote(targetID, ref hierarchySetting, ref hierarchyGroup);
        }
        /// <summary>
        /// 全グループ寛骨編集情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetAllGroupHierarchyInfoRemoteHandler GetAllGroupHierarchyInfoRemote;
        /// <summary>
        /// 全グループ寛骨編集情報取得処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="hierarchyGroup">表示割り当てグループ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>		
        public int GetAllGroupHierarchyInfo(ref List<HierarchyGroupModel> hierarchyGroup)
        {
            // Only the group assignments return here, with no target filter.
            return GetAllGroupHierarchyInfoRemote(ref hierarchyGroup);
        }

        /// <summary>
        /// カメラ寛骨編集情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetHierarchyInfoRemoteHandler GetHierarchyInfoRemote;
        /// <summary>
        /// カメラ寛骨編集情報取得処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="hierarchySetting">カメラ寛骨編集情報</param>
        /// <param name="hierarchyCamera">表示割り当てカメラ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetHierarchyInfo(int targetID, ref List<HierarchySettingModel> hierarchySetting,
                ref List<HierarchyCameraModel> hierarchyCamera)
        {
            // targetID selects the entry, and the settings and camera assignments return through
            // ref.
            return GetHierarchyInfoRemote(targetID, ref hierarchySetting, ref hierarchyCamera);
        }

        /// <summary>
        /// アラームログ検索表示処理を行うメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetAlarmLogRemoteHandler GetAlarmLogRemote;
        /// <summary>
        /// アラームログ検索処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="logAll">全取得フラグ(「True」は最大表示件数まで取得する）</param>
        /// <param name="logData">アラーム情報表示ログ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetAlarmLog(bool logAll, ref Collection<LogInfoModel> logData)
        {
            // logAll is forwarded as given, and the log entries return through ref.
            return GetAlarmLogRemote(logAll, ref logData);
        }

        /// <summary>
        /// アラームログ検索表示処理を行うメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetAlarmLog2RemoteHandler GetAlarmLog2Remote;
        /// <summary>
        /// アラームログ検索処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="logAll">全取得フラグ(「True」は最大表示件数まで取得する）</param>
        /// <param name="startDate">取得開始日</param>
        /// <param name="endDate">取得終了日</param>
        /// <param name="logData">アラーム情報表示ログ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetAlarmLog(bool logAll, DateTime startDate, DateTime endDate, ref Collection<LogInfoModel> logData)
        {
            // Adds a date range to the query. The two dates are forwarded without checking that
            // startDate precedes endDate.
            return GetAlarmLog2Remote(logAll, startDate, endDate, ref logData);
        }

        /// <summary>
        /// アラームログ検索表示処理を行うメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetAlarmLog3RemoteHandler GetAlarmLog3Remote;
        /// <summary>
        /// アラームログ検索処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="logSequences">ログシーケンスIDリスト</param>
        /// <param name="logData">アラーム情報表示ログ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetAlarmLog(int[] logSequences, ref Collection<LogInfoModel> logData)
        {
            // The int array selects the exact log entries. Overload resolution tells it apart from
            // the single-int GetAlarmLog below.
            return GetAlarmLog3Remote(logSequences, ref logData);
        }

        #endregion

        #region ハードウェアエラーログ一覧
        /// <summary>
        /// ハードウェアエラーログ検索表示処理を行うメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetHardwareErrorLogRemoteHandler GetHardwareErrorLogRemote;
        /// <summary>
        /// ハードウェアエラーログ検索処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="logAll">全取得フラグ(「True」は最大表示件数まで取得する）</param>
        /// <param name="logData">ハードウェアエラー情報表示ログ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetHardwareErrorLog(bool logAll, ref Collection<LogInfoModel> logData)
        {
            // logAll is forwarded as given, and the hardware error entries return through ref.
            return GetHardwareErrorLogRemote(logAll, ref logData);
        }

        /// <summary>
        /// ハードウェアエラーログ検索表示処理を行うメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetHardwareErrorLog2RemoteHandler GetHardwareErrorLog2Remote;
        /// <summary>
        /// ハードウェアエラーログ検索処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="logSequences">ログシーケンスIDリスト</param>
        /// <param name="logData">ハードウェアエラー情報表示ログ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetHardwareErrorLog(int[] logSequences, ref Collection<LogInfoModel> logData)
        {
            // The int array selects the exact hardware error entries.
            return GetHardwareErrorLog2Remote(logSequences, ref logData);
        }
        #endregion

        #region ネットワークログ一覧
        /// <summary>
        /// ネットワークログ検索表示処理を行うメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetNetworkErrorLogRemoteHandler GetNetworkErrorLogRemote;
        /// <summary>
        /// ネットワークログ検索処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="logAll">全取得フラグ(「True」は最大表示件数まで取得する）</param>
        /// <param name="logData">ネットワーク情報表示ログ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetNetworkErrorLog(bool logAll, ref Collection<LogInfoModel> logData)
        {
            // logAll is forwarded as given, and the network error entries return through ref.
            return GetNetworkErrorLogRemote(logAll, ref logData);
        }

        /// <summary>
        /// ネットワークログ検索表示処理を行うメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetNetworkErrorLog2RemoteHandler GetNetworkErrorLog2Remote;
        /// <summary>
        /// ネットワークログ検索処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="logAll">全取得フラグ(「True」は最大表示件数まで取得する）</param>
        /// <param name="startDate">取得開始日</param>
        /// <param name="endDate">取得終了日</param>
        /// <param name="logData">ネットワーク情報表示ログ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetNetworkErrorLog(bool logAll, DateTime startDate, DateTime endDate, ref Collection<LogInfoModel> logData)
        {
            // Adds a date range. The dates pass through with no ordering check.
            return GetNetworkErrorLog2Remote(logAll, startDate, endDate, ref logData);
        }
        #endregion

        #region 操作ログ
        /// <summary>
        /// 操作ログ一覧を検索する処理を呼び出すリモートオブジェクトへの参照
        /// </summary>
        public event GetDatPeriodLogRemoteHandler GetDatPeriodLogRemote;
        /// <summary>
        /// 操作ログ一覧を検索する
        /// </summary>
        /// <param name="logAll"></param>
        /// <param name="logStatus"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="logData"></param>
        /// <param name="logCount"></param>
        /// <returns></returns>
        public int GetDatPeriodLog(bool logAll, int logStatus, DateTime startDate, DateTime endDate,
                                        ref Collection<LogInfoModel> logData, ref int logCount)
        {
            // logCount is two-way, so the caller reads back the count the handler writes alongside
            // the entries.
            return GetDatPeriodLogRemote(logAll, logStatus, startDate, endDate, ref logData, ref logCount);
        }

        /// <summary>
        /// 操作ログ一覧を検索する処理を呼び出すリモートオブジェクトへの参照2
        /// </summary>
        public event GetDatePeriodLogRemoteHandler GetDatePeriodLogRemote;
        /// <summary>
        /// 操作ログ一覧を検索する2
        /// </summary>
        /// <param name="logAll"></param>
        /// <param name="logStatus"></param>
        /// <param name="logData"></param>
        /// <param name="logCount"></param>
        /// <returns></returns>
        public int GetDatePeriodLog(bool logAll, int logStatus, ref Collection<LogInfoModel> logData, ref int logCount)
        {
            // The same query without dates. It routes to GetDatePeriodLogRemote, whose name
            // differs from the dated event by one letter.
            return GetDatePeriodLogRemote(logAll, logStatus, ref logData, ref logCount);
        }
        #endregion

        /// <summary>
        /// ネットワークエラー事象ログ依頼の要求をメッセージキューを介してASMへ発行する処理呼出しのリモート処理オブジェクト参照
        /// </summary>
        public event AddNetworkErrorLogRemoteHandler AddNetworkErrorLogRemote;
        /// <summary>
        /// ネットワークエラー事象ログ依頼の要求をメッセージキューを介してASMへ発行する処理
        /// </summary>
        /// <param name="outbreakTime">事象発生時刻</param>
        /// <param name="logContents">ログ内容</param>
        /// <param name="logDeviceDiv">機器ID</param>
        /// <param name="logDeviceId">カメラID</param>
        /// <param name="logDeviceName">機器名/カメラ名</param>
        public void AddNetworkErrorLog(string logContents, int logEquipmentId, int logCameraId)
        {
            // The shortest overload carries no timestamp. Any event time is set by the handler.
            AddNetworkErrorLogRemote(logContents, logEquipmentId, logCameraId);
        }

        /// <summary>
        /// ネットワークエラー事象ログ依頼の要求をメッセージキューを介してASMへ発行する処理呼出しのリモート処理オブジェクト参照
        /// </summary>
        public event AddNetworkErrorLog2RemoteHandler AddNetworkErrorLog2Remote;
        /// <summary>
        /// ネットワークエラー事象ログ依頼の要求をメッセージキューを介してASMへ発行する処理
        /// </summary>
        /// <param name="outbreakTime">事象発生時刻</param>
        /// <param name="logContents">ログ内容</param>
        /// <param name="logDeviceDiv">機器ID</param>
        /// <param name="logDeviceId">カメラID</param>
        /// <param name="logDeviceName">機器名/カメラ名</param>
        /// <param name="summerTimesFlag">サマータイム利用フラグ（show夏時間適用：True、hide夏時間適用：False）</param>
        /// <param name="timeZone">サマータイム利用判定用時刻</param>
        public void AddNetworkErrorLog(DateTime outbreakTime, string logContents, int logEquipmentId, int logCameraId, 
            bool summerTimesFlag, int timeZone)
        {
            // This overload passes the event time and daylight-saving inputs through unchanged.
            AddNetworkErrorLog2Remote(outbreakTime, logContents, logEquipmentId, logCameraId, summerTimesFlag, timeZone);
        }

        /// <summary>
        /// ネットワークエラー事象ログ依頼の要求をメッセージキューを介してASMへ発行する処理呼出しのリモート処理オブジェクト参照
        /// </summary>
        public event AddNetworkErrorLogExpRemoteHandler AddNetworkErrorLogExpRemote;
        /// <summary>
        /// ネットワークエラー事象ログ依頼の要求をメッセージキューを介してASMへ発行する処理
        /// </summary>
        /// <param name="outbreakTime">事象発生時刻</param>
        /// <param name="logContents">ログ内容</param>
        /// <param name="logDeviceDiv">機器ID</param>
        /// <param name="logDeviceId">カメラID</param>
        /// <param name="logDeviceName">機器名/カメラ名</param>
        /// <param name="summerTimesFlag">サマータイム利用フラグ（show夏時間適用：True、hide夏時間適用：False）</param>
        /// <param name="timeZone">サマータイム利用判定用時刻</param>
        /// <param name="apparatusName">機器名</param>
        public void AddNetworkErrorLogExp(DateTime outbreakTime, string logContents, int logEquipmentId, int logCameraId,
            bool summerTimesFlag, int timeZone, string apparatusName)
        {
            // Adds the apparatus name on its own event, so the host can record it separately.
            AddNetworkErrorLogExpRemote(outbreakTime, logContents, logEquipmentId, logCameraId, summerTimesFlag, timeZone, apparatusName);
        }

        /// <summary>
        /// ハードウェアエラー事象ログ依頼の要求をメッセージキューを介してASMへ発行する処理呼出しのリモート処理オブジェクト参照
        /// </summary>
        public event AddHardwareErrorLogRemoteHandler AddHardwareErrorLogRemote;
        /// <summary>
        /// ハードウェアエラー事象ログ依頼の要求をメッセージキューを介してASMへ発行する処理
        /// </summary>
        /// <param name="outbreakTime">事象発生時刻</param>
        /// <param name="logContents">ログ内容</param>
        /// <param name="logDeviceDiv">機器ID</param>
        /// <param name="logDeviceId">カメラID</param>
        /// <param name="logDeviceName">機器名/カメラ名</param>
        /// <param name="summerTimesFlag">サマータイム利用フラグ（show夏時間適用：True、hide夏時間適用：False）</param>
        /// <param name="timeZone">サマータイム利用判定用時刻</param>
        public void AddHardwareErrorLog(DateTime outbreakTime, string logContents, int logEquipmentId, int logCameraId,
            bool summerTimesFlag, int timeZone, int messageId, int categoryDiv)
        {
            // messageId and categoryDiv travel as plain ints after the shared timestamp fields.
            AddHardwareErrorLogRemote(outbreakTime, logContents, logEquipmentId, logCameraId, summerTimesFlag, timeZone, messageId, categoryDiv);
        }

        /// <summary>
        /// システムエラー事象ログ依頼の要求をメッセージキューを介してASMへ発行する処理呼出しのリモート処理オブジェクト参照
        /// </summary>
        public event AddSystemErrorLogRemoteHandler AddSystemErrorLogRemote;
        /// <summary>
        /// システムエラー事象ログ依頼の要求をメッセージキューを介してASMへ発行する処理
        /// </summary>
        /// <param name="logContents">ログ内容</param>
        /// <param name="logEquipmentId">機器ID</param>
        /// <param name="logCameraId">カメラID</param>
        /// <param name="logDeviceName">機器名/カメラ名</param>
        /// <param name="logUserSeq">ユーザシーケンスID</param>
        public void AddSystemErrorLog(string logContents, int logEquipmentId, int logCameraId, int logUserSeq)
        {
            // The user is identified by sequence number in this variant.
            AddSystemErrorLogRemote(logContents, logEquipmentId, logCameraId, logUserSeq);
        }

        /// <summary>
        /// システムエラー事象ログ依頼の要求をメッセージキューを介してASMへ発行する処理呼出しのリモート処理オブジェクト参照
        /// </summary>
        public event AddSystemErrorLogExtRemoteHandler AddSystemErrorLogExtRemote;
        /// <summary>
        /// システムエラー事象ログ依頼の要求をメッセージキューを介してASMへ発行する処理
        /// </summary>
        /// <param name="outbreakTime">事象発生時刻</param>
        /// <param name="logContents">ログ内容</param>
        /// <param name="logDeviceDiv">機器ID</param>
        /// <param name="logDeviceId">カメラID</param>
        /// <param name="logDeviceName">機器名/カメラ名</param>
        /// <param name="logUserId">ユーザID</param>
        public void AddSystemErrorLogExt(string logContents, int logEquipmentId, int logCameraId, string logUserName)
        {
            // The user is identified by name here, on the Ext event.
            AddSystemErrorLogExtRemote(logContents, logEquipmentId, logCameraId, logUserName);
        }

        /// <summary>
        /// オペレーションログ依頼の要求をメッセージキューを介してASMへ発行する処理呼出しのリモート処理オブジェクト参照
        /// </summary>
        public event AddOperationLogRemoteHandler AddOperationLogRemote;
        /// <summary>
        /// オペレーションログ依頼の要求をメッセージキューを介してASMへ発行する処理
        /// </summary>
        /// <param name="logContents">ログ内容</param>
        /// <param name="logEquipmentId">機器ID</param>
        /// <param name="logCameraId">カメラID</param>
        /// <param name="screenId">画面名ID</param>
        /// <param name="logUserSeq">ユーザシーケンスID</param>  
        ///      
        public void AddOperationLog(string logContents, int logEquipmentId, int logCameraId, int logUserSeq, string screenId)
        {
            // The int fourth argument selects this overload and the AddOperationLogRemote event. A
            // string user ID picks the overload below.
            AddOperationLogRemote(logContents, logEquipmentId, logCameraId, logUserSeq, screenId);
        }

        /// <summary>
        /// オペレーションログ依頼の要求をメッセージキューを介してASMへ発行する処理呼出しのリモート処理オブジェクト参照
        /// </summary>
        public event AddOperationLogExtRemoteHandler AddOperationLogExtRemote;
        /// <summary>
        /// オペレーションログ依頼の要求をメッセージキューを介してASMへ発行する処理
        /// </summary>
        /// <param name="logContents">ログ内容</param>
        /// <param name="logEquipmentId">機器ID</param>
        /// <param name="logCameraId">カメラID</param>
        /// <param name="screenId">画面名ID</param>
        /// <param name="logUserId">ユーザID</param>
        public void AddOperationLog(string logContents, int logEquipmentId, int logCameraId, string logUserId, string screenId)
        {
            // The string fourth argument selects this overload and the AddOperationLogExtRemote
            // event.
            AddOperationLogExtRemote(logContents, logEquipmentId, logCameraId, logUserId, screenId);
        }

        #region 削除処理
        /// <summary>
        /// 全件削除処理を実行可能かを判定した後、全件削除処理を行うメソッドを呼び出すリモートオブジェクトへの参照
        /// </summary>
        public event DeleteAllLogInfoRemoteHandler DeleteAllLogInfoRemote;
        /// <summary>
        /// 全件削除処理を実行可能かを判定した後、全件削除処理を行う
        /// </summary>
        /// <returns>呼出し結果(True：処理成功、False：処理失敗)</returns>
        public bool DeleteAllLogInfo()
        {
            // The bool is the handler's combined answer for the check and the deletion.
            return DeleteAllLogInfoRemote();
        }

        /// <summary>
        /// 指定ログ削除処理を行うメソッドを呼び出すリモートオブジェクトへの参照
        /// </summary>
        public event DeleteSpecificLogInfoRemoteHandler DeleteSpecificLogInfoRemote;
        /// <summary>
        /// 指定ログ削除処理を行う
        /// </summary>
        /// <param name="deleteLogSeqList">ログシーケンスが格納されたリスト</param>
        public void DeleteSpecificLogInfo(string deleteLogSeqList)
        {
            // The sequence list travels as a single string, and its format is whatever the handler
            // parses.
            DeleteSpecificLogInfoRemote(deleteLogSeqList);
        }
        #endregion

        /// <summary>
        /// ログ情報更新処理依頼の要求をメッセージキューを介してASMへ発行する処理呼出しのリモート処理オブジェクト参照	
        /// </summary>
        public event UpdateAlarmLogRemoteHandler UpdateAlarmLogRemote;
        /// <summary>
        ///  ログ情報更新処理依頼の要求をメッセージキューを介してASMへ発行する処理
        /// </summary>
        /// <param name="logSeq"></param>
        /// <param name="reportId"></param>
        /// <param name="sexId"></param>
        /// <param name="ageId"></param>
        /// <param name="groupId"></param>
        /// <param name="note"></param>
        /// <param name="countryId"></param>
        /// <param name="weekId"></param>
        /// <param name="resultId"></param>
        public void UpdateAlarmLog(int logSeq, int reportId, int sexId, int ageId, int groupId, string note,
            int countryId, int weekId, int resultId)
        {
            // Nine arguments are passed by position, and most are ints. Swapping two ints still
            // compiles, so the order must match the handler.
            UpdateAlarmLogRemote(logSeq, reportId, sexId, ageId, groupId, note, countryId, weekId, resultId);
        }

        #region アラームログ統計
        /// <summary>
        /// アラームログ統計処理をする前にNFカウント情報を取得する処理への要求を参照するリモートオブジェクトへの参照
        /// </summary>
        public event GetAlarmLogForReportingRemoteHandler GetAlarmLogForReportingRemote;
        /// <summary>
        /// アラームログ統計処理をする前にNFカウント情報を取得する処理への要求を発行する
        /// </summary>
        /// <param name="logAll"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="condDayOfWeek"></param>
        /// <param name="condCamDic"></param>
        /// <param name="condColContentId"></param>
        /// <param name="condColCountryId"></param>
        /// <param name="condColAgeId"></param>
        /// <param name="condColGroupId"></param>
        /// <param name="condColResultId"></param>
        /// <param name="condIdList"></param>
        /// <param name="logData"></param>
        /// <returns></returns>
        public int GetAlarmLogForReporting(bool logAll, DateTime startDate, DateTime endDate, int condDayOfWeek,
           Collection<string> condCameras, Collection<int> condColContentId, Collection<int> condColCountryId, Collection<int> condColAgeId, Collection<int> condColGroupId,
           Collection<int> condColResultId, Dictionary<int, Collection<int>> condIdList, ref Collection<LogInfoModel> logData)
        {
            // Every filter collection and the day-of-week int are forwarded as given. Only logData
            // comes back through ref.
            return GetAlarmLogForReportingRemote(logAll, startDate, endDate, condDayOfWeek, condCameras, condColContentId,
                               condColCountryId, condColAgeId, condColGroupId, condColResultId, condIdList, ref logData);
        }

        /// <summary>
        /// アラームログ表示処理呼出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetAlarmLog22RemoteHandler GetAlarmLog22Remote;
        /// <summary>
        /// アラームログ検索処理呼び出しのリモート処理オブジェクトへの参照2
        /// </summary>
        /// <param name="logAll">全取得フラグ(「True」は最大表示件数まで取得する）</param>
        /// <param name="logData">アラーム情報表示ログ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetAlarmLog2(bool logAll, ref Collection<LogInfoModel> logData)
        {
            // Same parameters as GetAlarmLog(bool, ref) but a different method name and the
            // separate GetAlarmLog22Remote event.
            return GetAlarmLog22Remote(logAll, ref logData);
        }

        /// <summary>
        /// アラームログ検索表示処理を行うメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetAlarmLog4RemoteHandler GetAlarmLog4Remote;
        /// <summary>
        /// アラームログ検索処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="logSeq">ログシーケンスID</param>
        /// <param name="logData">アラーム情報表示ログ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetAlarmLog(int logSeq, ref Collection<LogInfoModel> logData)
        {
            // A single int selects one log sequence. Overload resolution picks this over the
            // int-array version.
            return GetAlarmLog4Remote(logSeq, ref logData);
        }


        /// <summary>
        /// アラーム統計情報を出力する処理呼出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetAlarmReportLogRemoteHandler GetAlarmReportLogRemote;
        /// <summary>
        /// アラーム統計情報を出力する処理呼出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="startDate">取得開始日</param>
        /// <param name="endDate">取得終了日</param>
        /// <param name="logData">アラーム情報表示ログ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetAlarmReportLog(Collection<int> condTargets, Collection<string> condAlarmTypes,
            DateTime startDate, DateTime endDate, ref Collection<LogInfoModel> logData, ref int logCount)
        {
            // Both the entries and logCount return through ref, along with the handler's int.
            return GetAlarmReportLogRemote(condTargets, condAlarmTypes, startDate, endDate, ref logData, ref logCount);
        }
        #endregion

        #region FS_Monitor
        /// <summary>
        /// 登録されているマップの一覧を取得を処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetMapListHandler GetMapListRemote;
        /// <summary>
        /// 登録されているマップの一覧を取得を処理
        /// </summary>
        /// <param name="mapData">マップ情報</param>
        /// <returns>処理結果</returns>
        public int GetMapList(ref Collection<MapMonitorInfoModel> mapData)
        {
            // The ref collection receives the map list.
            return GetMapListRemote(ref mapData);
        }

        /// <summary>
        /// マップ情報を取得処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetMapImageHandler GetMapImageRemote;
        /// <summary>
        /// マップ情報を取得を処理
        /// </summary>
        /// <param name="sequenceSeq">マップシーケンスID</param>
        /// <param name="mapImage">マップ情報</param>
        /// <returns>処理結果</returns>
        public int GetMapImage(int sequenceSeq, ref byte[] mapImage)
        {
            // sequenceSeq selects the map whose image bytes return through ref.
            return GetMapImageRemote(sequenceSeq, ref mapImage);
        }

        /// <summary>
        /// アイコン情報を取得処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetIconImageHandler GetIconImageRemote;
        /// <summary>
        /// アイコン情報を取得処理
        /// </summary>
        /// <param name="arrangeSeq">アイコン配置情報シーケンスID</param>
        /// <param name="mapImage">アイコングラフィックイメージ</param>
        /// <returns>処理結果</returns>
        public int GetIconImage(int arrangeSeq, ref byte[] iconImage)
        {
            // arrangeSeq alone selects the icon here, unlike the setting-side call that also takes
            // a map ID.
            return GetIconImageRemote(arrangeSeq, ref iconImage);
        }
        #endregion

        #region システムエラー
        /// <summary>
        /// マイク連携カメラ情報を取得処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetMicLinkageInfoHandler GetMicLinkageInfoRemote;
        /// <summary>
        /// マイク連携カメラ情報を取得処理
        /// </summary>
        /// <param name="camID">カメラID</param>
        /// <param name="micLinkageCamInfo">マイク連携カメラ情報</param>
        /// <returns>処理結果</returns>
        public int GetMicLinkageInfo(int camID, ref NetworkMicModel micLinkageCamInfo, bool isMic)
        {
            // camID and isMic go in, and the linked microphone model returns through ref.
            return GetMicLinkageInfoRemote(camID, ref micLinkageCamInfo, isMic);
        }

        /// <summary>
        /// NetworkMic情報を取得呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetNetworkMicInfoHandler GetNetworkMicInfoRemote;
        /// <summary>
        /// NetworkMic情報を取得
        /// </summary>
        /// <param name="networkMicID">NetworkMicID</param>
        /// <param name="micInfo">機器情報</param>
        /// <returns>処理結果</returns>
        public int GetNetworkMicInfo(int networkMicID, ref EquipmentModel micInfo)
        {
            // networkMicID selects the microphone, whose data returns as an EquipmentModel through
            // ref.
            return GetNetworkMicInfoRemote(networkMicID, ref micInfo);
        }

        /// <summary>
        /// マイク連携カメラ情報を取得呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetMicLinkageInfo2Handler GetMicLinkageInfo2Remote;
        /// <summary>
        /// マイク連携カメラ情報を取得
        /// </summary>
        /// <param name="micLinkageCamInfo">マイク連携カメラ情報</param>
        /// <returns>処理結果</returns>
        public int GetMicLinkageInfo(ref Dictionary<int, NetworkMicModel> micLinkageCamInfo)
        {
            // This overload without a camera ID uses GetMicLinkageInfo2Remote and returns every
            // link in an int-keyed dictionary.
            return GetMicLinkageInfo2Remote(ref micLinkageCamInfo);
        }
        #endregion

        #region 接続
        /// <summary>
        /// PC-Monitor PLAY要求リストを取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetPCMORInfoListHandler GetPCMORInfoListRemote;
        /// <summary>
        /// PC-Monitor PLAY要求リストを取得
        /// </summary>
        /// <param name="pcMorList">PC-Monitor PLAY要求リスト</param>
        /// <param name="displayNum">画面分割数</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetPCMORInfoList(ref SortedList<int, List<PCMORSettingModel>> pcMorList)
        {
            // The SortedList is keyed by int, and each value is a list of request settings.
            return GetPCMORInfoListRemote(ref pcMorList);
        }
        #endregion

        #region
        /// <summary>
        /// PC-Monitor PLAYのMORの設定を取得する処理への要求を参照するリモートオブジェクトへの参照
        /// </summary>
        public event GetPCMORSettingDataHandler GetPCMORSettingDataRemote;
        /// <summary>
        /// PC-Monitor PLAYのMORの設定を取得する処理への要求を発行
        /// </summary>
        /// <param name="pcMORsetting">PC-Monitor PLAYのMORの設定</param>
        /// <param name="cameraID">カメラID</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetPCMORSettingData(ref List<PCMORSettingModel> pcMORsetting, int cameraID)
        {
            // cameraID selects the camera, and its settings list returns through ref.
            return GetPCMORSettingDataRemote(ref pcMORsetting, cameraID);
        }
        /// <summary>
        /// PC-Monitor PLAYのMORの設定を登録する処理への要求を参照するリモートオブジェクトへの参照
        /// </summary>
        public event SetPCMORSettingDataHandler SetPCMORSettingDataRemote;
        /// <summary>
        /// PC-Monitor PLAYのMORの設定を登録する処理への要求を発行
        /// </summary>
        /// <param name="pcMORsetting">PC-Monitor PLAYのMORの設定</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int SetPCMORSettingData(List<PCMORSettingModel> pcMORsetting)
        {
            // The whole settings list goes one way.
            return SetPCMORSettingDataRemote(pcMORsetting);
        }
        /// <summary>
        /// PC-Monitor PLAYのMORの設定を削除する処理への要求を参照するリモートオブジェクトへの参照
        /// </summary>
        public event DeletePCMORSettingDataHandler DeletePCMORSettingDataRemote;
        /// <summary>
        /// PC-Monitor PLAYのMORの設定を削除する処理への要求を発行
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int DeletePCMORSettingData(int cameraId)
        {
            // Only the camera ID is sent, so every setting the handler ties to that camera is in
            // scope.
            return DeletePCMORSettingDataRemote(cameraId);
        }
        #endregion

        /// <summary>
        /// データベース復旧情報を取得する処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetASDBRecoveryInfoHandler GetASDBRecoveryInfoRemote;
        /// <summary>
        /// データベース復旧情報を取得する
        /// </summary>
        /// <returns>呼出し結果</returns>
        public int GetASDBRecoveryInfo()
        {
            // Takes no input. The int is the handler's recovery result.
            return GetASDBRecoveryInfoRemote();
        }

        /// <summary>
        /// シーケンス情報一覧を取得処理呼び出しのリモート処理オブジェクトへの参照
        /// <param name="sequenceListData">シーケンスリスト</param>
        /// <summary>
        public event GetSequenceListHandler GetSequenceListODMSetting;
        /// <summary>
        /// シーケンス情報一覧を取得処理呼び出しのリモート処理オブジェクトへの参照
        /// <param name="sequenceListData">シーケンスリスト</param>
        /// <returns>呼出し結果(0:成功、それ以外:失敗)</returns>
        public int GetSequenceListODM(ref Collection<SequenceListModel> sequenceListData)
        {
            // The event behind this method uses the same GetSequenceListHandler type as
            // GetSequenceListRemote, so one method could serve both.
            return GetSequenceListODMSetting(ref sequenceListData);
        }

        /// <summary>
        /// シーケンス情報一覧を取得処理呼び出しのリモート処理オブジェクトへの参照
        /// <param name="sequenceListData">シーケンスリスト</param>
        /// <summary>
        public event GetSequenceListHandler GetSequenceListRemote;
        /// <summary>
        /// シーケンス情報一覧を取得処理呼び出しのリモート処理オブジェクトへの参照
        /// <param name="sequenceListData">シーケンスリスト</param>
        /// <returns>呼出し結果(0:成功、それ以外:失敗)</returns>
        public int GetSequenceList(ref Collection<SequenceListModel> sequenceListData)
        {
            // Same delegate type as the ODM variant, but a separate event.
            return GetSequenceListRemote(ref sequenceListData);
        }

        /// <summary>
        /// 指定システム情報(ID:0局のシステム情報＝システム環境の情報ではないです)を取得する処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public event GetSystemSettingHandler GetSystemSettingRemote;
        /// <summary>
        /// 指定システム情報(ID:0局のシステム情報＝システム環境の情報ではないです)を取得する処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="systemSettingModel">指定システム設定情報</param>
        /// <returns>呼出し結果(0:成功、それ以外:失敗)</returns>
        public int GetSystemSetting(ref SystemSettingModel systemSettingModel)
        {
            // The system setting model returns through ref, and the int comes from the handler.
            return GetSystemSettingRemote(ref systemSettingModel);
        }

        #region グループ寛骨編集
        /// <summary>
        /// グループ寛骨編集情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetSequenceHierarchyInfoRemoteHandler GetSequenceHierarchyInfoRemote;
        /// <summary>
        /// グループ寛骨編集情報取得処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="hierarchySetting">グループ寛骨編集情報</param>
        /// <param name="hierarchySequence">表示シーケンスグループ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetSequenceHierarchyInfo(int targetID, ref List<HierarchySettingModel> hierarchySetting,
                ref List<HierarchySequenceModel> hierarchySequence)
        {
            // targetID selects the entry, and both lists return through ref.
            return GetSequenceHierarchyInfoRemote(targetID, ref hierarchySetting, ref hierarchySequence);
        }

        /// <summary>
        /// 全グループ寛骨編集情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetAllSequenceHierarchyInfoRemoteHandler GetAllSequenceHierarchyInfoRemote;
        /// <summary>
        /// 全グループ寛骨編集情報取得処理呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <param name="hierarchySequence">表示割り当てシーケンスグループ情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>		
        public int GetAllSequenceHierarchyInfo(ref List<HierarchySequenceModel> hierarchySequence)
        {
            // Only the sequence assignments return, with no target filter.
            return GetAllSequenceHierarchyInfoRemote(ref hierarchySequence);
        }
        #endregion

        /// <summary>
        /// アラーム情報のDBをすべて削除する処理を呼び出すリモートオブジェクトへの参照
        /// </summary>
        public event DeleteAllTimeLineInfoHandler DeleteAllTimeLineInfoRemote;
        /// <summary>
        /// TL存在フラグを0に更新する
        /// </summary>
        /// <returns>0:正常、-1:異常</returns>
        public int DeleteAllTimeLineInfo()
        {
            // Takes no input. The int is the handler's result.
            return DeleteAllTimeLineInfoRemote();
        }

        /// <summary>
        /// アラーム情報のDBをすべて削除する処理を呼び出すリモートオブジェクトへの参照
        /// </summary>
        public event DeleteAllTimeLineColErrorHandler DeleteAllTimeLineColErrorRemote;
        /// <summary>
        /// ColorError情報のDBをすべて削除する
        /// </summary>
        /// <returns>0:正常、-1:異常</returns>
        public int DeleteAllTimeLineColError()
        {
            // Takes no input. The int is the handler's result for the color error data.
            return DeleteAllTimeLineColErrorRemote();
        }

        /// <summary>
        /// アラーム情報のDBをすべて削除する処理を呼び出すリモートオブジェクトへの参照
        /// </summary>
        public event DeleteAllTimeLineColRangeInfoHandler DeleteAllTimeLineColRangeInfoRemote;
        /// <summary>
        /// ColorRange情報のDBをすべて削除する
        /// </summary>
        /// <returns>0:正常、-1:異常</returns>
        public int DeleteAllTimeLineColRangeInfo()
        {
            // Takes no input. The int is the handler's result for the color range data.
            return DeleteAllTimeLineColRangeInfoRemote();
        }

        #region ログインパスワード
        /// <summary>
        /// ユーザ認証情報を参照しログインするメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UserAuthenticationHandler UserAuthenticationRemote;
        /// <summary>
        /// ユーザ認証情報を参照しログイン処理を呼び出す
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <param name="password">パスワード</param>
        /// <param name="adminFlag">管理者フラグ（0:利用者、1:管理者）</param>
        /// <param name="startMonitorStatus">自動安価状態</param>
        /// <param name="startGroupSeq">グループシーケンスID</param>
        /// <param name="startSequenceSeq">シーケンスシーケンスID</param>
        /// <returns>認証結果(1:OK、2:NG、3：ログイン不可、4：ログイン中、5：ログイン不可（多重ログイン不可）、0：エラー)</returns>
        public int UserAuthentication(string userId, string password, ref int adminFlag, ref int startMonitorStatus, ref int startGroupSeq, ref int startSequenceSeq)
        {
            // Credentials go in by value, and four ref ints come back. Their starting values reach
            // the handler, so callers pass initialised variables.
            return UserAuthenticationRemote(userId, password, ref adminFlag, ref startMonitorStatus, ref startGroupSeq, ref startSequenceSeq);
        }

        /// <summary>
        /// パスワード発行メソッドのリモートオブジェクトへの参照
        /// </summary>
        public event UpdatePasswordHandler UpdatePasswordRemote;
        /// <summary>
        /// パスワードを変更する
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <param name="oldPassword">旧パスワード</param>
        /// <param name="newPassword">新パスワード</param>
        /// <returns>認証結果</returns>
        public int UpdatePassword(string userId, string oldPassword, string newPassword)
        {
            // Both passwords pass through unchanged, and the int is the handler's result.
            return UpdatePasswordRemote(userId, oldPassword, newPassword);
        }

        /// <summary>
        /// 自動ログイン情報を返すメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetAutoLogOnUserInfoHandler GetAutoLogOnUserInfoRemote;
        /// <summary>
        /// 自動ログイン情報を返す
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <param name="adminFlag">管理者フラグ（0:利用者、1:管理者）</param>
        /// <param name="startMonitorStatus">自動安価状態</param>
        /// <param name="startGroupSeq">グループシーケンスID</param>
        /// <param name="startSequenceSeq">シーケンスシーケンスID</param>
        /// <returns>取得結果(1:該当自動ログイン情報取得OK、0：該当自動ログイン情報取得なし、負数：異常)</returns>
        public int GetAutoLogOnUserInfo(ref string userId, ref int adminFlag, ref int startMonitorStatus, ref int startGroupSeq, ref int startSequenceSeq)
        {
            // userId is a ref string too, so the handler can hand back a different user ID along
            // with the four ints.
            return GetAutoLogOnUserInfoRemote(ref userId, ref adminFlag, ref startMonitorStatus, ref startGroupSeq, ref startSequenceSeq);
        }

        /// <summary>
        /// ログイン使用期間をキーに使用有無の判定を行うメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event CheckLimitDateTimeHandler CheckLimitDateTimeRemote;
        /// <summary>
        /// ログイン使用期間をキーに使用有無の判定を行う
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <returns>(true：使用可、false：使用不可)</returns>
        /// <remarks>v1.11.0.0 セキュリティ対策—>追加</remarks>
        public bool CheckLimitDateTime(String userId)
        {
            // The bool is the handler's verdict for the user ID's usage period.
            return CheckLimitDateTimeRemote(userId);
        }
        #endregion

        #region ユーザ認証
        /// <summary>
        /// ユーザ一覧情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetAllUserInfoHandler GetAllUserInfoRemote;
        /// <summary>
        /// ユーザ一覧情報を取得呼び出しのリモート処理オブジェクト
        /// </summary>
        /// <param name="userList">ユーザ一覧情報</param>
        /// <returns>呼出し結果(0:成功、それ以外:ユーザ情報なし)</returns>
        public int GetAllUserInfo(ref List<UserDataModel> userList)
        {
            // The user list returns through ref.
            return GetAllUserInfoRemote(ref userList);
        }

        #region パスワード変更
        /// <summary>
        /// ユーザ情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetUserInfoHandler GetUserInfoRemote;
        /// <summary>
        /// ユーザ情報を取得
        /// </summary>
        /// <param name="userSeq">ユーザシーケンスID</param>
        /// <param name="user">ユーザ情報</param>
        /// <returns>呼出し結果(0:成功、それ以外:ユーザ情報なし)</returns>
        public int GetUserInfo(int userSeq, ref UserDataModel user)
        {
            // userSeq selects the user whose model returns through ref.
            return GetUserInfoRemote(userSeq, ref user);
        }
        #endregion
        #endregion

        #region ユーザ設定
        /// <summary>
        /// ユーザのID重複確認情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetUserCheckInfoHandler GetUserCheckInfoRemote;
        /// <summary>
        /// ユーザID重複確認処理呼び出しのリモート処理オブジェクト
        /// </summary>
        /// <param name="userData">ユーザID重複確認情報の環境設定情報</param>
        /// <returns>処理結果</returns>
        public int GetUserCheckInfo(string userId)
        {
            // userId is forwarded as given. The int is the handler's duplication result.
            return GetUserCheckInfoRemote(userId);
        }
        #endregion

        #region 共通
        /// <summary>
        /// カメラチャンネル番号取得のリモートオブジェクトへの参照
        /// </summary>
        public event GetCameraIDHandler GetCameraIDRemote;
        /// <summary>
        /// カメラチャンネル番号取得のリモートオブジェクトへの参照
        /// </summary>
        /// <param name="allocID">機器内ID</param>
        /// <returns>機器内IDからカメラチャンネル番号</returns>
        public int GetCameraID(int allocID)
        {
            // The handler maps the allocation ID to a channel number that is returned unchanged.
            return GetCameraIDRemote(allocID);
        }

        /// <summary>
        /// JPEG Optionの有無確認を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event CheckHttpDlEquipHandler CheckHttpDlEquipRemote;
        /// <summary>
        /// JPEG Option有無確認を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        /// <param name="eqId">機器内ID</param>
        /// <returns>機器内IDからJPEG Optionの有無</returns>
        public bool CheckHttpDlEquip(int eqId)
        {
            // The bool is the handler's answer for that equipment ID.
            return CheckHttpDlEquipRemote(eqId);
        }

        /// <summary>
        /// 管理設定値テーブルに機器情報判定用設定値を登録するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event AddEquipIdHandler SetEquipIdRemote;
        /// <summary>
        /// 管理設定値テーブルに機器情報判定用設定値を登録取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        /// <param name="eqId">判定用機器内ID</param>
        /// <returns>呼出し結果</returns>
        public int SetEquipId(int equip)
        {
            // This method is wired to SetEquipIdRemote, which is typed as AddEquipIdHandler. The
            // event name and the delegate name differ.
            return SetEquipIdRemote(equip);
        }
        #endregion

        #region 機器機能情報
        /// <summary>
        /// 解像度機能の連携設定情項目を保存するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event WriteCapabilityInfoHandler WriteCapabilityInfoRemote;
        /// <summary>
        /// 解像度機能の連携設定情項目を保存する
        /// </summary>
        /// <param name="fileName">解像度機能の連携設定情項目情報ファイル名</param>
        /// <param name="xmlInfoDictionary">xmlファイルに保存する機能情報リスト</param>
        /// <returns>戻り値 true:保存に成功、false:保存に失敗</returns>
        public bool WriteCapabilityInfo(string fileName, Dictionary<string, CapabilityInfoItem> xmlInfoDictionary)
        {
            // The file name and dictionary go one way. The bool is the handler's save result.
            return WriteCapabilityInfoRemote(fileName, xmlInfoDictionary);
        }
        #endregion

        #region CSV保存
        /// <summary>
        /// CSVファイルを出力するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event WriteCsvFilesHandler WriteCsvFilesRemote;
        /// <summary>
        /// CSVファイルを出力する
        /// </summary>
        /// <param name="outputData">出力対象のデータコレクション</param>
        /// <returns></returns>
        public bool WriteCsvFiles(Dictionary<string, string> outputData)
        {
            // The dictionary goes one way. The bool is the handler's write result.
            return WriteCsvFilesRemote(outputData);
        }
        #endregion

        #region システムエラー
        /// <summary>
        /// 画像保存時使用ディレクトリの画像を削除する処理呼出し参照
        /// </summary>
        public event DeleteImageFilesHandler DeleteImageFilesRemote;
        /// <summary>
        /// 画像保存時使用ディレクトリの画像を削除する処理
        /// </summary>
        public event DeleteSingleImageFileHandler DeleteSingleImageFileRemote;
        /// <summary>
        /// 画像保存時使用ディレクトリの画像を削除する処理
        /// </summary>
        /// <param name="fileName">削除ファイル名</param>
        /// <param name="bTopDir">トップディレクトリ配下のすべて対象</param>
        /// <returns>処理結果</returns>
        public bool DeleteImageFiles(string fileName, bool bTopDir, bool deleteSingleFile)
        {            
            // deleteSingleFile chooses the handler. The two branches use different events, so both
            // must be wired for callers that use both modes.
            if (!deleteSingleFile)
            {
                // Directory mode passes fileName and bTopDir to DeleteImageFilesRemote and returns
                // its bool.
                return DeleteImageFilesRemote(fileName, bTopDir);
            }
            else
            {
                // Single-file mode sends only fileName, and bTopDir is ignored: the call ("a.jpg",
                // true, true) reaches DeleteSingleImageFileRemote with just "a.jpg".
                return DeleteSingleImageFileRemote(fileName);
            }
        }
        #endregion

        #region 遠隔監視サーバー接続状態判定用MACアドレス問合せ
        /// <summary>
        /// 接続閲覧拠点毎にGetMacAddressにより取得したデバイスのMACアドレスを、レジストリへ登録します。
        /// </summary>
        public event GetMacAddrFromRegisterHandler GetMacAddrFromRegisterRemote;
        /// <summary>
        /// レジストリより接続閲覧拠点毎にGetMacAddressにより取得したデバイスのMACアドレスを取得します。
        /// </summary>
        /// <returns>接続閲覧拠点毎にGetMacAddressにより取得したデバイスのMACアドレス</returns>
        public string GetMacAddrFromRegister()
        {
            // The string comes from the handler unchanged.
            return GetMacAddrFromRegisterRemote();
        }

        /// <summary>
        /// レジストリへPC-Monitor起動からPC-Monitor終了までのMACアドレスの文字列を保存します。
        /// </summary>
        public event SetMacAddrToReigsterHandler SetMacAddrToRegisterRemote;
        /// <summary>
        /// レジストリPC-Monitor起動からPC-Monitor終了までのMACアドレスの文字列を保存します。
        /// </summary>
        /// <param name="macAddr">保存するMACアドレスの文字列の値</param>
        /// <returns>true：成功　false：失敗</returns>
        public bool SetMacAddrToRegister(string macAddr)
        {
            // The address string goes one way, and the bool is the handler's save result.
            return SetMacAddrToRegisterRemote(macAddr);
        }
        #endregion

        #region 接続許可運転
        /// <summary>
        /// 接続許可設定情報を取得する処理の要求を参照するリモートオブジェクトへの参照
        /// </summary>
        public event GetExternalConnectionInfoHandler GetExternalConnectionInfoRemote;
        /// <summary>
        /// 接続許可設定情報を取得する処理の要求を参照する
        /// </summary>
        /// <param name="externalModel">接続許可運転情報を取得</param>
        /// <returns>処理結果</returns>
        public int GetExternalConnectionInfo(ref ExternalConnInfoSettingModel externalModel)
        {
            // The connection settings return through ref.
            return GetExternalConnectionInfoRemote(ref externalModel);
        }

        /// <summary>
        /// 接続許可設定情報を登録する処理の要求を参照するリモートオブジェクトへの参照
        /// </summary>
        public event SetExternalConnectionInfoHandler SetExternalConnectionInfoRemote;
        /// <summary>
        /// 接続許可設定情報を登録する処理の要求を参照する
        /// </summary>
        /// <param name="externalModel">接続許可運転情報</param>
        /// <returns>処理結果</returns>
        public int SetExternalConnectionInfo(ExternalConnInfoSettingModel externalModel)
        {
            // The connection settings go one way.
            return SetExternalConnectionInfoRemote(externalModel);
        }

        /// <summary>
        /// 最終アクセス記憶処理の要求を参照するリモートオブジェクトへの参照
        /// </summary>
        public event GetExternalAccessLogHandler GetExternalAccessLogRemote;
        /// <summary>
        /// 最終アクセス記憶処理の要求を参照する
        /// </summary>
        /// <param name="externalModel">最終アクセス記憶情報を取得</param>
        /// <returns>処理結果</returns>
        public int GetExternalAccessLog(ref ExternalAccessLogModel externalModel)
        {
            // The access log model returns through ref.
            return GetExternalAccessLogRemote(ref externalModel);
        }

        /// <summary>
        /// 最終アクセス記憶処理の要求を参照するリモートオブジェクトへの参照
        /// </summary>
        public event SetExternalAccessLogHandler SetExternalAccessLogRemote;
        /// <summary>
        /// 最終アクセス記憶処理の要求を参照する
        /// </summary>
        /// <param name="externalModel">最終アクセス記憶情報を取得</param>
        /// <returns>処理結果</returns>
        public int SetExternalAccessLog(ExternalAccessLogModel externalModel)
        {
            // The access log model goes one way.
            return SetExternalAccessLogRemote(externalModel);
        }
        #endregion

        #region コントローラー編集
        /// <summary>
        /// コントローラー情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetControllerBasicSettingHandler GetControllerBasicSettingRemote;
        /// <summary>
        /// コントローラーの環境設定情報を取得します
        /// </summary>
        /// <param name="controllerBasicModel">コントローラー情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int GetControllerBasicSetting(ref ControllerBasicSettingModel controllerBasicModel)
        {
            // The controller settings return through ref.
            return GetControllerBasicSettingRemote( ref controllerBasicModel);
        }

        /// <summary>
        /// コントローラー情報を変更するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event SetControllerBasicSettingHandler SetControllerBasicSettingRemote;
        /// <summary>
        /// コントローラー情報を変更します。
        /// </summary>
        /// <param name="controllerBasicModel">コントローラー情報</param>
        /// <returns>呼び出し結果(0:成功、それ以外:失敗)</returns>
        public int SetControllerBasicSetting(ControllerBasicSettingModel controllerBasicModel)
        {
            // The controller settings go one way.
            return SetControllerBasicSettingRemote(controllerBasicModel);
        }
        #endregion

        #region デワープ設定
        /// <summary>
        /// ライブモニター環境設定情報を取得処理呼出し参照
        /// </summary>
        public event GetDewarpControlInfoForCameraIDHandler GetDewarpControlInfoForCameraIDRemote;
        /// <summary>
        /// ライブモニター環境設定情報を取得処理
        /// </summary>
        /// <param name="dewarpControlInfoModel">インポート/エクスポート情報</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>処理結果</returns>
        public int GetDewarpControlInfoForCameraID(out DewarpControlInfoModel dewarpControlInfoModel, int cameraId)
        {
            // The out parameter needs no initial value from the caller, and the handler must
            // assign it before returning.
            return GetDewarpControlInfoForCameraIDRemote(out dewarpControlInfoModel, cameraId);
        }

        /// <summary>
        /// デワープ制御情報を登録／更新を依頼する際のリモートオブジェクトへの参照を取得するメソッド
        /// </summary>
        public event SetDewarpControlInfoHandler SetDewarpControlInfoRemote;
        /// <summary>
        /// デワープ制御情報を登録／更新する処理呼出し参照
        /// </summary>
        /// <param name="dewarpControlInfoModel">デワープ制御情報</param>
        /// <returns>処理結果</returns>
        public int SetDewarpControlInfo(DewarpControlInfoModel dewarpControlInfoModel)
        {
            // The dewarp model goes one way.
            return SetDewarpControlInfoRemote(dewarpControlInfoModel);
        }

        /// <summary>
        /// デワープ制御情報を登録／更新を依頼する際のリモートオブジェクトへの参照を取得するメソッド
        /// </summary>
        public event AllDeleteDewarpControlInfoHandler AllDeleteDewarpControlInfoRemote;
        /// <summary>
        /// 対象が削除依頼時の処理呼出しのリモート処理オブジェクトへの参照
        /// </summary>
        /// <returns>処理結果</returns>
        public int AllDeleteDewarpControlInfo()
        {
            // Takes no input, so the scope of removal is set entirely by the handler.
            return AllDeleteDewarpControlInfoRemote();
        }
        #endregion

        #region アラームリンケージ
        /// <summary>
        /// アラームリンケージ_キーアサイメント情報を取得するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event GetControllerCustomizeKeySettingHandler GetControllerCustomizeKeySettingRemote;
        /// <summary>
        /// アラームリンケージ_キーアサイメント情報を取得する
        /// </summary>
        /// <param name="controllerCustomizeKeySettingModel">アラームリンケージ_キーアサイメント設定情報データモデル</param>
        /// <returns>処理結果(0：正常、それ以外：異常)</returns>
        public int GetControllerCustomizeKeySetting(ref List<ControllerCustomizeKeySettingModel> controllerCustomizeKeySettingModel)
        {
            // The key settings list returns through ref.
            return GetControllerCustomizeKeySettingRemote( ref controllerCustomizeKeySettingModel );
        }

        /// <summary>
        /// アラームリンケージ_キーアサイメントを更新するメソッドのリモートオブジェクトへの参照
        /// </summary>
        public event SetControllerCustomizeKeySettingHandler SetControllerCustomizeKeySettingRemote;
        /// <summary>
        /// アラームリンケージ_キーアサイメントを更新する
        /// </summary>
        /// <param name="controllerCustomizeKeySettingModel">アラームリンケージ_キーアサイメント設定情報データモデル</param>        
        /// <returns>処理結果</returns>
        public int SetControllerCustomizeKeySetting(List<ControllerCustomizeKeySettingModel> controllerCustomizeKeySettingModel)
        {
            // The key settings list goes one way.
            return SetControllerCustomizeKeySettingRemote(controllerCustomizeKeySettingModel);
        }
        #endregion

        /// <summary>
        /// HDD診断機能の設定シート取得時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public GetHDDGetInfoSettingHandler GetHDDGetInfoSettingRemote;
        /// <summary>
        /// HDD情報取得機能の設定シート取得の呼び出し
        /// </summary>
        /// <param name="hddGetInfoSettingModel">HDD診断機能情報モデル</param>
        public void GetHDDGetInfoSetting(out HDDGetInfoSettingModel hddGetInfoSettingModel)
        {
            // The field-backed delegate fills the out model. A caller's variable needs no prior
            // value.
            GetHDDGetInfoSettingRemote(out hddGetInfoSettingModel);
        }

        /// <summary>
        /// HDD診断機能の設定シート取得時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public UpdateHDDGetInfoSettingHandler UpdateHDDGetInfoSettingRemote;
        /// <summary>
        /// HDD情報取得機能の設定シート更新の呼び出し
        /// </summary>
        /// <param name="hddGetInfoSettingModel">HDD診断機能情報モデル</param>
        public void UpdateHDDGetInfoSetting(HDDGetInfoSettingModel hddGetInfoSettingModel)
        {
            // The field-backed delegate receives the model one way.
            UpdateHDDGetInfoSettingRemote(hddGetInfoSettingModel);
        }

        /// <summary>
        /// HDD診断機能 メッセージ閾値設定シート取得時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public SetHDDThresholdMessageSettingHandler SetHDDThresholdMessageSettingRemote;
        /// <summary>
        /// HDD診断機能 メッセージ閾値設定シート登録の呼び出し
        /// </summary>
        /// <param name="hddThresholdMsgSettingModelList">HDDモデルID情報リスト</param>
        public void SetHDDThresholdMessageSetting(List<HDDThresholdMessageSettingModel> hddThresholdMsgSettingModelList)
        {
            // The threshold list goes one way through a public field.
            SetHDDThresholdMessageSettingRemote(hddThresholdMsgSettingModelList);
        }

        /// <summary>
        /// HDD診断機能 メッセージ閾値設定シート取得時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public GetHDDThresholdMessageSettingHandler GetHDDThresholdMessageSettingRemote;
        /// <summary>
        /// HDD診断機能 メッセージ閾値設定シート取得の呼び出し
        /// </summary>
        /// <param name="hddThresholdMsgSettingModelList">HDDモデルID情報リスト</param>
        public void GetHDDThresholdMessageSetting(out List<HDDThresholdMessageSettingModel> hddThresholdMsgSettingModelList)
        {
            // The threshold list comes back through out from the field-backed delegate.
            GetHDDThresholdMessageSettingRemote(out hddThresholdMsgSettingModelList);
        }

        /// <summary>
        /// HDD診断機能 詳細設定シート取得時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public SetHDDAdvancedSettingHandler SetHDDAdvancedSettingRemote;
        /// <summary>
        /// HDD診断機能 詳細設定シートを登録する呼び出し
        /// </summary>
        /// <param name="tblHDDModelList">HDDモデルID情報リスト</param>
        public void SetHDDAdvancedSetting(List<HDDAdvancedSettingModel> hddAdvancedSettingModelList)
        {
            // The advanced settings list goes one way through a public field.
            SetHDDAdvancedSettingRemote(hddAdvancedSettingModelList);
        }

        /// <summary>
        /// HDD診断機能 詳細設定シート取得時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public GetHDDAdvancedSettingHandler GetHDDAdvancedSettingRemote;
        /// <summary>
        /// HDD診断機能 詳細設定シートを取得する呼び出し
        /// </summary>
        /// <param name="tblHDDModelList">HDDモデルID情報リスト</param>
        public void GetHDDAdvancedSetting(out Dictionary<string, List<HDDAdvancedSettingModel>> hddAdvancedSettingModelList)
        {
            // Returns, through out, a dictionary keyed by string whose values are lists of
            // advanced settings.
            GetHDDAdvancedSettingRemote(out hddAdvancedSettingModelList);
        }

        /// <summary>
        /// HDD診断機能 詳細設定シート取得時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public DeleteNotInXmlHDDAvdancedSettingHandler DeleteNotInXmlHDDAvdancedSettingRemote;
        /// <summary>
        /// HDD診断機能 詳細設定シートを取得する呼び出し
        /// </summary>
        /// <param name="xmlHDDModelHasIDListDic">HDDモデルID情報辞書</param>
        public void DeleteNotInXmlHDDAvdancedSetting(Dictionary<string, List<int>> xmlHDDModelHasIDListDic)
        {
            // The dictionary of IDs to keep goes one way. The handler removes whatever it does not
            // list.
            DeleteNotInXmlHDDAvdancedSettingRemote(xmlHDDModelHasIDListDic);
        }

        /// <summary>
        /// HDD Smart情報登録用の検索条件に合致するHDD Smart情報の取得時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public GetHDDSmartInfoMatchesTheSearchConditionsHandler GetHDDSmartInfoMatchesTheSearchConditionsRemote;
        /// <summary>
        /// HDD Smart情報登録用の検索条件に合致するHDD Smart情報を取得する
        /// </summary>
        /// <param name="equipmentIDList">機器IDリスト</param>
        /// <param name="targetHDD">対象HDD状態</param>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <param name="hddSmartInfoDataList">HDD Smart情報リスト</param>
        public void GetHDDSmartInfoMatchesTheSearchConditions(
            List<int> equipmentIDList,
            int targetHDD,
            DateTime? startDate,
            DateTime? endDate,
            out List<HDDSmartInfoDataModel> hddSmartInfoDataList)
        {
            // Null start or end dates pass through as null. How an open bound is treated is left
            // to the handler.
            GetHDDSmartInfoMatchesTheSearchConditionsRemote(
                equipmentIDList,
                targetHDD,
                startDate,
                endDate,
                out hddSmartInfoDataList);
        }

        /// <summary>
        /// HDD Recording登録用の検索条件に合致するHDD Recording情報の取得時に使用する呼び出しのリモート処理オブジェクトへの参照
        /// </summary>
        public GetHDDRecordingInfoMatchesTheSearchConditionsHandler GetHDDRecordingInfoMatchesTheSearchConditionsRemote;
        /// <summary>
        /// HDD Recording登録用の検索条件に合致するHDD Recording情報を取得する
        /// </summary>
        /// <param name="equipmentIDList">機器IDリスト</param>
        /// <param name="targetHDD">対象HDD状態</param>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <param name="hddRecordingInfoDataList">HDD Recording情報リスト</param>
        public void GetHDDRecordingInfoMatchesTheSearchConditions(
            List<int> equipmentIDList,
            int targetHDD,
            DateTime? startDate,
            DateTime? endDate,
            out List<HDDRecordingInfoDataModel> hddRecordingInfoDataList)
        {
            // Same filter contract as the SMART query, but it fills a recording info list through
            // out.
            GetHDDRecordingInfoMatchesTheSearchConditionsRemote(
                equipmentIDList,
                targetHDD,
                startDate,
                endDate,
                out hddRecordingInfoDataList);
        }

        #region デリゲート
        /// <summary>
        /// Each delegate here fixes the exact signature a host handler must match. The ref and out
        /// markers must stay identical to the wrapper method's, or the forwarding call stops
        /// compiling.
        /// </summary>
        public delegate int ASMServiceManagerRebootHandler();
        /// <summary>
        /// Shared by both privacy guard events, so only cameraId reaches the handler, and nothing
        /// in the call says on or off.
        /// </summary>
        public delegate void PrivacyGuardHandler(int cameraId);
        /// <summary>
        /// The ref int lets the handler write a duplication ID back to the caller.
        /// </summary>
        public delegate int AddAlarmLinkageSettingHandler(AlarmLinkageModel groupData, ref int duplicationID);
        /// <summary>
        /// All three colour components are plain ints with no range enforced by the type.
        /// </summary>
        public delegate int AddCategoryLinkageHandler(string categoryName, int r, int g, int b);
        /// <summary>
        /// Backs the SetEquipIdRemote event, despite the Add prefix in its name.
        /// </summary>
        public delegate int AddEquipIdHandler(int equip);
        /// <summary>
        /// The ref model allows the handler to return a replaced EquipmentModel.
        /// </summary>
        public delegate int AddEquipmentInfoHandler(ref EquipmentModel newEquipment);
        public delegate int AddFMServerInfoHandler(EquipmentModel newEquipment, ServerNodeInfoData svrInfo);
        /// <summary>
        /// Void signature, so the all-channel call can report nothing back.
        /// </summary>
        public delegate void AddFishEyeCameraChannelAllHandler(EquipmentModel equipment);
        public delegate void AddFishEyeCameraChannelOneHandler(EquipmentModel equipment);
        public delegate int AddGroupSettingHandler(GroupSettingModel groupData);
        /// <summary>
        /// Eight positional parameters. Handlers receive them in exactly this order.
        /// </summary>
        public delegate void AddHardwareErrorLogRemoteHandler(DateTime outbreakTime, string logContents, int logEquipmentId, int logCameraId, bool summerTimesFlag, int timeZone, int messageId, int categoryDiv);
        /// <summary>
        /// Two ref ints return the new equipment and camera IDs.
        /// </summary>
        public delegate int AddIndependentEquipmentInfo2Handler(EquipmentModel newEquipment, ref int equipmentId, ref int cameraId);
        public delegate int AddIndependentEquipmentInfoHandler(EquipmentModel newEquipment);
        public delegate int AddIndividualGroupSettingHandler(IndividualGroupSettingModel groupData);
        /// <summary>
        /// The parameter is named iudModel here and model in the wrapper. Names do not affect
        /// delegate compatibility; only types and ref/out do.
        /// </summary>
        public delegate void AddIvmdUserDefinedHandler(IvmdUserDefinedModel iudModel);
        public delegate int AddMailSettingHandler(string name, string mailAddr);
        public delegate int AddMapSettingHandler(MapSettingModel mapData);
        /// <summary>
        /// Same fields as the Exp variant, minus the apparatus name.
        /// </summary>
        public delegate void AddNetworkErrorLog2RemoteHandler(DateTime outbreakTime, string logContents, int logEquipmentId, int logCameraId, bool summerTimesFlag, int timeZone);
        public delegate void AddNetworkErrorLogExpRemoteHandler(DateTime outbreakTime, string logContents, int logEquipmentId, int logCameraId, bool summerTimesFlag, int timeZone, string apparatusName);
        /// <summary>
        /// No timestamp parameter, unlike the other network error log signatures.
        /// </summary>
        public delegate void AddNetworkErrorLogRemoteHandler(string logContents, int logEquipmentId, int logCameraId);
        public delegate int AddOffLineEquipmentInfoHandler(ref EquipmentModel newEquipment, ScheduleDataModel sch, TimeSyncSettingDataModel timeSync, Dictionary<int, AdvancedSettingDataModel> advDic);
        /// <summary>
        /// Only the two trailing ints are ref. The equipment and dictionary are inputs.
        /// </summary>
        public delegate int AddOffLineIndependentEquipmentInfoHandler(EquipmentModel newEquipment, Dictionary<int, AdvancedSettingDataModel> advancedDic, ref int equipmentID, ref int cameraID);
        /// <summary>
        /// The string user ID distinguishes this from AddOperationLogRemoteHandler's int sequence.
        /// </summary>
        public delegate void AddOperationLogExtRemoteHandler(string logContents, int logEquipmentId, int logCameraId, string logUserId, string screenId);
        public delegate void AddOperationLogRemoteHandler(string logContents, int logEquipmentId, int logCameraId, int logUserSeq, string screenId);
        public delegate int AddPOSInfoHandler(EquipmentModel newEquipment, Dictionary<int, POSLinkageCameraModel> posLinkCamList);
        public delegate int AddSequenceInfoHandler(SequenceSettingModel sequenceData);
        public delegate void AddSystemErrorLogExtRemoteHandler(string logContents, int logEquipmentId, int logCameraId, string logUserName);
        public delegate void AddSystemErrorLogRemoteHandler(string logContents, int logEquipmentId, int logCameraId, int logUserSeq);
        public delegate int AddUserInfoHandler(UserSettingDataModel userData);
        /// <summary>
        /// No input, with an int result.
        /// </summary>
        public delegate int AllDeleteDewarpControlInfoHandler();
        /// <summary>
        /// No input, with a bool result that the wrapper returns as is.
        /// </summary>
        public delegate bool CheckActiveDirectoryEnableHandler();
        public delegate void CheckAllEnableHandler(EquipmentModel equipment);
        /// <summary>
        /// Returns bool rather than an int status.
        /// </summary>
        public delegate bool CheckAuxInfoRemoteHandler(int cameraID, int auxID);
        public delegate int CheckCamIdHandler(int camId);
        public delegate int CheckExtractionAudioInfoHandler(int grpSeqId, Collection<GroupSettingModel> groupSettingModel);
        public delegate bool CheckFishEyeCropInfoRemoteHandler(int cameraID);
        public delegate bool CheckHttpDlEquipHandler(int eqId);
        /// <summary>
        /// Takes a lower-case string, which is the same type as the wrapper's String.
        /// </summary>
        public delegate bool CheckLimitDateTimeHandler(string userId);
        public delegate int CheckMicIdHandler(int micId);
        public delegate bool CheckPresetInfoRemoteHandler(int cameraID, int presetID);
        public delegate int ConfirmAlarmLinkageUsageHandler(Collection<int> cameraGroupSeq);
        public delegate int ConfirmCameraInfoUsageHandler(CameraModel camera);
        public delegate int ConfirmEquipmentInfoUsageFromEnableCameraHandler(EquipmentModel equipment);
        public delegate int ConfirmEquipmentInfoUsageFromPartHandler(EquipmentModel equipment);
        public delegate int ConfirmEquipmentInfoUsageHandler(EquipmentModel equipment);
        public delegate int ConfirmMapArangeUsageHandler(Collection<int> mapSeq);
        public delegate int ConfirmSequenceUsageHandler(Collection<int> cameraGroupSeq);
        /// <summary>
        /// Same shape as ConfirmSystemSettingUsageHandler, but a distinct type.
        /// </summary>
        public delegate int ConfirmSystemSettingASE202UsageHandler(Collection<int> cameraGroupSeq);
        public delegate int ConfirmSystemSettingSequenceASE201InfoUsageHandler(Collection<SequenceSettingModel> sequenceData);
        public delegate int ConfirmSystemSettingSequenceASE202InfoUsageHandler(Collection<SequenceSettingModel> sequenceData);
        public delegate int ConfirmSystemSettingSequenceInfoUsageHandler(Collection<SequenceSettingModel> sequenceData);
        public delegate int ConfirmSystemSettingUsageHandler(Collection<int> cameraGroupSeq);
        public delegate int ConfirmUserInfoUsageHandler(Collection<UserSettingDataModel> deleteUsers);
        public delegate int ConfirmUserUsageHandler(Collection<int> cameraGroupSeq);
        public delegate void DeleteAlarmLinkageSettingHandler(Collection<int> cameraGroupSeq);
        /// <summary>
        /// Returns bool, unlike the int-returning time line deletions.
        /// </summary>
        public delegate bool DeleteAllLogInfoRemoteHandler();
        public delegate int DeleteAllTimeLineColErrorHandler();
        public delegate int DeleteAllTimeLineColRangeInfoHandler();
        public delegate int DeleteAllTimeLineInfoHandler();
        public delegate int DeleteAuxInfoRemoteHandler(int cameraID);
        public delegate void DeleteCalSettingHandler(List<CalServerSettingModel> calList);
        public delegate void DeleteCameraUsageFromTableHandler(EquipmentModel equipment);
        public delegate void DeleteCategorySettingHandler(Collection<int> cameraGroupSeq);
        public delegate int DeleteCroppingInfoAndResolutionInfoHandler();
        public delegate void DeleteEnableFishEyeCameraFromTableHandler(EquipmentModel equipment);
        public delegate void DeleteEquipmentInfoHandler(EquipmentModel equipment);
        public delegate void DeleteEquipmentsInfoHandler(List<EquipmentModel> equipments);
        public delegate void DeleteExDeviceLinkageFromCategoryIDHandler(Collection<int> idList);
        /// <summary>
        /// Takes no parameters at all.
        /// </summary>
        public delegate void DeleteExDeviceLinkageFromEquipmentHandler();
        public delegate void DeleteExDeviceLinkageHandler(Collection<int> idList);
        public delegate int DeleteExtractionAudioInfoHandler(Collection<GroupSettingModel> groupSettingModel);
        public delegate int DeleteFishEyeCropInfoRemoteHandler(int cameraID);
        public delegate void DeleteGroupSettingHandler(Collection<int> cameraGroupSeq);
        /// <summary>
        /// Two-parameter directory mode used by DeleteImageFiles when deleteSingleFile is false.
        /// </summary>
        public delegate bool DeleteImageFilesHandler(string fileName, bool bTopDir);
        public delegate void DeleteIndividualGroupSettingHandler(Collection<int> individualGroupSeqCol);
        public delegate void DeleteIvmdUserDefinedHandler(int deleteNo);
        public delegate void DeleteMailSettingHandler(Collection<int> idList);
        public delegate void DeleteMapSettingHandler(Collection<int> mapSeq);
        public delegate void DeleteNotInXmlHDDAvdancedSettingHandler(Dictionary<string, List<int>> xmlHDDModelHasIDListDic);
        public delegate void DeleteOffLineEquipmentInfoHandler(EquipmentModel equipment);
        public delegate int DeletePCMORSettingDataHandler(int cameraId);
        public delegate int DeletePresetInfoRemoteHandler(int cameraID);
        public delegate void DeleteSequenceInfoHandler(Collection<SequenceSettingModel> sequenceData);
        /// <summary>
        /// Single-parameter mode used by DeleteImageFiles when deleteSingleFile is true.
        /// </summary>
        public delegate bool DeleteSingleImageFileHandler(string fileName);
        /// <summary>
        /// The log sequences arrive as one string.
        /// </summary>
        public delegate void DeleteSpecificLogInfoRemoteHandler(string deleteLogSeqList);
        public delegate void DeleteUserInfoHandler(Collection<UserSettingDataModel> userData);
        /// <summary>
        /// Same shape as GetADSettingHandler, but a separate type.
        /// </summary>
        public delegate int GetADConnectInfoHandler(ref ADConnectModel adConnectSetting);
        public delegate int GetADSettingHandler(ref ADConnectModel adConnect);
        public delegate int GetASDBRecoveryInfoHandler();
        public delegate void GetAdminUserInfoHandler(ref AdminUserSettingModel adminUserInfo);
        public delegate void GetAdvancedSettingHandler(int cameraID, ref AdvancedSettingDataModel adv);
        public delegate void GetAlarmInfoSettingHandler(ref AlarmSettingModel alarmInfo);
        public delegate int GetAlarmLinkageListHandler(ref Collection<AlarmLinkageModel> alInfoData);
        public delegate int GetAlarmLinkageSettingHandler(ref Collection<AlarmLinkageModel> groupData);
        /// <summary>
        /// Same signature as GetAlarmLogRemoteHandler, kept as a distinct type for GetAlarmLog2.
        /// </summary>
        public delegate int GetAlarmLog22RemoteHandler(bool logAll, ref Collection<LogInfoModel> logData);
        public delegate int GetAlarmLog2RemoteHandler(bool logAll, DateTime startDate, DateTime endDate, ref Collection<LogInfoModel> logData);
        public delegate int GetAlarmLog3RemoteHandler(int[] logSequences, ref Collection<LogInfoModel> logData);
        public delegate int GetAlarmLog4RemoteHandler(int logSeq, ref Collection<LogInfoModel> logData);
        /// <summary>
        /// Twelve parameters. Only the last, logData, is ref.
        /// </summary>
        public delegate int GetAlarmLogForReportingRemoteHandler(bool logAll, DateTime startDate, DateTime endDate, int condDayOfWeek, Collection<string> condCameras, Collection<int> condColContentId, Collection<int> condColCountryId, Collection<int> condColAgeId, Collection<int> condColGroupId, Collection<int> condColResultId, Dictionary<int, Collection<int>> condIdList, ref Collection<LogInfoModel> logData);
        public delegate int GetAlarmLogRemoteHandler(bool logAll, ref Collection<LogInfoModel> logData);
        /// <summary>
        /// Two ref outputs: the entries and their count.
        /// </summary>
        public delegate int GetAlarmReportLogRemoteHandler(Collection<int> condTargets, Collection<string> condAlarmTypes, DateTime startDate, DateTime endDate, ref Collection<LogInfoModel> logData, ref int logCount);
        public delegate int GetAllGroupHierarchyInfoRemoteHandler(ref List<HierarchyGroupModel> hierarchyGroup);
        public delegate int GetAllSequenceHierarchyInfoRemoteHandler(ref List<HierarchySequenceModel> hierarchySequence);
        public delegate int GetAllUserInfoHandler(ref List<UserDataModel> userList);
        public delegate int GetAllocIDRemoteHandler(int cameraID);
        public delegate void GetAutoDeleteInfoHandler(ref AutoDeleteSettingModel autoDeleInfo);
        /// <summary>
        /// Four ref ints. Each one's incoming value is visible to the handler.
        /// </summary>
        public delegate void GetAutoFSMonitorHandler(ref int starterFlg, ref int ageGenderEnable, ref int cautionFaceListEnable, ref int alarmDeleteDialogEnable);
        /// <summary>
        /// A ref string lets the handler return a different user ID.
        /// </summary>
        public delegate int GetAutoLogOnUserInfoHandler(ref string userId, ref int adminFlag, ref int startMonitorStatus, ref int startGroupSeq, ref int startSequenceSeq);
        public delegate int GetAuxInfoListRemoteHandler(int cameraID, ref List<AuxInfoModel> auxInfo);
        public delegate int GetCalSettingHandler(ref List<CalServerSettingModel> calList);
        public delegate int GetCameraIDHandler(int allocID);
        public delegate int GetCameraInfoHandler(int cameraId, ref CameraModel cameraModel);
        public delegate int GetCameraInfoMicHandler(int cameraId, ref CameraModel cameraInfo);
        /// <summary>
        /// Takes an equipment filter, unlike GetCameraListHandler2.
        /// </summary>
        public delegate int GetCameraListHandler(int equipmentId, ref Collection<CameraModel> cameraData);
        /// <summary>
        /// The version suffix sits after Handler here, unlike the other numbered delegate names.
        /// </summary>
        public delegate int GetCameraListHandler2(ref Collection<CameraModel> cameraData);
        public delegate int GetCatalogNameRemoteHandler(ref Collection<CatalogNameModel> catalogName);
        /// <summary>
        /// Same shape as GetCategorySetting2Handler, but a separate type.
        /// </summary>
        public delegate int GetCategoryInfoListRemoteHandler(ref SortedList<int, string> categoryList, ref SortedList<int, int[]> colorList);
        public delegate int GetCategorySetting2Handler(ref SortedList<int, string> CategoryList, ref SortedList<int, int[]> ColorList);
        public delegate int GetCategorySettingHandler(ref SortedList<int, string> CategoryList);
        public delegate int GetControllerBasicSettingHandler(ref ControllerBasicSettingModel controllerBasicModel);
        public delegate int GetControllerCameraHandler(ref Collection<ControllerCameraNumberSettingModel> colControllerCameraSettingModel);
        public delegate int GetControllerCameraInfoRemoteHandler(int controllerCameraId, ref CameraModel cameraModel);
        public delegate int GetControllerCustomizeKeySettingHandler(ref List<ControllerCustomizeKeySettingModel> controllerCustomizeKeySettingModel);
        public delegate int GetControllerGroupHandler(ref Collection<ControllerGroupNumberSettingModel> colControllerGroupSettingModel);
        public delegate int GetControllerGroupInfoRemoteHandler(int controllerGroupId, ref CameraGroupModel cameraGroupModel);
        public delegate void GetControllerInfoHandler(ref ControllerSettingModel contInfo);
        public delegate int GetControllerSequenceHandler(ref Collection<ControllerSequenceNumberSettingModel> colControllerSequenceSettingModel);
        public delegate int GetControllerSequenceInfoRemoteHandler(int controllerSequenceId, ref SequenceListModel sequenceListData);
        /// <summary>
        /// short is the same type as the wrapper's Int16.
        /// </summary>
        public delegate int GetCroppingSettingInfoListRemoteHandler(ref List<CroppingInfoModel> croppingSettingInfo, short croppingType);
        /// <summary>
        /// ref is needed because DateTime is a value type.
        /// </summary>
        public delegate void GetDBSyncDtHandler(ref DateTime syncDBDt);
        public delegate int GetDatPeriodLogRemoteHandler(bool logAll, int logStatus, DateTime startDate, DateTime endDate, ref Collection<LogInfoModel> logData, ref int logCount);
        public delegate int GetDatePeriodLogRemoteHandler(bool logAll, int logStatus, ref Collection<LogInfoModel> logData, ref int logCount);
        /// <summary>
        /// An out parameter placed before the int input. The handler must assign it.
        /// </summary>
        public delegate int GetDewarpControlInfoForCameraIDHandler(out DewarpControlInfoModel dewarpControlInfoModel, int cameraId);
        public delegate int GetDispTextSettingHandler(ref DispTextSettingModel dispTextSettingModel);
        public delegate void GetDownLoadSettingHandler(ref DownLoadSettingModel downLoadSettingModel);
        public delegate void GetEquipmentAccessLevelInfoListHandler(ref SortedList<int, AccessLevelInfo> accessLevels);
        /// <summary>
        /// A ref DataTable allows the handler to return a new table.
        /// </summary>
        public delegate int GetEquipmentInfo2RemoteHandler(int equipmentId, ref DataTable equipmentInfoTable);
        public delegate int GetEquipmentInfoAllListHandler(ref Collection<EquipmentModel> equipmentsData);
        public delegate int GetEquipmentInfoList2Handler(ref Collection<EquipmentModel> equipments);
        /// <summary>
        /// short equipmentType matches the wrapper's Int16.
        /// </summary>
        public delegate int GetEquipmentInfoListHandler(short equipmentType, ref Collection<EquipmentModel> equipments);
        public delegate int GetEquipmentInfoRemoteHandler(int equipmentId, ref EquipmentModel equipmentData);
        public delegate int GetEquipmentListHandler(ref Collection<EquipmentModel> equipmentData);
        public delegate void GetErrorInfoSettingHandler(ref ErrorSettingModel errorInfo);
        public delegate int GetExDeviceLinkageHandler(ref List<ExDeviceLinkageModel> exDeviceLinkageInfo);
        public delegate int GetExDeviceLinkageInfoRemoteHandler(ref List<ExDeviceLinkageModel> exdeviceLinkageInfo);
        public delegate int GetExDeviceSettingHandler(ref ExDeviceSettingModel.ExDeviceSetting ExDeviceInfo);
        public delegate int GetExDeviceSettingInfoRemoteHandler(ref ExDeviceSettingModel.ExDeviceSetting exdeviceInfo);
        public delegate int GetExternalAccessLogHandler(ref ExternalAccessLogModel externalModel);
        public delegate int GetExternalCameraHandler(ref Collection<ExternalCameraNumberSettingModel> colExternalCameraSettingModel);
        public delegate int GetExternalCameraInfoRemoteHandler(int externalCameraId, ref CameraModel cameraModel);
        public delegate int GetExternalConnectionInfoHandler(ref ExternalConnInfoSettingModel externalModel);
        public delegate int GetExternalGroupHandler(ref Collection<ExternalGroupNumberSettingModel> colExternalGroupSettingModel);
        public delegate int GetExternalGroupInfoRemoteHandler(int externalGroupId, ref CameraGroupModel cameraGroupModel);
        public delegate int GetExternalSequenceHandler(ref Collection<ExternalSequenceNumberSettingModel> colExternalSequenceSettingModel);
        public delegate int GetExternalSequenceInfoRemoteHandler(int externalSequenceId, ref SequenceListModel sequenceListData);
        public delegate int GetExtractionAudioInfoHandler(ref Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo);
        /// <summary>
        /// Same signature as GetExtractionAudioInfoHandler, but a distinct type.
        /// </summary>
        public delegate int GetExtractionAudioInfoRemoteHandler(ref Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo);
        public delegate int GetFMServerCameraInfoHandler(ref EquipmentModel eqModel, ref ServerNodeInfoData svrInfo);
        public delegate int GetFMServerCameraList2RemoteHandler(ref Collection<FMSERVER_CAMERA_INFO> fmsCamInfoData);
        public delegate int GetFMServerCameraListRemoteHandler(int equipmentId, ref Collection<FMSERVER_CAMERA_INFO> fmsCamInfoData);
        /// <summary>
        /// A ref string returns the resolved address.
        /// </summary>
        public delegate int GetFMServerIPRemoteHandler(int eqID, int svrID, ref string ipAddress);
        public delegate int GetFMServerNodeListRemoteHandler(int eqID, ref FMServerInfoModel svrInfo);
        public delegate int GetFishEyeCropInfoListRemoteHandler(int cameraID, ref List<FishEyeCropInfoModel> fisheyeCropInfo);
        public delegate int GetGroupHierarchyInfoRemoteHandler(int targetID, ref List<HierarchySettingModel> hierarchySetting, ref List<HierarchyGroupModel> hierarchyGroup);
        public delegate int GetGroupListRemoteHandler(ref Collection<CameraGroupModel> cameraGroup);
        public delegate int GetGroupSettingHandler(ref Collection<GroupSettingModel> groupData);
        /// <summary>
        /// An out dictionary keyed by string.
        /// </summary>
        public delegate void GetHDDAdvancedSettingHandler(out Dictionary<string, List<HDDAdvancedSettingModel>> hddAdvancedSettingModelList);
        /// <summary>
        /// An out model. The handler must assign it.
        /// </summary>
        public delegate void GetHDDGetInfoSettingHandler(out HDDGetInfoSettingModel hddGetInfoSettingModel);
        /// <summary>
        /// Nullable dates allow either bound to be absent.
        /// </summary>
        public delegate void GetHDDRecordingInfoMatchesTheSearchConditionsHandler(List<int> equipmentIDList, int targetHDD, DateTime? startDate, DateTime? endDate, out List<HDDRecordingInfoDataModel> hddRecordingInfoDataList);
        /// <summary>
        /// Same filters as the recording query, with an out list of SMART data.
        /// </summary>
        public delegate void GetHDDSmartInfoMatchesTheSearchConditionsHandler(List<int> equipmentIDList, int targetHDD, DateTime? startDate, DateTime? endDate, out List<HDDSmartInfoDataModel> hddSmartInfoDataList);
        /// <summary>
        /// An out list. The handler must assign it.
        /// </summary>
        public delegate void GetHDDThresholdMessageSettingHandler(out List<HDDThresholdMessageSettingModel> hddThresholdMsgSettingModelList);
        public delegate int GetHardwareErrorLog2RemoteHandler(int[] logSequences, ref Collection<LogInfoModel> logData);
        public delegate int GetHardwareErrorLogRemoteHandler(bool logAll, ref Collection<LogInfoModel> logData);
        public delegate int GetHierarchyInfoRemoteHandler(int targetID, ref List<HierarchySettingModel> hierarchySetting, ref List<HierarchyCameraModel> hierarchyCamera);
        /// <summary>
        /// Only arrangeSeq identifies the icon.
        /// </summary>
        public delegate int GetIconImageHandler(int arrangeSeq, ref byte[] iconImage);
        /// <summary>
        /// Both mapSeq and arrangeSeq identify the icon.
        /// </summary>
        public delegate int GetIconImageSettingHandler(int mapSeq, int arrangeSeq, ref byte[] image);
        public delegate int GetIndividualGroupListForUserSeqRemoteHandler(int userSeq, ref Collection<IndividualGroupModel> individualGroup);
        public delegate void GetLayoutSettingHandler(ref List<LayoutSettingModel> layoutSettingModel);
        public delegate int GetLevelSettingHandler(ref Dictionary<int, LevelSettingModel> levelDateDictionary);
        public delegate void GetLiveMonitorInfoHandler(ref LiveMonitorSettingModel liveMonitorInfo);
        /// <summary>
        /// Returns a string directly, with no status code.
        /// </summary>
        public delegate string GetMacAddrFromRegisterHandler();
        public delegate int GetMailServerSettingHandler(ref MailServerSettingModel info);
        public delegate int GetMailSettingHandler(ref Collection<MailSettingData> mailList);
        public delegate int GetMapImageHandler(int sequenceSeq, ref byte[] mapImage);
        public delegate int GetMapImageSettingHandler(int mapSeq, ref byte[] image);
        public delegate int GetMapListHandler(ref Collection<MapMonitorInfoModel> mapData);
        public delegate int GetMapSettingHandler(ref Collection<MapSettingModel> mapData);
        public delegate void GetMaxMonitorSettingHandler(ref MaxMonitorSettingModel maxMonitorSettingModel);
        public delegate int GetMicLinkageInfo2Handler(ref Dictionary<int, NetworkMicModel> micLinkageCamInfo);
        /// <summary>
        /// The bool isMic is the last parameter, after the ref model.
        /// </summary>
        public delegate int GetMicLinkageInfoHandler(int camID, ref NetworkMicModel micLinkageCamInfo, bool isMic);
        public delegate int GetNetworkErrorLog2RemoteHandler(bool logAll, DateTime startDate, DateTime endDate, ref Collection<LogInfoModel> logData);
        public delegate int GetNetworkErrorLogRemoteHandler(bool logAll, ref Collection<LogInfoModel> logData);
        public delegate void GetNetworkInfoSettingHandler(ref NetworkSettingModel networkInfo);
        public delegate int GetNetworkMicInfoHandler(int networkMicID, ref EquipmentModel micInfo);
        public delegate int GetNetworkMicInfoListHandler(ref Collection<NetworkMicModel> networkMicsData);
        public delegate int GetOffLineEquipmentInfoAllListHandler(ref Collection<EquipmentModel> equipmentsData);
        public delegate void GetOriginalAlarmNotificationInfoHandler(ref OriginalAlarmSettingModel originalAlarmInfo);
        /// <summary>
        /// A SortedList whose values are lists.
        /// </summary>
        public delegate int GetPCMORInfoListHandler(ref SortedList<int, List<PCMORSettingModel>> pcMorList);
        public delegate int GetPCMORSettingDataHandler(ref List<PCMORSettingModel> pcMORsetting, int cameraID);
        public delegate int GetPOSInfoHandler(int eqID, ref Dictionary<int, POSLinkageCameraModel> posLinkCamList);
        public delegate int GetPOSInfoRemoteHandler(int equipmentID, ref List<POSLinkageCameraModel> posLinkCamInfo);
        public delegate int GetPcMorDispTextSettingHandler(ref DispTextSettingModel dispTextSettingModel);
        public delegate void GetPerformanceInfoHandler(ref PerformanceSettingModel perInfo);
        public delegate int GetPresetInfoListRemoteHandler(int cameraID, ref List<PresetInfoModel> presetInfo);
        public delegate void GetScheduleSettingHandler(int equipmentID, ref ScheduleDataModel sch);
        /// <summary>
        /// Type of a public field rather than an event.
        /// </summary>
        public delegate void GetSecureInfoHandler(ref SecureSettingModel secureInfo);
        public delegate int GetSelectNetworkMicSettingHandler(int networkMicId, ref NetworkMicModel NetworkMicInfo);
        public delegate int GetSequenceHierarchyInfoRemoteHandler(int targetID, ref List<HierarchySettingModel> hierarchySetting, ref List<HierarchySequenceModel> hierarchySequence);
        /// <summary>
        /// Used by two events, GetSequenceListODMSetting and GetSequenceListRemote.
        /// </summary>
        public delegate int GetSequenceListHandler(ref Collection<SequenceListModel> sequenceListData);
        public delegate int GetSequenceListODMHandler(ref Collection<SequenceListModel> sequenceListData);
        public delegate int GetSequenceListSettingHandler(ref Collection<SequenceSettingModel> sequenceList);
        public delegate int GetSequenceSettingGroupListHandler(int screenCount, ref Collection<GroupSettingModel> groupList);
        /// <summary>
        /// Zero-argument signature behind GetStatus.
        /// </summary>
        public delegate int GetStatausHandler();
        /// <summary>
        /// Returns bool, with the model passed by ref.
        /// </summary>
        public delegate bool GetSystemInfoHandler(ref BasicSettingModel _mBasicInfo);
        public delegate void GetSystemInfoSettingHandler(ref BasicSettingModel systemInfo);
        public delegate int GetSystemSettingHandler(ref SystemSettingModel systemSettingModel);
        public delegate void GetTimeSyncSettingHandler(int equipmentID, ref TimeSyncSettingDataModel timeSync);
        public delegate void GetTimelineServerSettingHandler(ref TimelineServerSettingModel TimelineServerSettingModel);
        public delegate int GetUserCheckInfoHandler(string userId);
        public delegate int GetUserInfoHandler(int userSeq, ref UserDataModel user);
        /// <summary>
        /// Element type UserDataModel separates it from GetUserListHandler.
        /// </summary>
        public delegate int GetUserList2Handler(ref Collection<UserDataModel> colAllUserDataModel, int maxUser);
        public delegate int GetUserListHandler(ref Collection<UserSettingDataModel> colUserDataModel, int maxUser);
        public delegate void InitializeCameraIdSpecifiedCameraHandler(int cameraId);
        public delegate void InitializeCameraIdSpecifiedMicHandler(int micId);
        public delegate int InsertRegistryTableExecTransHandler(RegistrySetting registry);
        /// <summary>
        /// The bool result comes with a ref int that returns the cropping type.
        /// </summary>
        public delegate bool JudgeAndGetCroppingTypeRemoteHandler(int cameraId, ref int croppingType);
        public delegate bool JudgeCroppingResolutionExistRemoteHandler(int camId, int resolutionWidth, int resolutionHeight);
        public delegate void LiveMonitorMaxCompensationHandler();
        /// <summary>
        /// Only the dataset is ref. userId is an input.
        /// </summary>
        public delegate bool LoadDataHandler(string userId, ref AccountDataSet _account);
        public delegate void OnStopRequestHandler();
        public delegate void ReportTypeLoadHandler();
        /// <summary>
        /// Backs the GetIvmdUserDefinedRemote field despite its Select name.
        /// </summary>
        public delegate void SelectIvmdUserDefinedHandler(ref List<IvmdUserDefinedModel> ivmdUserDefinedList, int count);
        public delegate int SetADSettingHandler(ADConnectModel adConnect);
        public delegate int SetAuxInfoListRemoteHandler(List<AuxInfoModel> auxInfo);
        public delegate int SetCalSettingHandler(List<CalServerSettingModel> calList);
        public delegate int SetControllerBasicSettingHandler(ControllerBasicSettingModel controllerBasicModel);
        public delegate int SetControllerCustomizeKeySettingHandler(List<ControllerCustomizeKeySettingModel> controllerCustomizeKeySettingModel);
        public delegate int SetCroppingResolutionRemoteHandler(CroppingResolutionModel croppingResolutionInfo);
        public delegate int SetCroppingSettingInfoListRemoteHandler(List<CroppingInfoModel> croppingSettingInfo);
        public delegate int SetCroppingTypeRemoteHandler(CroppingResolutionModel croppingResolutionInfo);
        public delegate int SetDewarpControlInfoHandler(DewarpControlInfoModel dewarpControlInfoModel);
        /// <summary>
        /// The bool updateFlg sits between the model and the ref duplication ID.
        /// </summary>
        public delegate int SetExDeviceLinkageHandler(ExDeviceLinkageModel exDeviceLinkageInfo, bool updateFlg, ref int duplicationID);
        public delegate int SetExDeviceSettingHandler(ExDeviceSettingModel.ExDeviceSetting ExDeviceInfo);
        public delegate int SetExternalAccessLogHandler(ExternalAccessLogModel externalModel);
        public delegate int SetExternalCameraHandler(Collection<ExternalCameraNumberSettingModel> colExternalCameraSettingModel);
        public delegate int SetExternalConnectionInfoHandler(ExternalConnInfoSettingModel externalModel);
        public delegate int SetExternalGroupHandler(Collection<ExternalGroupNumberSettingModel> colExternalGroupSettingModel);
        public delegate int SetExternalSequenceHandler(Collection<ExternalSequenceNumberSettingModel> colExternalSequenceSettingModel);
        public delegate int SetExtractionAudioInfoRemoteHandler(Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo);
        public delegate int SetFishEyeCropInfoListRemoteHandler(List<FishEyeCropInfoModel> fisheyeCropInfo);
        public delegate int SetGroupHierarchyInfoHandler(List<HierarchySettingModel> hierarchySetting, List<HierarchyGroupModel> hierarchyGroup);
        public delegate void SetHDDAdvancedSettingHandler(List<HDDAdvancedSettingModel> hddAdvancedSettingModelList);
        public delegate void SetHDDThresholdMessageSettingHandler(List<HDDThresholdMessageSettingModel> hddThresholdMsgSettingModelList);
        public delegate int SetHierarchyInfoHandler(List<HierarchySettingModel> hierarchySetting, List<HierarchyCameraModel> hierarchyCamera);
        /// <summary>
        /// Backs SetMacAddrToRegisterRemote. The type name spells Register differently from the
        /// event name.
        /// </summary>
        public delegate bool SetMacAddrToReigsterHandler(string macAddr);
        public delegate void SetNetworkMicSettingHandler(NetworkMicModel networkMic);
        public delegate int SetPCMORSettingDataHandler(List<PCMORSettingModel> pcMORsetting);
        public delegate int SetPresetInfoListRemoteHandler(List<PresetInfoModel> presetInfo);
        public delegate int SetSequenceHierarchyInfoHandler(List<HierarchySettingModel> hierarchySetting, List<HierarchySequenceModel> hierarchySequence);
        public delegate int UpdateAdminUserInfoHandler(AdminUserSettingModel adminUserInfo);
        public delegate void UpdateAlarmDeleteDialogHandler(int managementSeq, int alarmDeleteDialogEnable);
        public delegate void UpdateAlarmInfoHandler(AlarmSettingModel alarmInfo);
        public delegate int UpdateAlarmLinkageSettingHandler(AlarmLinkageModel groupData, ref int duplicationID);
        public delegate void UpdateAlarmLogRemoteHandler(int logSeq, int reportId, int sexId, int ageId, int groupId, string note, int countryId, int weekId, int resultId);
        public delegate void UpdateAutoDeleteInfoHandler(AutoDeleteSettingModel autoDeleInfo);
        /// <summary>
        /// Five int parameters, all positional.
        /// </summary>
        public delegate void UpdateAutoFSMonitorHandler(int managementSeq, int starterNum, int ageGenderEnable, int cautionFaceEnable, int alarmDeleteDialogEnable);
        public delegate int UpdateCapabilityToFishEyeHandler();
        public delegate int UpdateCategoryLinkageHandler(int categoryID, string categoryName, int r, int g, int b);
        public delegate int UpdateControllerCameraHandler(Collection<ControllerCameraNumberSettingModel> colControllerCameraSettingModel);
        public delegate int UpdateControllerGroupHandler(Collection<ControllerGroupNumberSettingModel> colControllerGroupSettingModel);
        public delegate void UpdateControllerInfoHandler(ControllerSettingModel contInfo);
        public delegate int UpdateControllerSequenceHandler(Collection<ControllerSequenceNumberSettingModel> colControllerSequenceSettingModel);
        public delegate void UpdateDBSyncDtHandler(DateTime syncDBDt);
        public delegate int UpdateDispTextSettingHandler(DispTextSettingModel dispTextSettingModel);
        public delegate void UpdateDownLoadSettingHandler(DownLoadSettingModel downLoadSettingModel);
        public delegate int UpdateEquipmentInfoHandler(ref EquipmentModel equipment);
        public delegate void UpdateErrorInfoHandler(ErrorSettingModel errorInfo);
        public delegate int UpdateFMServerInfoHandler(EquipmentModel equipment, ServerNodeInfoData svrInfo);
        public delegate int UpdateGroupSettingHandler(GroupSettingModel groupData);
        public delegate void UpdateHDDGetInfoSettingHandler(HDDGetInfoSettingModel hddGetInfoSettingModel);
        public delegate int UpdateIndependentEquipmentInfo2Handler(EquipmentModel equipment, ref int cameraId);
        public delegate int UpdateIndependentEquipmentInfoHandler(EquipmentModel equipment);
        public delegate int UpdateIndividualGroupSettingHandler(IndividualGroupSettingModel groupData);
        public delegate int UpdateIndividualGroupSettingOfListOfOrderHandler(List<IndividualGroupSettingModel> groupsData);
        /// <summary>
        /// Takes an array, so several models go in one call.
        /// </summary>
        public delegate void UpdateIvmdUserDefinedHandler(IvmdUserDefinedModel[] iudModel);
        public delegate void UpdateLayoutSettingHandler(List<LayoutSettingModel> layoutSettingModel);
        public delegate void UpdateLevelSettingHandler(Dictionary<int, LevelSettingModel> levelDateDictionary);
        public delegate void UpdateLiveMonitorInfoHandler(LiveMonitorSettingModel liveMonitorInfo);
        public delegate int UpdateLiveMonitorMaxHandler(int liveMonitorMax);
        public delegate int UpdateMailServerSettingHandler(MailServerSettingModel info);
        public delegate int UpdateMailSettingHandler(int id, string name, string mailAddr);
        public delegate void UpdateMapOrderHandler(List<MapSettingModel> mapData);
        public delegate int UpdateMapSettingHandler(List<MapSettingModel> mapData);
        public delegate void UpdateMaxMonitorSettingHandler(MaxMonitorSettingModel maxMonitorSettingModel);
        public delegate void UpdateMonitorUseFlgHandler();
        public delegate void UpdateNetworkInfoHandler(NetworkSettingModel networkInfo);
        public delegate void UpdateNetworkMicSettingHandler(NetworkMicModel networkMic);
        /// <summary>
        /// Only the equipment is ref.
        /// </summary>
        public delegate int UpdateOffLineEquipmentInfoHandler(ref EquipmentModel equipment, ScheduleDataModel sch, TimeSyncSettingDataModel timeSync, Dictionary<int, AdvancedSettingDataModel> advDic);
        public delegate int UpdateOffLineIndependentEquipmentInfoHandler(EquipmentModel equipment, Dictionary<int, AdvancedSettingDataModel> advancedDic);
        public delegate int UpdateOpeMonitorMaxHandler(int opeMonitorMax);
        public delegate void UpdateOriginalAlarmNotificationInfoHandler(OriginalAlarmSettingModel originalAlarmInfo);
        public delegate int UpdatePOSInfoHandler(EquipmentModel equipment, Dictionary<int, POSLinkageCameraModel> posLinkageCameraInfo);
        public delegate int UpdatePasswordHandler(string userId, string oldPassword, string newPassword);
        public delegate int UpdatePcMorDispTextSettingHandler(DispTextSettingModel dispTextSettingModel);
        public delegate void UpdatePerformanceInfoHandler(PerformanceSettingModel perInfo);
        /// <summary>
        /// Type of the public UpdateSecureInfoRemote field.
        /// </summary>
        public delegate void UpdateSecureInfoHandler(SecureSettingModel secureInfo);
        public delegate int UpdateSequenceInfoHandler(SequenceSettingModel sequenceData);
        public delegate void UpdateSystemInfoHandler(BasicSettingModel systemInfo);
        public delegate void UpdateTimelineServerSettingHandler(TimelineServerSettingModel TimelineServerSettingModel);
        public delegate int UpdateUserInfoHandler(UserSettingDataModel userData);
        /// <summary>
        /// Four ref ints after the two credential strings.
        /// </summary>
        public delegate int UserAuthenticationHandler(string userId, string password, ref int adminFlag, ref int startMonitorStatus, ref int startGroupSeq, ref int startSequenceSeq);
        /// <summary>
        /// Two ref ints: the admin flag and the user sequence.
        /// </summary>
        public delegate int UserAuthenticationSettingHandler(string userId, string password, ref int adminFlag, ref int userSeq);
        /// <summary>
        /// A dictionary keyed by string, with a bool result.
        /// </summary>
        public delegate bool WriteCapabilityInfoHandler(string fileName, Dictionary<string, CapabilityInfoItem> xmlInfoDictionary);
        /// <summary>
        /// A string-to-string dictionary, with a bool result.
        /// </summary>
        public delegate bool WriteCsvFilesHandler(Dictionary<string, string> outputData);
        #endregion
    }
}
