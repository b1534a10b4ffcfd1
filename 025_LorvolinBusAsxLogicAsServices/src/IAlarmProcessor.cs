using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラームプロセッサを実装するためのインタフェースです。
    /// </summary>
    internal interface IAlarmProcessor
    {
        /// <summary>
        /// 受信データの処理
        /// </summary>
        /// <param name="receivedDataInfo">処理対象の受信データ</param>
        /// <param name="map">通知マップ利用時はfalse、それ以外はtrue</param>
        void Process(ReceivedDataInfo receivedDataInfo, bool map);

        /// <summary>
        /// 受信データの処理可能判定
        /// </summary>
        /// <param name="receivedDataInfo">受信データ</param>
        /// <returns>処理可能であれば true を返す。処理不可能であれば false を返す。</returns>
        bool CanProcess(ReceivedDataInfo receivedDataInfo);
    }
}
