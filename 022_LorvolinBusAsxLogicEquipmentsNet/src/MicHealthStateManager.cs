/*
 * Keeps one shared record of which network mics are linked to which cameras, and whether each mic
 * and each linked camera is alive. SetHealthStateInitialize rebuilds the three dictionaries from
 * the database, marking every linked mic and camera alive. It only fills them when the mic-info
 * permission is granted. GetMicID and GetCamID then look the linkage up in either direction, and
 * the two health dictionaries are exposed for callers to read and update.
 */
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic
{
    /// <summary>
    /// 外付けマイクの生存通知を管理するクラス
    /// </summary>
    public class MicHealthStateManager
    {
        /// <summary>
        /// マイク情報取得コマンド名
        /// CommandAuth.config の Command_Name 属性値
        /// </summary>
        private const string COMMAND_TYPE_NETWORK_MIC_NFO = "NetworkMicInfo";

        /// <summary>
        /// マイクマネージャインスタンス
        /// </summary>
        private static MicHealthStateManager _instance;

        /// <summary>
        /// カメラマイクリンク情報
        /// </summary>
        /// <remarks>key:カメラID</remarks>
        private Dictionary<int, NetworkMicModel> _linkageInfo = new Dictionary<int, NetworkMicModel>();
        /// <summary>
        /// 現在のマイク生存状態を管理する辞書
        /// </summary>
        private Dictionary<int, bool> _micHealth = new Dictionary<int, bool>();
        /// <summary>
        /// 現在のリンクカメラ生存状態を管理する辞書
        /// </summary>
        private Dictionary<int, bool> _linkCamHealth = new Dictionary<int, bool>();
        
        /// <summary>
        /// 現在のマイク生存状態を管理する辞書
        /// </summary>
        public Dictionary<int, bool> MicHealth
        {
            get { return _micHealth; }
            // The assigned dictionary becomes the one that SetHealthStateInitialize clears and
            // refills on its next call.
            set { _micHealth = value; }
        }

        /// <summary>
        /// 現在のリンクカメラ生存状態を管理する辞書
        /// </summary>
        public Dictionary<int, bool> CamHealth
        {
            get { return _linkCamHealth; }
            set { _linkCamHealth = value; }
        }

        /// <summary>
        /// マイクマネージャインスタンス
        /// </summary>
        public static MicHealthStateManager Instance
        {
            get
            {
                // The single instance is created on the first read of this property and returned
                // on every later read.
                if (_instance == null)
                {
                    _instance = new MicHealthStateManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// コンストラクタをprivateにしてシングルトンに
        /// </summary>
        /// <remarks></remarks>
        private MicHealthStateManager()
        {
            APLog.Print("MicHealthStateManager", APLog.LogLevel.Debug, "MicHealthStateManager()");
        }

        #region GetMicIDメソッド
        /// <summary>
        /// 指定したカメラにリンクしたマイクのIDを返す
        /// </summary>
        /// <param name="camID">指定するカメラのID</param>
        /// <param name="micID">指定したカメラにリンクしたマイクのID</param>
        /// <returns>該当するカメラがあればtrue、そうでなければfalse</returns>
        /// <remarks></remarks>
        public bool GetMicID(int camID, out int micID)
        {
            APLog.Print("MicHealthStateManager", APLog.LogLevel.Debug, "GetMicID()");

            bool result = false;
            micID = 0;

            // Linkage keys are camera IDs, so this is a direct lookup; an unknown camera gives
            // false and micID 0.
            if (_linkageInfo.ContainsKey(camID))
            {
                micID = _linkageInfo[camID].NetworkMicId;
                result = true;
            }

            return result;
        }
        #endregion //GetMicIDメソッド

        #region GetCamIDメソッド
        /// <summary>
        /// 指定したマイクにリンクしたカメラのIDを返す
        /// </summary>
        /// <param name="micID">指定するマイクのID</param>
        /// <param name="camID">指定したマイクを持つカメラのID</param>
        /// <remarks></remarks>
        public void GetCamID(int micID, out int camID)
        {
            APLog.Print("MicHealthStateManager", APLog.LogLevel.Debug, "GetCamID()");

            camID = 0;

            // Scans the links in enumeration order and returns the first camera linked to the mic,
            // so a mic with several cameras yields just one; camID stays 0 when nothing matches.
            foreach (KeyValuePair<int, NetworkMicModel> pair in _linkageInfo)
            {
                if (pair.Value.NetworkMicId == micID)
                {
                    camID = pair.Value.LinkageCameraId;
                    return;
                }
            }
        }
        #endregion

        #region SetHealthStateInitializeメソッド
        /// <summary>
        /// 生存状態管理用辞書の初期設定を行う
        /// </summary>
        /// <remarks></remarks>
        public void SetHealthStateInitialize()
        {
            APLog.Print("MicHealthStateManager", APLog.LogLevel.Debug, "SetHealthStateInitialize()");

            // All three dictionaries are emptied first, so a missing permission or a failed
            // database read leaves no links and no health entries.
            _micHealth.Clear();
            _linkCamHealth.Clear();
            _linkageInfo.Clear();

            //マイク参照権限がない場合音声をOFFにする
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(
                COMMAND_TYPE_NETWORK_MIC_NFO, null, out commandInfo);

            if (commandInfo != null
                && commandInfo.CommandStatus == CommandStatus.Ok) //権限がある
            {
                Dictionary<int, NetworkMicModel> data = null;
                if (ASDBRemoteObjectManager.Instance.ASDB.GetMicLinkageInfo(
                    ref data) == 0)
                {
                    foreach (KeyValuePair<int, NetworkMicModel> pair in data)
                    {
                        // A mic or camera that appears in several links gets a single entry, which
                        // starts as alive (true).
                        if (!_micHealth.ContainsKey(pair.Value.NetworkMicId))
                        {
                            _micHealth.Add(pair.Value.NetworkMicId, true);
                        }

                        if (!_linkCamHealth.ContainsKey(pair.Value.LinkageCameraId))
                        {
                            _linkCamHealth.Add(pair.Value.LinkageCameraId, true);
                        }
                    }
                    // The database's own dictionary object becomes the linkage table.
                    _linkageInfo = data;
                }
            }
        }
        #endregion
    }
}
