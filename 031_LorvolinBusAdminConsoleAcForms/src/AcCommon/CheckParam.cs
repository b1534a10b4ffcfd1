/*
 * The static checks return int codes (IpFormat 5, 6 or 1; IpValid and ProtocolPortNum 0 or 1;
 * IsSetupNameFormat 0 or 10), while the account checks are instance methods returning bool.
 * IpFormat checks the text form, and IpValid checks the int form that ConvertIp produces.
 */
using System;
using System.IO;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 入力値の検査：IP アドレス（ConvertIp の int 形式）、ポート番号、機器アカウント、設定ファイル名。
    /// </summary>
    public class CheckParam
    {
        /// <summary>IpFormat：4 つの 0～255 の数値</summary>
        public const int IP_FORMAT_NOERROR = 5;
        /// <summary>IpFormat：4 欄とも空</summary>
        public const int IP_FORMAT_ALLCLEAR = 6;
        /// <summary>IpFormat：書式の誤り</summary>
        public const int IP_FORMAT_ERROR = 1;

        /// <summary>IpValid/ProtocolPortNum：正常</summary>
        public const int RET_OK = 0;
        /// <summary>IpValid/ProtocolPortNum：値の誤り</summary>
        public const int RET_INVALID = 1;

        /// <summary>IsSetupNameFormat：名前の形式が違う</summary>
        public const int SETUP_NAME_ERROR = 10;

        /// <summary>
        /// "a.b.c.d" の書式検査。4 欄が 0～255 の数値なら 5、4 欄とも空なら 6、それ以外は 1。
        /// </summary>
        public static int IpFormat(string ip)
        {
            // Null counts as empty; "1.2.3" splits into 3 parts and "1.2.3.4.5" into 5, and both
            // are format errors.
            string[] parts = (ip ?? string.Empty).Split('.');
            if (4 != parts.Length)
            {
                return IP_FORMAT_ERROR;
            }
            // Tested before the per-part loop, so "..." (four empty parts) is the all-clear case,
            // while "1..3.4" is an error.
            if (parts.All(p => 0 == p.Length))
            {
                return IP_FORMAT_ALLCLEAR;
            }
            foreach (string p in parts)
            {
                int n;
                // The length and digit tests reject "+1", "1234" and " 1" before parsing; "010"
                // passes as 10, and "256" fails the range check.
                if (0 == p.Length || 3 < p.Length || !p.All(char.IsDigit) || !int.TryParse(p, out n) || 255 < n)
                {
                    return IP_FORMAT_ERROR;
                }
            }
            return IP_FORMAT_NOERROR;
        }

        /// <summary>
        /// 機器アドレス（ConvertIp.ToInt の値）の検査。0.x.x.x、マルチキャスト・予約（224 以上）は誤り。
        /// mask が 0 でなければ、ネットワーク部・ブロードキャストのアドレスと、gw が別ネットワークのときも誤り。
        /// </summary>
        public static int IpValid(int ip, int mask, int gw, int mode)
        {
            byte[] b = ConvertIp.ToByteArray(ip);
            if (0 == b[0] || 224 <= b[0])
            {
                return RET_INVALID;
            }
            if (0 != mask)
            {
                int host = ip & ~mask;
                if (0 == host || ~mask == host)
                {
                    return RET_INVALID;
                }
                if (0 != gw && (gw & mask) != (ip & mask))
                {
                    return RET_INVALID;
                }
            }
            return RET_OK;
        }

        /// <summary>ポート番号（1～65535、予約番号以外）の検査</summary>
        public static int ProtocolPortNum(int port, params int[] reserved)
        {
            if (port < 1 || 65535 < port)
            {
                return RET_INVALID;
            }
            if (null != reserved && reserved.Contains(port))
            {
                return RET_INVALID;
            }
            return RET_OK;
        }

        /// <summary>
        /// 設定ファイル名 "型番_名前.bin" を '_' で分けて split に返す。分けられなければ 10。
        /// </summary>
        public static int IsSetupNameFormat(string fileName, ref string[] split)
        {
            string name = Path.GetFileNameWithoutExtension(fileName ?? string.Empty);
            // "ABC_Room1.bin" gives {"ABC", "Room1"}, while "ABC.bin", "ABC_.bin" and "_x.bin"
            // return 10; more underscores give more parts and still pass.
            split = name.Split('_');
            if (split.Length < 2 || split.Any(s => 0 == s.Length))
            {
                return SETUP_NAME_ERROR;
            }
            return RET_OK;
        }

        /// <summary>機器アクセスのユーザー名：1～32 文字の半角英数字と許可記号</summary>
        public bool CheckDeviceAccessUserName(string name)
        {
            return CheckChars(name, 1, 32, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
        }

        /// <summary>機器アクセスのパスワード：1～32 文字の半角英数字と許可記号</summary>
        public bool CheckDeviceAccessPassword(string password)
        {
            return CheckChars(password, 1, 32, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
        }

        private static bool CheckChars(string text, int min, int max, string signs)
        {
            if (null == text || text.Length < min || max < text.Length)
            {
                return false;
            }
            // Only ASCII letters and digits pass the first test, because char.IsLetterOrDigit
            // alone would also accept letters outside ASCII; any other character must appear in
            // signs.
            return text.All(c => (c < 0x80 && char.IsLetterOrDigit(c)) || 0 <= signs.IndexOf(c));
        }
    }
}
