/*
 * Reads the PC monitoring settings through a SqlPCMORInfo helper and returns them as a sorted list
 * keyed by an int, with each key holding a list of PCMORSettingModel. GetPCMORInfoList runs the
 * helper's transaction, replaces the caller's ref argument with the helper's PCMORSettingInfo and
 * returns 0. Dispose releases the helper.
 */
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// PCモニタリング情報クラス
    /// </summary>
    public class PCMORInfo : IDisposable
    {
        #region 変数宣言

        /// <summary>ＤＢ接続汎用処理</summary>
        private SqlPCMORInfo _sqlPCMORSetting;

        #endregion

        #region コンストラクタ

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// -----------------------------------------------------------------------------
        public PCMORInfo()
        {
            APLog.Print("AsDB", APLog.LogLevel.TRACE, "PCMORInfo.PCMORInfo()");

            // 初期化
            this._sqlPCMORSetting = new SqlPCMORInfo();
        }
        #endregion

        #region PCモニタリング情報取得

        /// <summary>
        /// PCモニタリング情報取得
        /// </summary>
        /// <param name="pcMorList">PCモニタリング情報</param>
        /// <returns>取得結果</returns>
        public int GetPCMORInfoList(ref SortedList<int, List<PCMORSettingModel>> pcMorList)
        {
            APLog.Print("AsDB", APLog.LogLevel.TRACE, "PCMORInfo.GetPCMORInfoList()");
            // The helper's result is read only after ExecTransCommand returns, and the method
            // returns 0 on every path that reaches its end.
            SQLiteDBConnection.ExecTransCommand(this._sqlPCMORSetting.GetPCMORSettingInfo, 0, 1000, false);

            pcMorList = this._sqlPCMORSetting.PCMORSettingInfo;

            return 0;
        }
        #endregion

        #region IDisposable メンバ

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
                // The null check and the reset make a second Dispose a no-op.
                if (this._sqlPCMORSetting != null)
                {
                    this._sqlPCMORSetting.Dispose();
                    this._sqlPCMORSetting = null;
                }
            }
        }
        #endregion
    }
}
