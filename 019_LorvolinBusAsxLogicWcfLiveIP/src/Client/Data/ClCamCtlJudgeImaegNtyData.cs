using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// 監視側へのPre実行判定画像送信データ
    /// </summary>
    [DataContract]
    public class ClCamCtlJudgeImaegNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClCamCtlJudgeImaegNtyEvent(ClCamCtlJudgeImaegNtyData.MethodType type, ClCamCtlJudgeImaegNtyData data);

        /// <summary>
        /// プリセット判定データを含む
        /// </summary>
        [DataMember]
        public bool judgeImage = false;

        /// <summary>
        /// 制御種別列挙体
        /// </summary>
        public enum MethodType
        {
            /// <summary>プリセット判定</summary>
            REGISTRATION_PRESET,
            /// <summary>プリセット判定メソッド(CU950向け)</summary>
            REGISTRATION_PRESET_CU950,
            /// <summary>プライバシーゾーン送信完了通知</summary>
            PRIVACYMODE_ON,
            /// <summary>プライバシーゾーン送信完了通知</summary>
            PRIVACYMODE_OFF,
            /// <summary>オートバックフォーカス開始通知</summary>
            AUTOBACKFOCUS_START,
            /// <summary>SuperDynamic-ON/OFF送信完了通知</summary>
            SUPERDYNAMIC_ON,
            /// <summary>SuperDynamic-ON/OFF送信完了通知</summary>
            SUPERDYNAMIC_OFF,
            /// <summary>逆光補正-ON送信完了通知</summary>
            COMPENSATION_ON,
            /// <summary>逆光補正-OFF送信完了通知</summary>
            COMPENSATION_OFF,
            /// <summary>逆光補正-強度変更送信完了通知</summary>
            COMPENSATION_CHANGE,
            /// <summary>逆光補正-リセット送信完了通知</summary>
            COMPENSATION_RESET
        }
    }
}
