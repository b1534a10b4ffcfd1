/*
 * Represents one equipment record: connection and login settings, time zone data with ten
 * daylight-saving start and end pairs, and a dictionary of cameras keyed by channel ID. The copy
 * constructor, which Clone also uses, copies every writable property by reflection. It then
 * rebuilds the camera dictionary with a new CameraModel for each entry, so the copy does not share
 * the dictionary or its camera instances with the source. ToEquipmentKey packs the time data and a
 * filtered subset of the given cameras into the key that is registered with equipment management.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Equipments;
using static Lorvolin.Bus.Asx.FW.CgiLib.HttpConnection;
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 「機器テーブル」の１レコードに対応したクラス。
    /// </summary>
    [Serializable]
    public class EquipmentModel : ICloneable
    {
        /// <summary>機器ID</summary>
        public int EquipmentId { get; set; }
        /// <summary>機器名称</summary>
        public string EquipmentName { get; set; }
        /// <summary>機器種別（EquipmentTypeParam）</summary>
        public int EquipmentType { get; set; }
        /// <summary>Catalog.iniに記述されている機種名称</summary>
        public string CatalogName { get; set; }
        /// <summary>表示用機種名称</summary>
        public string DispCatalogName { get; set; }
        /// <summary>カタログのバージョン情報</summary>
        public string VersionNo { get; set; }
        /// <summary>IPアドレス</summary>
        public string IPAddress { get; set; }
        /// <summary>HTTPポート番号</summary>
        public int HttpPortNo { get; set; }
        /// <summary>機器ログインID</summary>
        public string EquipmentLoginId { get; set; }
        /// <summary>機器ログインパスワード</summary>
        public string EquipmentLoginPass { get; set; }
        /// <summary>HTTPプロキシ使用</summary>
        public bool UseHttpFlag { get; set; }
        /// <summary>FTP使用</summary>
        public bool UseFtpFlag { get; set; }
        /// <summary>SSL使用</summary>
        public bool SslFlag { get; set; }
        /// <summary>認証方式</summary>
        public AuthenticationType Authentication { get; set; }
        /// <summary>オートトラッキング</summary>
        public int AutoTracking { get; set; }
        /// <summary>4ストリームモード</summary>
        public int FourStreamMode { get; set; }
        /// <summary>タイムゾーン（UTCからの分）</summary>
        public int TimeZone { get; set; }
        /// <summary>タイムゾーン種別</summary>
        public int TimeZoneType { get; set; }
        /// <summary>タイムゾーン地域（TimeZoneInfoのID）</summary>
        public string TimeZoneArea { get; set; }
        /// <summary>サマータイム開始日時1～10</summary>
        public DateTime? SummerOnDateTime1 { get; set; }
        /// <summary>
        /// Start dates 2 to 10 follow SummerOnDateTime1, and ToEquipmentKey reads all ten in
        /// numeric order. Null values are passed on as they are.
        /// </summary>
        public DateTime? SummerOnDateTime2 { get; set; }
        public DateTime? SummerOnDateTime3 { get; set; }
        public DateTime? SummerOnDateTime4 { get; set; }
        public DateTime? SummerOnDateTime5 { get; set; }
        public DateTime? SummerOnDateTime6 { get; set; }
        public DateTime? SummerOnDateTime7 { get; set; }
        public DateTime? SummerOnDateTime8 { get; set; }
        public DateTime? SummerOnDateTime9 { get; set; }
        public DateTime? SummerOnDateTime10 { get; set; }
        /// <summary>サマータイム終了日時1～10</summary>
        public DateTime? SummerOffDateTime1 { get; set; }
        /// <summary>
        /// End dates 2 to 10 line up by number with the start dates; ToEquipmentKey pairs
        /// SummerOffDateTimeN with SummerOnDateTimeN by array index.
        /// </summary>
        public DateTime? SummerOffDateTime2 { get; set; }
        public DateTime? SummerOffDateTime3 { get; set; }
        public DateTime? SummerOffDateTime4 { get; set; }
        public DateTime? SummerOffDateTime5 { get; set; }
        public DateTime? SummerOffDateTime6 { get; set; }
        public DateTime? SummerOffDateTime7 { get; set; }
        public DateTime? SummerOffDateTime8 { get; set; }
        public DateTime? SummerOffDateTime9 { get; set; }
        public DateTime? SummerOffDateTime10 { get; set; }
        /// <summary>カメラ一覧（チャンネルID → カメラ）</summary>
        public Dictionary<int, CameraModel> CameraList { get; set; } = new Dictionary<int, CameraModel>();

        /// <summary>
        /// Leaves every property at its default, with an empty camera dictionary from the property
        /// initializer.
        /// </summary>
        public EquipmentModel()
        {
        }

        /// <summary>
        /// コピーコンストラクタ（カメラ一覧は各カメラを複製する）
        /// </summary>
        public EquipmentModel(EquipmentModel source)
        {
            // A null source is rejected before any property is touched.
            if (source == null) throw new ArgumentNullException("source");
            // Reflection covers every public property, so a newly added writable property is
            // copied without any change here. Reference-type values such as strings are shared
            // with the source rather than duplicated.
            foreach (var p in typeof(EquipmentModel).GetProperties())
            {
                // CameraList has a setter and would otherwise be copied as one shared dictionary,
                // so it is skipped by name and rebuilt below.
                if (p.CanWrite && p.Name != "CameraList") p.SetValue(this, p.GetValue(source, null), null);
            }
            // If the source dictionary is null, this copy keeps its own empty dictionary from the
            // initializer.
            if (source.CameraList != null)
            {
                foreach (KeyValuePair<int, CameraModel> pair in source.CameraList)
                {
                    // Each camera goes through CameraModel's copy constructor. A null camera stays
                    // null under the same channel key.
                    CameraList.Add(pair.Key, pair.Value == null ? null : new CameraModel(pair.Value));
                }
            }
        }

        /// <summary>
        /// 機材管理に登録するキー：時刻情報（サマータイム開始／終了の10組）と、取得対象のカメラ
        /// </summary>
        public EquipmentKey ToEquipmentKey(IEnumerable<CameraModel> cameras)
        {
            // The numbered properties are gathered in order 1 to 10, so index 0 holds pair 1, and
            // the start and end arrays line up by index.
            DateTime?[] summerOnDateTime = { SummerOnDateTime1, SummerOnDateTime2, SummerOnDateTime3, SummerOnDateTime4, SummerOnDateTime5,
                SummerOnDateTime6, SummerOnDateTime7, SummerOnDateTime8, SummerOnDateTime9, SummerOnDateTime10 };
            DateTime?[] summerOffDateTime = { SummerOffDateTime1, SummerOffDateTime2, SummerOffDateTime3, SummerOffDateTime4, SummerOffDateTime5,
                SummerOffDateTime6, SummerOffDateTime7, SummerOffDateTime8, SummerOffDateTime9, SummerOffDateTime10 };
            // Convert.ToByte throws OverflowException when TimeZoneType is outside 0 to 255.
            TimeInfo timeInfo = new TimeInfo(TimeZone, Convert.ToByte(TimeZoneType), summerOnDateTime, summerOffDateTime, TimeZoneArea);

            // カメラ情報セット
            Collection<CameraKey> cameraKeys = new Collection<CameraKey>();
            // A null cameras argument throws here, because foreach cannot enumerate null.
            foreach (CameraModel cameraModel in cameras)
            {
                // In four-stream modes 0 and 1 every camera is kept, but in any other mode only
                // cameras with EncChannelId 1 are kept. For example, mode 2 with cameras on
                // encoder channels 1 and 2 yields one camera key.
                if (FourStreamMode == 0 || // Main
                    FourStreamMode == 1 || // Sub
                    cameraModel.EncChannelId == 1)        // EncChannelIdが1は無条件に追加
                {
                    // Convert.ToInt16 throws if ChannelId does not fit in a short. The boolean
                    // passed to CameraKey is true only when GetTarget is 2.
                    cameraKeys.Add(new CameraKey(cameraModel.CameraId, Convert.ToInt16(cameraModel.ChannelId),
                        (cameraModel.GetTarget == 2), cameraModel.TimeZone));
                }
            }
            // The key combines this model's ID, catalog name and version with the time info and
            // the filtered camera keys.
            return new EquipmentKey(EquipmentId, CatalogName, VersionNo, timeInfo, cameraKeys);
        }

        public object Clone()
        {
            // Cloning goes through the copy constructor and so follows the same copying rules.
            return new EquipmentModel(this);
        }

        public override string ToString()
        {
            // A null or empty name is shown as two dashes, so the text returned is never blank.
            return string.IsNullOrEmpty(EquipmentName) ? "--" : EquipmentName;
        }
    }
}
