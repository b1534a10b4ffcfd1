namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// 再生モード取得・字幕取得CGIの結果（TextCgiRetAnalyzer が作成）
    /// </summary>
    public class TextCgiRet
    {
        public TextCgiRet()
        {
            // -1 は再生モード未取得
            PlayMode = -1;
        }

        /// <summary>再生モード（4:録画中 5:録画一時停止…）</summary>
        public int PlayMode { get; set; }

        /// <summary>字幕</summary>
        public string Text { get; set; }
    }
}
