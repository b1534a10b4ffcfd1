/*
 * Runs the bulk recovery-information reads for ASDB and ASTLDB through a SqlRecoveryInfo helper
 * and reports whether data came back. Each Get method creates a new helper, runs one transaction
 * through SQLiteDBConnection.ExecTransCommand, and returns 1 when the helper's RecoveryInfo is
 * null, otherwise 0. The helper exists only after a Get call, so Dispose checks for null.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    public class RecoveryInfo : IDisposable
    {
        #region 変数宣言

        /// <summary>ＤＢ接続汎用処理</summary>
        private SqlRecoveryInfo _sqlRecoveryInfo;

        #endregion

        #region コンストラクタ
        /// -----------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// -----------------------------------------------------------------------------
        public RecoveryInfo()
        {
            // No helper is created here; _sqlRecoveryInfo stays null until GetASDBRecoveryInfo or
            // GetASTLDBRecoveryInfo runs.
            APLog.Print("AsDB", APLog.LogLevel.TRACE, "RecoveryInfo.RecoveryInfo()");
        }
        #endregion

        #region リカバリー情報(ASDB)一括取得

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// リカバリー情報(ASDB)一括取得
        /// </summary>
        /// <returns>取得状態</returns>
        /// -----------------------------------------------------------------------------
        public int GetASDBRecoveryInfo()
        {
            APLog.Print("AsDB", APLog.LogLevel.TRACE, "RecoveryInfo.GetASDBRecoveryInfo()");

            // 初期化
            this._sqlRecoveryInfo = new SqlRecoveryInfo();
            SQLiteDBConnection.ExecTransCommand(this._sqlRecoveryInfo.GetASDBRecoveryInfo, 0, 1000, false);
            // Example: a transaction that leaves RecoveryInfo null gives 1, and any non-null value
            // gives 0.
            if (this._sqlRecoveryInfo.RecoveryInfo == null)
            {
                return 1;
            }

            return 0;
        }
        #endregion

        #region リカバリー情報(ASTLDB)一括取得

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// リカバリー情報(ASTLDB)一括取得
        /// </summary>
        /// <returns>取得状態</returns>
        /// -----------------------------------------------------------------------------
        public int GetASTLDBRecoveryInfo()
        {
            APLog.Print("AsDB", APLog.LogLevel.TRACE, "RecoveryInfo.GetASTLDBRecoveryInfo()");

            // 初期化
            this._sqlRecoveryInfo = new SqlRecoveryInfo();
            // This differs from GetASDBRecoveryInfo only in the helper method it runs; each call
            // replaces the field with a new helper.
            SQLiteDBConnection.ExecTransCommand(this._sqlRecoveryInfo.GetASTLDBRecoveryInfo, 0, 1000, false);
            if (this._sqlRecoveryInfo.RecoveryInfo == null)
            {
                return 1;
            }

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
                // The null check matters here because Dispose may run before any Get method has
                // created the helper.
                if (this._sqlRecoveryInfo != null)
                {
                    this._sqlRecoveryInfo.Dispose();
                    this._sqlRecoveryInfo = null;
                }
            }
        }

        #endregion
    }
}
