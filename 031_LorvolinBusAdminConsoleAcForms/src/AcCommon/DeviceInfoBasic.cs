/*
 * Describes one device: its kind, model, address, ports, account and last result. It maps between
 * a kind plus model number and a model name through fixed per-kind name tables. ModelName returns
 * a name set explicitly, otherwise it looks one up from DevType and ModelNo, so an unknown model
 * with no name set gives an empty string. TargetDeviceInfo and TargetDeviceInfoVersionUp add
 * progress, failover and pre-update version state. InfoIpAddr pairs a packed ConvertIp int with an
 * HTTP port.
 */
using System;
using System.Net;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 機器一覧の 1 台：種類（SystemAdmin.eSaDeviceKinds の値）・機種番号・機種名、アドレス、ポート、アカウント、
    /// 処理結果（PingControl などの集約エラーコード）。機種名を設定していなければ機種表の名前を返す。
    /// </summary>
    [Serializable]
    public class DeviceInfoBasic
    {
        // 機種番号 → 機種名（種類ごと）。SystemAdmin のレコーダー・カメラの列挙に揃える。
        private static readonly string[] s_recorderNames = { "NX100", "NX200", "NX300", "NX400", "NV300", "NV250", "NV200", "NX100S", "NX200S", "NX300S", "DMR-XE300" };
        /// <summary>
        /// In each table the array index is the model number within that kind; for example, Camera
        /// model number 1 is the second camera entry.
        /// </summary>
        private static readonly string[] s_cameraNames = { "CAM-BOX-HD", "CAM-DOME-4K", "CAM-FISHEYE" };
        private static readonly string[] s_decoderNames = { "DEC-4" };

        /// <summary>
        /// Name set explicitly; null or empty means the getter falls back to the table lookup.
        /// </summary>
        private string m_modelName;

        /// <summary>
        /// -1 means unset; cast to eSaDeviceKinds it is None, which Names maps to an empty table,
        /// so the lookup fails.
        /// </summary>
        public int DevType { get; set; } = -1;
        public int ModelNo { get; set; } = -1;

        public string ModelName
        {
            get
            {
                if (!string.IsNullOrEmpty(m_modelName))
                {
                    return m_modelName;
                }
                string name = string.Empty;
                // If the lookup fails, name keeps its empty starting value.
                ChangeModelNoToModelName((SystemAdmin.eSaDeviceKinds)DevType, ModelNo, ref name);
                return name;
            }
            set { m_modelName = value; }
        }

        /// <summary>
        /// IPAddress.Any until the address is set.
        /// </summary>
        public IPAddress IpAddress { get; set; } = IPAddress.Any;
        public byte[] MacAddr { get; set; } = new byte[6];
        public string Version { get; set; } = string.Empty;
        public string SerialNo { get; set; } = string.Empty;
        public string UserName { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public int HttpPort { get; set; } = 80;
        public int FtpPort { get; set; } = 21;
        public int TelnetPort { get; set; } = 23;
        public bool Https { get; set; }
        /// <summary>処理結果（-1 は未処理）</summary>
        public int Result { get; set; } = -1;

        /// <summary>
        /// Only Recorder, Camera and Decorder have tables; every other kind gets an empty array, so
        /// lookups for Encoder, PP20 or None always fail.
        /// </summary>
        private static string[] Names(SystemAdmin.eSaDeviceKinds kind)
        {
            switch (kind)
            {
                case SystemAdmin.eSaDeviceKinds.Recorder:
                    return s_recorderNames;
                case SystemAdmin.eSaDeviceKinds.Camera:
                    return s_cameraNames;
                case SystemAdmin.eSaDeviceKinds.Decorder:
                    return s_decoderNames;
                default:
                    return new string[0];
            }
        }

        /// <summary>機種名から種類と機種番号を引く。表になければ false。</summary>
        public static bool ChangeModelNo(string modelName, ref int devType, ref int modelNo)
        {
            // Kinds are searched in the order Recorder, Camera, Decorder, so a name that appeared
            // in two tables would resolve to the earlier kind.
            foreach (SystemAdmin.eSaDeviceKinds kind in new[] { SystemAdmin.eSaDeviceKinds.Recorder, SystemAdmin.eSaDeviceKinds.Camera, SystemAdmin.eSaDeviceKinds.Decorder })
            {
                // Exact, case-sensitive match; a null modelName matches no entry.
                int n = Array.IndexOf(Names(kind), modelName);
                if (0 <= n)
                {
                    devType = (int)kind;
                    modelNo = n;
                    return true;
                }
            }
            return false;
        }

        /// <summary>種類と機種番号から機種名を引く。表になければ false で、modelName はそのまま。</summary>
        public static bool ChangeModelNoToModelName(SystemAdmin.eSaDeviceKinds kind, int modelNo, ref string modelName)
        {
            string[] names = Names(kind);
            // Rejects negative numbers and numbers past the end of the table; for example, Camera
            // with modelNo 3 fails because only indexes 0 to 2 exist.
            if (modelNo < 0 || names.Length <= modelNo)
            {
                return false;
            }
            modelName = names[modelNo];
            return true;
        }

        /// <summary>NX シリーズのレコーダーか</summary>
        public static bool IsModelRecorderNx(SystemAdmin.ModelRecorder model)
        {
            // Checks the enum value range, so values 1 through 4 are true and MODEL_REC_UNKNOWN
            // (0) is false.
            return SystemAdmin.ModelRecorder.MODEL_REC_NX100 <= model && model <= SystemAdmin.ModelRecorder.MODEL_REC_NX400;
        }
    }

    /// <summary>
    /// 処理対象の機器（機器一覧の行の Tag）：DeviceInfoBasic に進捗状態とフェイルオーバー状態を加えたもの。
    /// </summary>
    [Serializable]
    public class TargetDeviceInfo : DeviceInfoBasic
    {
        /// <summary>
        /// A new target starts in the Start progress state.
        /// </summary>
        public SystemAdmin.eProgressDeviceStates DeviceState { get; set; } = SystemAdmin.eProgressDeviceStates.Start;
        /// <summary>フェイルオーバー状態（0 はフェイルオーバー中）</summary>
        public int FailOverState { get; set; } = -1;
    }

    /// <summary>
    /// バージョンアップ対象の機器：更新前のバージョンを持つ。
    /// </summary>
    [Serializable]
    public class TargetDeviceInfoVersionUp : TargetDeviceInfo
    {
        public string PreVersion { get; set; } = string.Empty;
    }

    /// <summary>
    /// 機器の IPv4 アドレス（ConvertIp の int 形式）と HTTP ポート。
    /// </summary>
    public class InfoIpAddr
    {
        public InfoIpAddr()
        {
        }

        /// <summary>
        /// Takes the packed int form produced by ConvertIp.ToInt.
        /// </summary>
        public InfoIpAddr(int ipAddr)
        {
            IpAddr = ipAddr;
        }

        public int IpAddr { get; set; }
        /// <summary>
        /// Defaults to 80 unless a caller sets another port.
        /// </summary>
        public int HttpPortNo { get; set; } = 80;
    }
}
