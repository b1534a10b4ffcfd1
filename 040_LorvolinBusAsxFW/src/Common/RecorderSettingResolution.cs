/*
 * Classes that XmlSerializer maps onto a per-recorder resolution XML whose root element is "root".
 * The root holds a list of recorder IDs the file applies to, a recparameter table that pairs a
 * recid with a resolutionid, and one camera list per recorder version. Each camera list groups
 * entries by camera name, and each entry lists resolutioninfo rows that also carry a resolutionid.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Lorvolin.Bus.Asx.FW.Common
{
    #region RecorderSetting.xmlのresolutionXMLfilelistが挙げるファイルの読み込み用のクラス
    /// <summary>
    /// レコーダー別の解像度XMLの内容（対象レコーダー、recparameterテーブル、バージョン別カメラ一覧）
    /// </summary>
    [XmlRoot("root")]
    public class RecorderSettingResolution
    {
        /// <summary>
        /// Maps the single recorderidlist element, which wraps the repeated recorderid elements.
        /// </summary>
        [XmlElement("recorderidlist")]
        public targetrecorderlist recorderidlist { get; set; }

        /// <summary>
        /// Maps the single recparametertable element; if the file has none, this property stays
        /// null after deserialization.
        /// </summary>
        [XmlElement("recparametertable")]
        public recparametertable recparametertable { get; set; }

        /// <summary>
        /// レコーダーバージョン別のカメラ一覧
        /// </summary>
        [XmlElement("cameralist")]
        public List<cameralist> cameralist { get; set; }
    }

    /// <summary>
    /// Wrapper for the recorderidlist element. It exists so that the repeated recorderid children
    /// have a typed home.
    /// </summary>
    public class targetrecorderlist
    {
        /// <summary>
        /// XmlElement on a List makes each recorderid child a list item directly inside this
        /// element, with no extra wrapping element.
        /// </summary>
        [XmlElement("recorderid")]
        public List<targetrecorder> recorderid { get; set; }
    }

    /// <summary>
    /// このファイルが対象とするレコーダー種別ID
    /// </summary>
    public class targetrecorder
    {
        /// <summary>
        /// Read from the id attribute of a recorderid element, for example &lt;recorderid
        /// id="..."/&gt;.
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }
    }

    /// <summary>
    /// Wrapper for the recparametertable element; its recparameter children become list items.
    /// </summary>
    public class recparametertable
    {
        [XmlElement("recparameter")]
        public List<recparameter> recparameter { get; set; }
    }

    /// <summary>
    /// One table row. Both values are read from attributes, not child elements.
    /// </summary>
    public class recparameter
    {
        /// <summary>
        /// recparameterのid（レコーダーの録画設定ID）
        /// </summary>
        [XmlAttribute("recid")]
        public int recid { get; set; }

        /// <summary>
        /// 内部解像度ID
        /// </summary>
        [XmlAttribute("resolutionid")]
        public int resolutionid { get; set; }
    }

    /// <summary>
    /// One cameralist element. The root can repeat this element, once for each version string.
    /// </summary>
    public class cameralist
    {
        [XmlAttribute("version")]
        public string version { get; set; }

        /// <summary>
        /// The repeated modelinfolist children of one cameralist, one for each camera name.
        /// </summary>
        [XmlElement("modelinfolist")]
        public List<modelinfolist> modelinfolist { get; set; }
    }

    /// <summary>
    /// Groups the resolution rows for one camera, which the cameraname attribute identifies.
    /// </summary>
    public class modelinfolist
    {
        [XmlAttribute("cameraname")]
        public string cameraname { get; set; }

        /// <summary>
        /// The property name differs from the element name: the rows are the repeated
        /// resolutioninfo elements directly under modelinfolist.
        /// </summary>
        [XmlElement("resolutioninfo")]
        public List<resolutioninfo> resolutionlist { get; set; }
    }

    /// <summary>
    /// One resolution row for a camera, built from attributes only.
    /// </summary>
    public class resolutioninfo
    {
        /// <summary>
        /// Uses the same attribute name as recparameter.resolutionid.
        /// </summary>
        [XmlAttribute("resolutionid")]
        public int resolutionid { get; set; }

        /// <summary>
        /// 実者
        /// </summary>
        [XmlAttribute("comp")]
        public int comp { get; set; }

        /// <summary>
        /// Read from the stream attribute as an int.
        /// </summary>
        [XmlAttribute("stream")]
        public int stream { get; set; }

        /// <summary>
        /// 映像パターンID
        /// </summary>
        [XmlAttribute("imagepattern")]
        public int imagepattern { get; set; }

        /// <summary>
        /// 映像パターンのデフォルト解像度なら1
        /// </summary>
        [XmlAttribute("defimagepatternflg")]
        public int defimagepatternflg { get; set; }
    }
    #endregion
}
