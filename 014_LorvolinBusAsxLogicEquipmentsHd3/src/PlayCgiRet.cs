/*
 * Holds the outcome of a playback CGI: the play mode, starting at -1 until a value is set, and
 * whether it was obtained.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// 再生CGIの結果（PlayCgiRetAnalyzer が作成）
    /// </summary>
    public class PlayCgiRet
    {
        public PlayCgiRet()
        {
            // -1 は再生モード未取得
            PlayMode = -1;
        }

        /// <summary>再生モード</summary>
        public int PlayMode { get; set; }

        /// <summary>再生モードを取得できた</summary>
        public bool CgiRet { get; set; }
    }
}
