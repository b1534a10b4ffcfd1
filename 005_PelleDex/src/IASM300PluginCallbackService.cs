using System.ServiceModel;

namespace PelleDex
{
    /// <summary>
    /// StarGClinet側にコールバック処理させるメソッド郡 WCF定義
    /// すべてのメソッドはBasicHttpを使用しwindowsのWCFから利用できるようにすること
    /// </summary>
    public interface IASM300PluginCallbackService
    {
        /// <summary>
        /// EXTERNALCGIからマスタ報告（動画用）
        /// </summary>
        /// <param name="msg">通知メッセージの格納場所</param>
        /// <param name="err">エラーメッセージの格納場所</param>
        /// <returns>
        /// 終了ステータス
        /// 0X00：正常終了
        /// 0X01：msg取得不可
        /// 0X02：msg不正
        /// 0X03：err取得不可
        /// 0X04：err不正
        /// </returns>
        [OperationContract]
        int NotifyClientExternalCGI(string msg, out string err);

        /// <summary>
        /// StarGClinetに対してDisplay要求
        /// ※アイコン移動、フォルダ移動、保存・名前つけて保存
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void NotifyClientDisplay();

        /// <summary>
        /// StarGClinetに対して設定画面要求
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void NotifyClientSettingChange();

        /// <summary>
        /// StarGClinetに対してズーム倍率変更報告
        /// </summary>
        /// <param name="scale">倍率</param>
        [OperationContract(IsOneWay = true)]
        void NotifyClientScalingChange(double scale);

        /// <summary>
        ///  StarGClinetに対してキル通知
        /// </summary>
        [OperationContract]
        void TerminateProcess();

    }
}
