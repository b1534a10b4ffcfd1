namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// レコーダーへのログオン（UID取得）の結果
    /// </summary>
    public enum LogOnResult
    {
        /// <summary>ログオン成功（UID取得）</summary>
        LoginSucceed = 0,
        /// <summary>不明なエラー（認証失敗を含む）</summary>
        FailUnknown,
        /// <summary>HTTP応答がエラー（回線切断）</summary>
        FailLineDisconnect,
        /// <summary>TCP接続できない</summary>
        FailTCPConnect,
        /// <summary>過負荷</summary>
        FailExcess,
        /// <summary>ユーザー重複</summary>
        FailDoubleUser,
        /// <summary>ネットワーク能力不足</summary>
        FailNwImpossible,
        /// <summary>ホスト重複</summary>
        FailDoubleHost,
        /// <summary>システム障害</summary>
        FailSystemProblem,
    }

    /// <summary>
    /// レコーダーへのログオン条件
    /// </summary>
    public enum LogOnCondition
    {
        /// <summary>条件なし</summary>
        None = 0,
    }
}
