namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// イベント区分
    /// </summary>
    public enum EventType : int
    {
        /// <summary>
        /// 手動
        /// </summary>
        Man = 0,
        /// <summary>
        /// ｽｹｼﾞｭｰﾙ
        /// </summary>
        Sch = 1,
        /// <summary>
        /// カメラアラーム
        /// </summary>
        Cam = 2,
        /// <summary>
        /// COM
        /// </summary>
        Com = 3,
        /// <summary>
        /// 端ｻｲﾄ
        /// </summary>
        Trm = 4,
        /// <summary>
        /// 非常通報
        /// </summary>
        Emr = 5,
        /// <summary>
        /// ﾌﾟﾘﾚｺｰﾀﾞ
        /// </summary>
        Pre = 6,
        /// <summary>
        /// ﾛｽﾃｺｰﾘﾝｸﾞ
        /// </summary>
        Los = 7,
        /// <summary>
        /// SDｶｰﾄﾞ
        /// </summary>
        Sd = 8,
        /// <summary>
        /// 動体検出
        /// </summary>
        Vmd = 9,
        /// <summary>
        /// 付加録画
        /// </summary>
        Evl = 10,
        /// <summary>
        /// ｺﾝﾌｨｸﾞ情報更新
        /// </summary>
        Cmt = 11,
        /// <summary>
        /// カメラ登録画面
        /// </summary>
        Crm = 12,
        /// <summary>
        /// ｶｽｹｰﾄﾞ呼び出し
        /// </summary>
        Cst = 13,
        /// <summary>
        /// ﾚｺｰﾀﾞ登録削除
        /// </summary>
        Cdr = 14,
        /// <summary>
        /// 共通ｻｰﾊﾞ登録変更削除
        /// </summary>
        Ctr = 15,
        /// <summary>
        /// 切り替え
        /// </summary>
        Sw = 16,
        /// <summary>
        /// 不明
        /// </summary>
        Unk = -1

    }
}
