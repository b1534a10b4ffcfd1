/*
 * Defines the catalog-query interfaces and the result types they return. Each result class derives
 * from CatalogInfoDataBase, so every reply carries a CatalogInfoCallCgiResult next to its payload,
 * and the payload may be null or empty when only the result is known. HdrInfoItem describes one
 * channel and is reused for network microphones, and GetInfoData follows the same pattern for the
 * server info query. All result types are marked Serializable, so a whole result, items included,
 * can go through a serializer as one object graph.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 機器情報（カタログ）取得コマンド
    /// </summary>
    public interface ICatalogInfo
    {
        /// <summary>チャンネル（カメラ）情報</summary>
        HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName,
            GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac);
        /// <summary>サマータイム情報</summary>
        SummerInfoData GetSummerInfo(HttpConnection connection);
        /// <summary>端末情報</summary>
        TerminalInfoData GetTerminalInfo(HttpConnection connection);
        /// <summary>サーバノード情報</summary>
        ServerNodeInfoData GetNodeInfo(HttpConnection connection);
        /// <summary>ネットワークマイク情報</summary>
        NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac);
        /// <summary>フェイルオーバー情報</summary>
        FailOverInfoData GetFailOverInfo(HttpConnection connection);
    }

    /// <summary>
    /// カタログ取得CGIの結果（成功の綴りはすべて同じ値）
    /// </summary>
    public enum CatalogInfoCallCgiResult
    {
        /// <summary>
        /// Success is 0 and the spellings after it are aliases of 0, so any of them compares equal
        /// to a successful result.
        /// </summary>
        Success = 0,
        /// <summary>
        /// Because aliases share a value, ToString on a result may print any of its names, so logs
        /// cannot rely on which spelling appears; a switch can also use only one label per value.
        /// </summary>
        CALL_SUCCES = Success, Ok = Success, Normal = Success, Successful = Success,
        /// <summary>
        /// Implicit numbering continues from the last member, so Error is 1 and CGI_RESULT_ERROR is
        /// also 1.
        /// </summary>
        Error,
        CGI_RESULT_ERROR = Error,
        /// <summary>
        /// Retry is 2, ParamErr and ParameterErr are 3, and each member after that counts up by
        /// one, ending with CloverIDInvalidError at 12.
        /// </summary>
        Retry,
        ParamErr,
        ParameterErr = ParamErr,
        QueryErr,
        RequestOutOfRange,
        DwnNumberErr,
        OtherErr,
        IPCameraAccessErr,
        TransactionDBConnectError,
        AddTerminalError,
        CloverIDDuplicationError,
        CloverIDInvalidError,
    }

    /// <summary>
    /// カタログ取得結果の共通部
    /// </summary>
    [Serializable]
    public abstract class CatalogInfoDataBase
    {
        /// <summary>
        /// Protected, so only the result classes below create it, each passing its result first.
        /// </summary>
        protected CatalogInfoDataBase(CatalogInfoCallCgiResult result)
        {
            Result = result;
        }

        /// <summary>結果</summary>
        public CatalogInfoCallCgiResult Result { get; set; }
    }

    /// <summary>
    /// セキュア通信情報の取得条件
    /// </summary>
    [Serializable]
    public class GetSecureInfoData
    {
    }

    /// <summary>
    /// チャンネル（カメラ）情報
    /// </summary>
    [Serializable]
    public class HdrInfoData : CatalogInfoDataBase
    {
        public HdrInfoData(CatalogInfoCallCgiResult result, Collection<HdrInfoItem> items)
            : base(result)
        {
            // Stored as given; null is accepted.
            Items = items;
        }

        /// <summary>チャンネル毎の情報</summary>
        public Collection<HdrInfoItem> Items { get; set; }
    }

    /// <summary>
    /// チャンネル（カメラ）1件の情報
    /// </summary>
    [Serializable]
    public class HdrInfoItem
    {
        /// <summary>
        /// Short form: catalogName fills both BaseCatalogName and CatalogName, CameraName becomes
        /// empty, and the remaining fields keep their defaults (Port 0, strings null).
        /// </summary>
        public HdrInfoItem(short channel, string dispCatalogName, string catalogName)
            : this(channel, dispCatalogName, catalogName, catalogName, string.Empty)
        {
        }

        public HdrInfoItem(short channel, string dispCatalogName, string baseCatalogName, string catalogName, string cameraName)
        {
            Channel = channel;
            DispCatalogName = dispCatalogName;
            BaseCatalogName = baseCatalogName;
            CatalogName = catalogName;
            CameraName = cameraName;
        }

        /// <summary>
        /// Full form: the name fields go through the five-argument constructor first, then the rest
        /// are set here.
        /// </summary>
        public HdrInfoItem(short channel, string cameraName, string macAddress, string status, string dispCatalogName,
            string catalogName, string key, string port, string baseCatalogName, string version, string serialNo,
            string ipAddress, string time, string extension, short current, short reserve)
            : this(channel, dispCatalogName, baseCatalogName, catalogName, cameraName)
        {
            MacAddress = macAddress;
            Status = status;
            Key = key;
            int portNo;
            // Port text is parsed as an integer: "80" and " 80 " give 80, while null, empty,
            // non-numeric or out-of-range text such as "99999999999" gives -1. The short
            // constructors leave Port at 0, not -1.
            Port = int.TryParse(port, out portNo) ? portNo : -1;
            Version = version;
            SerialNo = serialNo;
            IPAddress = ipAddress;
            Time = time;
            Extension = extension;
            Current = current;
            Reserve = reserve;
        }

        public short Channel { get; set; }
        public string DispCatalogName { get; set; }
        public string BaseCatalogName { get; set; }
        public string CatalogName { get; set; }
        public string CameraName { get; set; }
        public string MacAddress { get; set; }
        public string Status { get; set; }
        public string Key { get; set; }
        /// <summary>ポート（端末ID、チャンネル番号。数値でなければ -1）</summary>
        public int Port { get; set; }
        public string Version { get; set; }
        public string SerialNo { get; set; }
        public string IPAddress { get; set; }
        public string Time { get; set; }
        public string Extension { get; set; }
        public short Current { get; set; }
        public short Reserve { get; set; }
    }

    /// <summary>
    /// サマータイム情報
    /// </summary>
    [Serializable]
    public class SummerInfoData : CatalogInfoDataBase
    {
        /// <summary>
        /// Leaves Item null, so callers check Result or Item before reading the settings.
        /// </summary>
        public SummerInfoData(CatalogInfoCallCgiResult result)
            : this(result, null)
        {
        }

        public SummerInfoData(CatalogInfoCallCgiResult result, SummerInfoItem item)
            : base(result)
        {
            Item = item;
        }

        public SummerInfoItem Item { get; set; }
    }

    /// <summary>
    /// サマータイム設定（タイムゾーン、開始時刻、開始／終了日時の10組、地域毎のタイムゾーン）
    /// </summary>
    [Serializable]
    public class SummerInfoItem
    {
        /// <summary>
        /// Leaves every property null.
        /// </summary>
        public SummerInfoItem()
        {
        }

        /// <summary>
        /// The arrays are kept by reference, so later changes by the caller show in this item; no
        /// lengths are checked.
        /// </summary>
        public SummerInfoItem(string timeZone, string summerTime, string[][] summerOn, string[][] summerOff, string[] timeZones)
        {
            TimeZone = timeZone;
            SummerTime = summerTime;
            SummerOn = summerOn;
            SummerOff = summerOff;
            TimeZones = timeZones;
        }

        public string TimeZone { get; set; }
        public string SummerTime { get; set; }
        public string[][] SummerOn { get; set; }
        public string[][] SummerOff { get; set; }
        public string[] TimeZones { get; set; }
    }

    /// <summary>
    /// 端末情報
    /// </summary>
    [Serializable]
    public class TerminalInfoData : CatalogInfoDataBase
    {
        /// <summary>
        /// Leaves Terminals null; NetworkMicInfoData and FailOverInfoData have the same result-only
        /// form that leaves their Items null.
        /// </summary>
        public TerminalInfoData(CatalogInfoCallCgiResult result)
            : this(result, null)
        {
        }

        public TerminalInfoData(CatalogInfoCallCgiResult result, Collection<string> terminals)
            : base(result)
        {
            Terminals = terminals;
        }

        public Collection<string> Terminals { get; set; }
    }

    /// <summary>
    /// サーバノード情報
    /// </summary>
    [Serializable]
    public class ServerNodeInfoData : CatalogInfoDataBase
    {
        /// <summary>
        /// Unlike the other result-only constructors, this one fills Items with an empty collection
        /// and the strings with empty text, so Items can be enumerated without a null check.
        /// </summary>
        public ServerNodeInfoData(CatalogInfoCallCgiResult result)
            : this(result, new Collection<ServerNodeInfoItem>(), string.Empty, 0, 0, string.Empty, 0, string.Empty)
        {
        }

        /// <summary>
        /// Sets every property except IFVersion, which stays 0 until assigned.
        /// </summary>
        public ServerNodeInfoData(CatalogInfoCallCgiResult result, Collection<ServerNodeInfoItem> items, string version,
            int serverTime, int emergency, string reserve, int authentication, string license)
            : base(result)
        {
            Items = items;
            Version = version;
            ServerTime = serverTime;
            Emergency = emergency;
            Reserve = reserve;
            Authentication = authentication;
            License = license;
        }

        public Collection<ServerNodeInfoItem> Items { get; set; }
        public string Version { get; set; }
        public int ServerTime { get; set; }
        public int Emergency { get; set; }
        public string Reserve { get; set; }
        public int Authentication { get; set; }
        public string License { get; set; }
        /// <summary>インタフェースのバージョン</summary>
        public int IFVersion { get; set; }
    }

    /// <summary>
    /// サーバノード1件（ID、名前）
    /// </summary>
    [Serializable]
    public class ServerNodeInfoItem
    {
        public ServerNodeInfoItem(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// ネットワークマイク情報
    /// </summary>
    [Serializable]
    public class NetworkMicInfoData : CatalogInfoDataBase
    {
        public NetworkMicInfoData(CatalogInfoCallCgiResult result)
            : this(result, null)
        {
        }

        /// <summary>
        /// Each microphone entry reuses HdrInfoItem, with Port parsed the same way as for cameras.
        /// </summary>
        public NetworkMicInfoData(CatalogInfoCallCgiResult result, Collection<HdrInfoItem> items)
            : base(result)
        {
            Items = items;
        }

        public Collection<HdrInfoItem> Items { get; set; }
    }

    /// <summary>
    /// フェイルオーバー情報
    /// </summary>
    [Serializable]
    public class FailOverInfoData : CatalogInfoDataBase
    {
        public FailOverInfoData(CatalogInfoCallCgiResult result)
            : this(result, null)
        {
        }

        public FailOverInfoData(CatalogInfoCallCgiResult result, Collection<string> items)
            : base(result)
        {
            Items = items;
        }

        public Collection<string> Items { get; set; }
    }

    /// <summary>
    /// 機器情報取得コマンド（サーバ情報）
    /// </summary>
    public interface IGetInfo
    {
        GetInfoData GetInfo(HttpConnection connection);
    }

    /// <summary>
    /// 機器情報取得結果
    /// </summary>
    [Serializable]
    public class GetInfoData : CatalogInfoDataBase
    {
        /// <summary>
        /// There is no result-only constructor, so an item argument is always given, though it may
        /// be null.
        /// </summary>
        public GetInfoData(CatalogInfoCallCgiResult result, GetInfoItem item)
            : base(result)
        {
            Item = item;
        }

        public GetInfoItem Item { get; set; }
    }

    /// <summary>
    /// 機器情報（MACアドレス、種別、バージョン、機種）
    /// </summary>
    [Serializable]
    public class GetInfoItem
    {
        public GetInfoItem(string macAddress, string type, string version, string firmwareVersion, string catalogName)
        {
            MacAddress = macAddress;
            Type = type;
            Version = version;
            FirmwareVersion = firmwareVersion;
            CatalogName = catalogName;
        }

        public string MacAddress { get; set; }
        public string Type { get; set; }
        public string Version { get; set; }
        public string FirmwareVersion { get; set; }
        public string CatalogName { get; set; }
    }
}
