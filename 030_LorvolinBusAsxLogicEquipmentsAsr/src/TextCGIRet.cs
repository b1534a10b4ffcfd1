/*
 * Holds a play mode and a text value together as one CGI result.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// モード管理Cgi結果格納用クラス
    /// </summary>
    public class TextCgiRet
    {
        /// <summary>
        /// モードプロパティ
        /// </summary>
        private int _playMode;

        public int PlayMode
        {
            get 
            { 
                return _playMode; 
            }

            set 
            {
                _playMode = value;
            }
        }
       
        /// <summary>
        /// 操作記録プロパティ
        /// </summary>
        private string _text;

        public string Text
        {
            get 
            {
                return _text; 
            }

            set
            {
                _text = value;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public TextCgiRet()
        {
            // PlayMode starts at -1 until a caller sets it; Text starts null.
            _playMode = -1;
        }

    }
}
