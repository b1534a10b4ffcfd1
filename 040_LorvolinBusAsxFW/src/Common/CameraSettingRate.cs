/*
 * Defines the shapes that XmlSerializer fills from CameraSettingRate.xml. The root element "root"
 * holds a ratelist of id and frame rate pairs and a typelist of rate types. Each type carries a
 * default rate id and a flat run of rateid elements. An absent ratelist or typelist element leaves
 * that property null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Lorvolin.Bus.Asx.FW.Common
{
    #region CameraSettingRate.xml読み込み用のクラス
    /// <summary>
    /// CameraSettingRate.xmlの内容（フレームレート一覧、レートタイプ一覧）
    /// </summary>
    [XmlRoot("root")]
    public class CameraSettingRate
    {
        /// <summary>
        /// Maps the single "ratelist" child of root.
        /// </summary>
        [XmlElement("ratelist")]
        public ratelist ratelist { get; set; }

        /// <summary>
        /// レートタイプ一覧（機種設定のrateで参照）
        /// </summary>
        [XmlElement("typelist")]
        public ratetypelist typelist { get; set; }
    }

    /// <summary>
    /// Wrapper element whose repeated "rate" children form the rate list.
    /// </summary>
    public class ratelist
    {
        [XmlElement("rate")]
        public List<rate> rate { get; set; }
    }

    public class rate
    {
        /// <summary>
        /// Id of this rate entry, read from the "id" attribute.
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// フレームレート値
        /// </summary>
        [XmlAttribute("value")]
        public int value { get; set; }
    }

    public class ratetypelist
    {
        [XmlElement("ratetype")]
        public List<ratetype> ratetype { get; set; }
    }

    public class ratetype
    {
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// デフォルトレートID
        /// </summary>
        [XmlAttribute("defrate")]
        public int defrate { get; set; }

        /// <summary>
        /// The rateid elements sit directly inside ratetype, with no wrapper element.
        /// </summary>
        [XmlElement("rateid")]
        public List<rateid> rateid { get; set; }
    }

    public class rateid
    {
        /// <summary>
        /// A non-numeric value attribute makes deserialization of the whole file fail.
        /// </summary>
        [XmlAttribute("value")]
        public int value { get; set; }
    }
    #endregion
}
