/*
 * Runs a health check against an FMServer for one equipment entry and exposes that equipment's
 * stored health result and its configured retry count. The constructor keeps the equipment as
 * IndependEquipment and parses HealthCheckCgiRetry from it. ExecuteHealthCheck then uses the
 * equipment's host and HTTP port to look up the health-check URL, posts a JSON request, and maps
 * the returned header's status and error code to a HealthCheckStatus. The check runs only when the
 * caller asks for it and the one-ring license option is present; otherwise Normal is returned.
 * HealthCheckResult reads and writes the value held on the equipment, not in this component, and
 * ExecuteHealthCheck does not set it.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using ASM970.control.GUI.FMPanel.FaceMatching.Utilitys;
using Lorvolin.Bus.Asx.Logic.Equipments.MasterCommon;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FMServer
{
    /// <summary>
    /// ヘルスチェック実行コンポーネントです。
    /// </summary>
    public class HealthCheckComponent : IHealthCheck, ICommand
    {
        #region フィールド
        /// <summary>
        /// 機器管理用インスタンス。
        /// </summary>
        private IndependEquipment _equipment = null;

        /// <summary>
        /// ヘルスチェックCGIリトライ回数
        /// </summary>
        private int _cgiRetry;
        #region 定数
        /// <summary>
        /// CGI呼出しリトライ数
        /// </summary>
        private const int RETRY_NUM = 1;

        /// <summary>
        /// リトライ時スリープ時間
        /// </summary>
        private const int SLEEP_TIME = 6000;
        #endregion
        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// 
        /// <param name="equipment">
        /// IEquipment | 機器の情報を格納したクラス |
        ///</param>
        public HealthCheckComponent(IEquipment equipment)
        {
            APLog.Print("HealthCheck", APLog.LogLevel.DEBUG, "HealthCheckComponent.HealthCheckComponent()");

            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }

            // The cast throws InvalidCastException for any other IEquipment implementation.
            // HostName, HttpPort and HealthCheckResult are all read through this cast reference.
            _equipment = (IndependEquipment)equipment;
            // int.Parse throws if the setting text is null or not an integer, so construction
            // fails rather than falling back to a default.
            _cgiRetry = int.Parse(equipment.GetInfo("HealthCheckCgiRetry", null));
        }

        /// <summary>
        /// ヘルスチェック実行を行う
        /// </summary>
        /// <param name="value">ヘルスチェック処理実行/非実行フラグ（0:実行しない、1:実行する）</param>
        /// <param name="healthCheckParams">ヘルスチェック用パラメータ情報</param>
        /// <returns>ヘルスチェック処理実行状態（0:説明なし、1:異常なし、2:情報取得中、3:その他エラー、4:認証不備、5:証明書期限切れ、6:コモンネーム不一致、7:接続拒否）</returns>
        public HealthCheckStatus ExecuteHealthCheck(int value, Dictionary<string, object> healthCheckParams)
        {
            APLog.Print("HealthCheck", APLog.LogLevel.DEBUG, "FMServer.HealthCheckComponent.ExecHealthCheck() START");

            // Acquiring is what gets returned if every attempt ends in an exception or in a
            // response that matches none of the checks below.
            HealthCheckStatus status = HealthCheckStatus.Acquiring;

            // Without the OptOneRingSystem license option, the caller's flag is forced to 0, so no
            // request is sent and Normal is returned.
            if (!ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.OptOneRingSystem))
            {
                value = 0;
            }
            if (value == 1)
            {
                // With RETRY_NUM at 1, the loop makes at most two attempts, for i = 0 and i = 1.
                for (int i = 0; i <= RETRY_NUM; i++)
                {
                    try
                    {
                        // The URL is looked up on every attempt, using the equipment's host and
                        // port and the key "ifurl-helthcheck" exactly as spelled.
                        string urlString = FMServerDataManager.Instance.GetFMServerCGIInfo(_equipment.HostName, _equipment.HttpPort, "ifurl-helthcheck");
                        //リクエストjsonの生成
                        JsonUtil JU = new JsonUtil(false);
                        string requestJson = JU.CreateJsonForServerInfo(-1);
                        //インターフェイスヘッダ
                        InterfaceHeader ifHeader = new InterfaceHeader();
                        //リクエスト
                        JU.PostJson(urlString, requestJson, ifHeader, true);
                        // PostJson fills ifHeader. RES_OK in XStatus takes priority, then the
                        // error codes are tested in order, and the refused-connection case is read
                        // from XStatus, not XErrorCode. A response that matches none of these
                        // leaves status unchanged.
                        if (FaceMatchingConst.RES_OK == ifHeader.XStatus[0])
                        {
                            status = HealthCheckStatus.Normal;    
                        }
                        else if(ifHeader.XErrorCode[0] == FaceMatchingConst.REG_FACE_CERTIFICATION_ERROS)
                        {
                            status = HealthCheckStatus.Unauthorized;
                        }
                        else if(ifHeader.XErrorCode[0] == FaceMatchingConst.REG_FACE_EXPIRED_DATE)
                        {
                            status = HealthCheckStatus.ExpiredValidityDate;
                        }
                        else if(ifHeader.XErrorCode[0] == FaceMatchingConst.REG_FACE_NAME_MISMATCH)
                        {
                            status = HealthCheckStatus.CommonNameMismatched;
                        }
                        else if(ifHeader.XStatus[0] == FaceMatchingConst.REG_FACE_HTTPS_CONNECTION_REFUSED)
                        {
                            status = HealthCheckStatus.ConnectionDeny;
                        }
                    }
                    catch (Exception exc)
                    {
                        // Any exception is logged and swallowed, leaving status as it was, so the
                        // attempt falls through to the retry branch below.
                        APLog.Print("HealthCheck", APLog.LogLevel.DEBUG, "FMServer.HealthCheckComponent.ExecHealthCheck() ★Exception e=" + exc.ToString());
                    }

                    // Any definite answer, good or bad, ends the loop. Only a still-Acquiring
                    // status leads to another attempt.
                    if (status == HealthCheckStatus.Normal ||
                        status == HealthCheckStatus.Unauthorized ||
                        status == HealthCheckStatus.ExpiredValidityDate ||
                        status == HealthCheckStatus.CommonNameMismatched ||
                        status == HealthCheckStatus.ConnectionDeny)
                    {
                        //トリプルステータスが正常・正常以外のステータス発生時は処理終了。
                        break;
                    }
                    else
                    {
                        // The 6000 ms wait happens only after the first attempt. After the second
                        // attempt the loop just ends, so the worst case adds a single 6-second
                        // pause.
                        if (i <= 0)
                        {
                            Thread.Sleep(SLEEP_TIME);
                        }

                        APLog.Print("HealthCheck", APLog.LogLevel.DEBUG, "FMServer.HealthCheckComponent.ExecHealthCheck() count = " + i);
                    }
                }
            }
            else
            {
                //健全性チェックを実施しない場合、ステータスは正常を設定
                status = HealthCheckStatus.Normal;
            }

            APLog.Print("HealthCheck", APLog.LogLevel.DEBUG, "FMServer.HealthCheckComponent.ExecHealthCheck() END");

            return status;
        }

        /// <summary>
        /// サーバー健全性状態
        /// </summary>
        public HealthCheckStatus HealthCheckResult
        {
            get
            {
                // The value lives on the equipment object, so anything else holding the same
                // equipment sees what is set here.
                return _equipment.HealthCheckResult;
            }
            set
            {
                _equipment.HealthCheckResult = value;
            }
        }
        #region プロパティ
        /// <summary>
        /// ヘルスチェックCGIリトライ回数を返却します。
        /// <returns>ヘルスチェックCGIリトライ回数を返却します</returns>
        /// </summary>
        public int HealthCheckReTry
        {
            get
            {
                // This is the value parsed from HealthCheckCgiRetry in the constructor; nothing
                // else in this class reassigns it.
                return _cgiRetry;
            }
        }
        #endregion
        #endregion
    }
}
