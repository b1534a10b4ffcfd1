/*
 * Immutable records of a registered device, its cameras, and its time settings, as passed to
 * EquipmentManager.AddEquipmentKey. EquipmentManager reads these records to find cameras by ID or
 * channel, to resolve parent devices, and to turn device local times into GMT.
 */
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 機器の登録情報（機器ID、機種名、バージョン、時刻情報、カメラ）
    /// </summary>
    public class EquipmentKey
    {
        /// <summary>
        /// cameraKeys is stored by reference, so later changes made through that collection show up
        /// here.
        /// </summary>
        public EquipmentKey(int equipmentId, string catalogName, string versionNo, TimeInfo timeInfo, Collection<CameraKey> cameraKeys)
        {
            EquipmentId = equipmentId;
            CatalogName = catalogName;
            VersionNo = versionNo;
            TimeInfo = timeInfo;
            // A null list becomes an empty collection, so camera lookups can iterate CameraKeys
            // without a null check.
            CameraKeys = cameraKeys ?? new Collection<CameraKey>();
        }

        /// <summary>機器ID</summary>
        public int EquipmentId { get; private set; }
        /// <summary>機種名</summary>
        public string CatalogName { get; private set; }
        /// <summary>バージョン</summary>
        public string VersionNo { get; private set; }
        /// <summary>時刻情報</summary>
        public TimeInfo TimeInfo { get; private set; }
        /// <summary>カメラ</summary>
        public Collection<CameraKey> CameraKeys { get; private set; }
        /// <summary>親機器ID（レコーダー配下の機器のみ、独立機器は0）</summary>
        public int ParentEquipmentId { get; set; }
    }

    /// <summary>
    /// カメラの登録情報
    /// </summary>
    public class CameraKey
    {
        /// <summary>
        /// Plain holder; all values are fixed at construction.
        /// </summary>
        public CameraKey(int cameraId, short channelNo, bool getTarget, int timeZone)
        {
            CameraId = cameraId;
            ChannelNo = channelNo;
            GetTarget = getTarget;
            TimeZone = timeZone;
        }

        /// <summary>カメラID</summary>
        public int CameraId { get; private set; }
        /// <summary>チャンネル番号</summary>
        public short ChannelNo { get; private set; }
        /// <summary>取得対象</summary>
        public bool GetTarget { get; private set; }
        /// <summary>タイムゾーン</summary>
        public int TimeZone { get; private set; }
    }

    /// <summary>
    /// 機器の時刻情報（タイムゾーン、サマータイム開始／終了の10組）
    /// </summary>
    public class TimeInfo
    {
        /// <summary>
        /// The two summertime arrays are kept as given and may be null or of different lengths.
        /// EquipmentManager.ToAsDateTime pairs entry i of one with entry i of the other, up to the
        /// shorter length.
        /// </summary>
        public TimeInfo(int timeZone, byte timeZoneType, DateTime?[] summerOnDateTime, DateTime?[] summerOffDateTime, string timeZoneArea)
        {
            TimeZone = timeZone;
            TimeZoneType = timeZoneType;
            SummerOnDateTime = summerOnDateTime;
            SummerOffDateTime = summerOffDateTime;
            TimeZoneArea = timeZoneArea;
        }

        /// <summary>
        /// Used as minutes from UTC when EquipmentManager passes it to AsDateTime.FromLocalTime.
        /// </summary>
        public int TimeZone { get; private set; }
        public byte TimeZoneType { get; private set; }
        public DateTime?[] SummerOnDateTime { get; private set; }
        public DateTime?[] SummerOffDateTime { get; private set; }
        public string TimeZoneArea { get; private set; }
    }
}
