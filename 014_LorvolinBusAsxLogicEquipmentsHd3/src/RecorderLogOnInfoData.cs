/*
 * Carries the result of one HD300 log-on step from RecorderLogOnCgiRetAnalyzer to
 * RecorderLogOnCgiSender: whether authentication is needed and its key, the recorder UID, and the
 * log-on result.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>マスク機器ログオン毎の取得データ</summary>
    internal class RecorderLogOnInfoData
    {
        /// <summary>機器UID</summary>
        private string _recUId;
        /// <summary>認証有無</summary>
        private bool _attestationFlg;
        /// <summary>暗号化するためのキー</summary>
        private string _keyCode;
        /// <summary>ログオン処理の処理結果</summary>
        private LogOnResult _loginResult;

        public string RecUID
        {
            get
            {
                return this._recUId;
            }

            set
            {
                this._recUId = value;
            }
        }

        public bool AttestationFlg
        {
            get
            {
                return this._attestationFlg;
            }

            set
            {
                this._attestationFlg = value;
            }
        }

        public string KeyCode
        {
            get
            {
                return this._keyCode;
            }

            set
            {
                this._keyCode = value;
            }
        }

        public LogOnResult LoginResult
        {
            get
            {
                return this._loginResult;
            }

            set
            {
                this._loginResult = value;
            }
        }

        /// <summary>コンストラクタ</summary>
        public RecorderLogOnInfoData()
        {
            // Starts as FailUnknown, so a reply that sets nothing reads as an unknown failure;
            // AttestationFlg starts false and the strings start null.
            this.LoginResult = LogOnResult.FailUnknown;
        }
    }
}
