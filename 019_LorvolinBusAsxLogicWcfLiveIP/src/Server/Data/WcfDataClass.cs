using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// WCF汎用通知データ (Notify / Request) と、専用データクラスを持たない通知のデリゲート定義
    /// </summary>
    [DataContract]
    public class WcfDataClass
    {
        /// <summary>汎用通知</summary>
        public delegate void DelegateNotifyEvent(WcfDataClass data);

        /// <summary>汎用要求 (応答を返す)</summary>
        public delegate object DelegateRequestEvent(WcfDataClass data);

        /// <summary>排他制御終了通知 (External / GUI / Event 共通)</summary>
        public delegate void DelegateEndExclusionCtlNtyEvent();

        /// <summary>映像取得開始/終了指令</summary>
        public delegate void DelegateSvAreaImageNtyEvent(bool val);

        /// <summary>取得停止指示</summary>
        public delegate void DelegateSvStopAllAreaNtyEvent(int val, bool isClose);

        /// <summary>カメラ情報テキスト表示</summary>
        public delegate void DelegateSvCamTextNtyEvent(string data);

        /// <summary>フルスクリーン</summary>
        public delegate void DelegateSvFullScreenNtyEvent(int val);

        /// <summary>レイアウト変更</summary>
        public delegate void DelegateSvCamLayoutNtyEvent(int val);

        /// <summary>アラーム連動開始時通知</summary>
        public delegate void DelegateSvAlarmLinkageNtyEvent(int val);

        /// <summary>シーケンス残り時間表示指令 (サーバ側)</summary>
        public delegate void DelegateSvSetSequenceTimerNtyEvent(int tabId);

        /// <summary>シーケンス残り時間通知 (クライアント側)</summary>
        public delegate void DelegateClSetSequenceTimerNtyEvent(int tabId);
    }
}
