/*
 * Runs the SQLite reads behind the external-device setting and linkage lookups and hands back what
 * the SqlExDeviceInfo helper collected. Each Get method executes one helper transaction through
 * SQLiteDBConnection.ExecTransCommand, then copies the helper's result property into the ref
 * argument and returns 0. Dispose releases the helper.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 外部デバイス情報クラス(別スレッド処理用)
    /// </summary>
    public class ExDeviceInfoModuleSub
    {
        #region 変数宣言

        /// <summary>ＤＢ接続汎用処理</summary>
        private SqlExDeviceInfo _sqlExDeviceSetting;

        #endregion

        #region コンストラクタ

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// -----------------------------------------------------------------------------
        public ExDeviceInfoModuleSub()
        {
            APLog.Print("AsDB", APLog.LogLevel.TRACE, "ExDeviceInfoModule.ExDeviceInfoModule()");

            // 初期化
            this._sqlExDeviceSetting = new SqlExDeviceInfo();
        }
        #endregion

        #region インターフェース実装

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // 各マネージド リソースの明示的な破棄
            // アンマネージド リソースは子クラスで実装
            if (disposing)
            {
                // The null check and the reset keep a repeated Dispose from disposing the helper
                // twice.
                if (this._sqlExDeviceSetting != null)
                {
                    this._sqlExDeviceSetting.Dispose();
                    this._sqlExDeviceSetting = null;
                }
            }
        }
        #endregion

        #region 外部デバイス情報取得

        /// <summary>
        /// 外部デバイス情報取得
        /// </summary>
        /// <param name="exdeviceInfo">外部デバイス情報</param>
        /// <returns>取得結果</returns>
        public int GetExDeviceSettingInfo(ref ExDeviceSetting exdeviceInfo)
        {
            APLog.Print("AsDB", APLog.LogLevel.TRACE, "ExDeviceInfoModule.GetExDeviceSettingInfo()");

            // The helper method is passed as a delegate. Its result lands in ExDeviceSettingInfo,
            // which is read only after the transaction call returns, and the method returns 0 on
            // every path that reaches its end.
            SQLiteDBConnection.ExecTransCommand(this._sqlExDeviceSetting.GetExDeviceSettingExecTrans, 0, 1000, false);

            exdeviceInfo = this._sqlExDeviceSetting.ExDeviceSettingInfo;

            return 0;
        }
        #endregion

        #region 外部デバイス連携情報取得

        /// <summary>
        /// 外部デバイス連携情報取得
        /// </summary>
        /// <param name="exdeviceLinkageInfo">外部デバイス連携情報</param>
        /// <returns>取得結果</returns>
        public int GetExDeviceLinkageInfo(ref List<ExDeviceLinkageModel> exdeviceLinkageInfo)
        {
            APLog.Print("AsDB", APLog.LogLevel.TRACE, "ExDeviceInfoModule.GetExDeviceLinkageInfo()");
            // Same pattern as above: the ref list is replaced by the helper's ExDeviceLinkageInfo,
            // not filled in place, so the list object the caller passed in is left untouched.
            SQLiteDBConnection.ExecTransCommand(this._sqlExDeviceSetting.GetExDeviceLinkageExecTrans, 0, 1000, false);

            exdeviceLinkageInfo = _sqlExDeviceSetting.ExDeviceLinkageInfo;

            return 0;
        }
        #endregion
    }
}
