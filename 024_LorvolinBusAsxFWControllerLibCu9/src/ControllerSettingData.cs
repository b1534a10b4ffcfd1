/*
 * Bundles the connection settings: a communication mode, an IP address, a communication key, and a
 * dictionary mapping key letters to custom shift-up and shift-down functions. The fields are set
 * only in the constructor and exposed through getters. Cu950Controller.Start passes the whole
 * object to the read/write timer and to Cu950KeyConvert, which reads the mode and the dictionary
 * on every push-switch message.
 */
using System.Collections.Generic;
using System.Net;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// 設定データクラス
    /// </summary>
    public class ControllerSettingData
    {
        /// <summary>
        /// 登録済みキー情報クラス
        /// </summary>
        public class CustomizeKey
        {
            /// <summary>Shiftキーアップ時の動作</summary>
            public Cu950Function shiftUp;                   // Shiftキーアップ時の動作
            /// <summary>Shiftキーダウン時の動作</summary>
            public Cu950Function shiftDown;                 // Shiftキーダウン時の動作       
        }

        /// <summary>
        /// 通信モード列挙型
        /// </summary>
        public enum Mode
        {
            /// <summary>
            /// Only CU950 makes Cu950KeyConvert ignore the customize dictionary; CU980 and CU980CH
            /// both look a letter up in it first.
            /// </summary>
            CU980,
            CU980CH,
            CU950,
        }

        private Mode _communicationMode;                // 通信モード	                 	
        private System.Net.IPAddress _cu980IpAddress;   // CU980のIPアドレス
        private string _communicationKey;               // CU980CH通信用のキー
        /// <summary>
        /// Keyed by the single key letter taken from a push-switch message, for example "K".
        /// </summary>
        private Dictionary<string, CustomizeKey> _customizeKeyList;// 登録済みキー情報要素の配列

        /// <summary>
        /// 通信モードを参照
        /// </summary>
        public Mode CommunicationMode
        {
            get { return _communicationMode; }
        }

        /// <summary>
        /// CU980のIPアドレスを参照
        /// </summary>
        public System.Net.IPAddress Cu980IpAddress
        {
            get { return _cu980IpAddress; }
        }

        /// <summary>
        /// CU980CH接続時の通信キーを参照
        /// </summary>
        public string CommunicationKey
        {
            get { return _communicationKey; }
        }

        /// <summary>
        /// 登録済みキー情報要素の配列を参照
        /// </summary>
        public Dictionary<string, CustomizeKey> CustomizeKeyList
        {
            get { return _customizeKeyList; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="communicationMode">通信モード</param>
        /// <param name="cu980IpAddress">CU980のIPアドレス</param>
        /// <param name="communicationKey">CU980CH接続時の通信キー</param>
        /// <param name="customizeKeyList">カスタマイズしたキーリスト</param>
        public ControllerSettingData(Mode communicationMode, IPAddress cu980IpAddress, string communicationKey, Dictionary<string, CustomizeKey> customizeKeyList)
        {
            _communicationMode = communicationMode;
            _cu980IpAddress = cu980IpAddress;
            _communicationKey = communicationKey;
            // The caller's dictionary is stored by reference, not copied, so later edits by the
            // caller show up in key conversion. Null is accepted here, but Cu950KeyConvert calls
            // ContainsKey on it in CU980 and CU980CH modes.
            _customizeKeyList = customizeKeyList; // 登録済みキー情報要素の配列
        }
    }
}
