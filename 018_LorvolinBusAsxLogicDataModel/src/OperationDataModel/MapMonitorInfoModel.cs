using System;
using System.IO;
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 「マップテーブル（T_MMAP）」の１レコード
    /// </summary>
    [Serializable]
    public class MapMonitorInfoModel
    {
        /// <summary>マップSEQ</summary>
        public int MapSequence { get; set; }
        /// <summary>マップ名称</summary>
        public string MapName { get; set; }
        /// <summary>表示順</summary>
        public int MapOrder { get; set; }
        /// <summary>マップ画像（GetMapImageで取得）</summary>
        public MemoryStream MapImage { get; set; }
    }

    /// <summary>
    /// 「マップ配置カメラテーブル（T_MMAP_CAMERA）」の１レコード
    /// </summary>
    [Serializable]
    public class MapMonitorInfoCameraModel
    {
        /// <summary>配置SEQ</summary>
        public int CameraArrangeSeq { get; set; }
        /// <summary>マップSEQ</summary>
        public int MapSequence { get; set; }
        /// <summary>カメラID</summary>
        public int CameraId { get; set; }
        /// <summary>アイコン画像</summary>
        public byte[] IconImage { get; set; }
    }
}
