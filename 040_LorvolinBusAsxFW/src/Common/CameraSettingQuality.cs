/*
 * Defines the shapes that XmlSerializer fills from CameraSettingQuality.xml. The root element
 * "root" holds a qualitylist of profile ids and a typelist of quality types. Each type carries a
 * default profile id and a flat run of qualityid elements. An absent qualitylist or typelist
 * element leaves that property null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Lorvolin.Bus.Asx.FW.Common
{
    #region CameraSettingQuality.xml読み込み用のクラス
    /// <summary>
    /// CameraSettingQuality.xmlの内容（画質プロファイル一覧、画質タイプ一覧）
    /// </summary>
    [XmlRoot("root")]
    public class CameraSettingQuality
    {
        /// <summary>
        /// Maps the single "qualitylist" child of root.
        /// </summary>
        [XmlElement("qualitylist")]
        public qualitylist qualitylist { get; set; }

        /// <summary>
        /// 画質タイプ一覧（機種設定のqualityで参照）
        /// </summary>
        [XmlElement("typelist")]
        public qualitytypelist typelist { get; set; }
    }

    /// <summary>
    /// Wrapper element whose repeated "quality" children form the profile list.
    /// </summary>
    public class qualitylist
    {
        [XmlElement("quality")]
        public List<quality> quality { get; set; }
    }

    public class quality
    {
        /// <summary>
        /// 画質プロファイルID
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }
    }

    public class qualitytypelist
    {
        [XmlElement("qualitytype")]
        public List<qualitytype> qualitytype { get; set; }
    }

    public class qualitytype
    {
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// デフォルト画質プロファイルID
        /// </summary>
        [XmlAttribute("defquality")]
        public int defquality { get; set; }

        /// <summary>
        /// The qualityid elements sit directly inside qualitytype, with no wrapper element, because
        /// XmlElement is used on the list.
        /// </summary>
        [XmlElement("qualityid")]
        public List<qualityid> qualityid { get; set; }
    }

    public class qualityid
    {
        /// <summary>
        /// A non-numeric value attribute makes deserialization of the whole file fail.
        /// </summary>
        [XmlAttribute("value")]
        public int value { get; set; }
    }
    #endregion
}
