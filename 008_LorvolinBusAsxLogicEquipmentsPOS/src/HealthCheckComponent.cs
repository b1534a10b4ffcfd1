/*
 * Decides whether a POS transaction database is alive by reading a heartbeat timestamp and
 * comparing it with the one seen on the previous check. The constructor takes its timeouts and
 * check interval from the POS equipment type whose catalog name matches the equipment, and a retry
 * count from the equipment itself. ExecuteHealthCheck queries at most once per interval, making up
 * to two tries with a pause after a failed first try, and between intervals returns the last
 * result. One database handle is created lazily and reused across calls. Dispose releases that
 * handle, and a later check opens a new one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
    /// <summary>
    /// ヘルスチェックコンポーネント
    /// </summary>
    public class HealthCheckComponent : IHealthCheck, ICommand, IDisposable
    {
        #region メンバー変数

        /// <summary>
        /// 実行用設備インスタンス
        /// </summary>
        IndependEquipment _equipment = null;

        // Timeout Type
        private const string TYPE_TIMEOUT = "ConnectionTimeout";
        // Command Timeout Type
        private const string TYPE_COMMAND_TIMEOUT = "CommandTimeout";
        // Span Type
        private const string TYPE_SPAN = "HealthCheckSpan";

        // リトライ回数
        private const int RETRY_NUM = 1;
        // スリープ時間
        private const int SLEEP_TIME = 6000;

        #endregion

        #region メンバー変数

        // Timeout
        private int _connectionTimeout = 5;

        // Command Timeout
        private int _commandTimeout = 150;

        // Span
        private readonly TimeSpan CHECK_SPAN = new TimeSpan(0, 0, 0);

        // ヘルスチェック時間
        private DateTime _lastCheckDateTime = DateTime.MinValue;

        // ヘルスチェックリトライ回数
        private int _cgiRetry;

        // CGI結果取得
        private HealthCheckStatus _cgiRet;

        // SQLコネクション変数
        private SqlPOSInfo _posInfo = null;

        /// <summary>
        /// Heartbeat timestamp from the previous successful read. It starts at DateTime.MinValue,
        /// so the first reading above that counts as progress.
        /// </summary>
        private DateTime _lastDateTime;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HealthCheckComponent(IEquipment equipment)
        {
            APLog.Print("POS", APLog.LogLevel.Debug, "HealthCheckComponent.HealthCheckComponent()");

            if (equipment == null)
            {
                throw new System.ArgumentNullException("equipment");
            }

            // Throws InvalidCastException unless the equipment is an IndependEquipment. The loop
            // below also casts it to POSComponent to read its catalog name.
            _equipment = (IndependEquipment)equipment;

            // Get Time
            Collection<EquipmentType> types = EquipmentManager.Instance.FindEquipmentTypeCollection("POS");
            // If no POS type matches the catalog name, the defaults stay in force: 5, 150 and a
            // zero span. A zero span means every call runs a check.
            // A type without a CommandTimeout uses its ConnectionTimeout for commands too.
            for (int i = 0; i < types.Count; i++)
            {
                // The string comparison is exact and case-sensitive, and the first matching type
                // wins.
                if (types[i].CatalogName == ((POSComponent)_equipment).CatalogName)
                {
                    _connectionTimeout = System.Convert.ToInt32(types[i].GetInfo(TYPE_TIMEOUT));
                    _commandTimeout = System.Convert.ToInt32(types[i].GetInfo(TYPE_COMMAND_TIMEOUT) ?? types[i].GetInfo(TYPE_TIMEOUT));
                    // The span is in whole seconds. A setting of 60 means a query at most once a
                    // minute, and a missing setting converts to 0.
                    CHECK_SPAN = new TimeSpan(0, 0, System.Convert.ToInt32(types[i].GetInfo(TYPE_SPAN)));
                    APLog.Print("POS", APLog.LogLevel.Info, "HealthCheckComponent.HealthCheckComponent() Connection Timeout = " + _connectionTimeout + ", Command Timeout" + _commandTimeout + ", Span = " + CHECK_SPAN);
                    break;
                }
            }
            // int.Parse throws when the setting is absent or not numeric, so the equipment must
            // carry HealthCheckCgiRetry.
            _cgiRetry = int.Parse(equipment.GetInfo("HealthCheckCgiRetry", null));
        }

        /// <summary>
        /// ヘルスチェック
        /// </summary>
        /// <param name="value"></param>
        /// <param name="healthCheckParams"></param>
        /// <returns></returns>
        public HealthCheckStatus ExecuteHealthCheck(int value, Dictionary<string, object> healthCheckParams)
        {
            APLog.Print("POS", APLog.LogLevel.Debug, "HealthCheckComponent.ExecHealthCheck() START");

            // Without the EZMonitor license option, every call reports Normal without touching the
            // database.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.EZMonitor) == false)
            {
                value = 0;
            }

            // Any value other than 1 falls to the else branch and reports Normal.
            if (value == 1)
            {
                // Span時間経ったら
                if (DateTime.Now - _lastCheckDateTime >= CHECK_SPAN)
                {
                    // count takes the values 0 and 1, giving at most two attempts per interval.
                    for (int count = 0; count <= RETRY_NUM; count++)
                    {
                        try
                        {
                            // The handle is created once and kept after a failure, so the retry
                            // reuses the same instance. Only Dispose clears it.
                            if (_posInfo == null)
                            {
                                _posInfo = new SqlPOSInfo(_equipment.HostName, _equipment.UserName, _equipment.Password, _connectionTimeout, _commandTimeout);
                            }
                            DateTime postGreHealthStatus = _posInfo.GetPOSHealthInfo();
                            // Example: a previous reading of 10:00:00 and a new one of 10:00:05
                            // gives Normal, while 10:00:00 again gives NoProgress. A MinValue
                            // reading after a non-MinValue one, or a reading older than the
                            // previous one, matches neither branch. In that case _cgiRet keeps the
                            // result of the previous check.
                            if (postGreHealthStatus != DateTime.MinValue && _lastDateTime < postGreHealthStatus)
                            {
                                _cgiRet = HealthCheckStatus.Normal;
                            }
                            else if (postGreHealthStatus == _lastDateTime)
                            {
                                _cgiRet = HealthCheckStatus.NoProgress;
                            }
                            // Every successful read is stored, including MinValue or older ones,
                            // so the next comparison is against the latest reading.
                            _lastDateTime = postGreHealthStatus;
                        }
                        catch (System.Exception ex)
                        {
                            APLog.Print("POS", APLog.LogLevel.Error, "HealthCheckComponent.ExecHealthCheck() ★Exception e = " + ex.Message + ", StackTarace = " + ex.StackTrace);
                            // A failed read leaves _lastDateTime unchanged.
                            _cgiRet = HealthCheckStatus.Error;
                        }

                        // 成功 or retry無し = ループを抜ける
                        if (_cgiRet != HealthCheckStatus.Error)
                        {
                            // Any result other than Error ends the loop after that try.
                            break;
                        }

                        // Only the first failure waits 6000 ms before the second try. After a
                        // second failure the loop ends without waiting.
                        if (count <= 0)
                        {
                            Thread.Sleep(SLEEP_TIME);
                        }
                        APLog.Print("POS", APLog.LogLevel.Error, "HealthCheckComponent.ExecHealthCheck() count = " + count);
                    }
                    // This is set after the loop whatever the outcome. A failed check therefore
                    // also starts a new interval, and its Error is returned until the span elapses
                    // again.
                    _lastCheckDateTime = DateTime.Now;
                }
            }
            else
            {
                _cgiRet = HealthCheckStatus.Normal;
            }
            APLog.Print("POS", APLog.LogLevel.Debug, "HealthCheckComponent.ExecHealthCheck() END:Result = " + _cgiRet);

            // Between intervals this is the stored result of the last check. Before any check has
            // run, it is the default value of HealthCheckStatus.
            return _cgiRet;
        }

        #region プロパティ

        /// <summary>
        /// HealthCheckResult
        /// </summary>
        public HealthCheckStatus HealthCheckResult
        {
            // Reads and writes the equipment's stored result. ExecuteHealthCheck does not set it.
            get { return _equipment.HealthCheckResult; }
            set { _equipment.HealthCheckResult = value; }
        }

        /// <summary>
        /// HealthCheckReTry
        /// </summary>
        public int HealthCheckReTry
        {
            // This is the value parsed from the equipment's HealthCheckCgiRetry setting in the
            // constructor.
            get { return _cgiRetry; }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Dispose処理
        /// </summary>
        public void Dispose()
        {
            APLog.Print("POS", APLog.LogLevel.Debug, "HealthCheckComponent.Dispose()");
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose本処理
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            APLog.Print("POS", APLog.LogLevel.Debug, "HealthCheckComponent.Dispose() disposing = " + disposing.ToString());

            // DB接続中のインスタンスは破棄する
            if (_posInfo != null)
            {
                // The disposing flag is not consulted, so the handle is released on every call.
                // Nulling it makes a second Dispose skip the release and lets a later check
                // reconnect.
                _posInfo.Dispose();
                _posInfo = null;
            }

        }

        #endregion
    }
}
