/*
 * Defines the shapes that XmlSerializer fills from CameraSettingResolution.xml. There are three
 * lists under "root": resolutions with their display name, width and height; resolution types; and
 * image patterns, each with a CGI parameter. Each resolution type lists selectable entries. Each
 * entry pairs a resolution id with an image pattern id and a flag that marks it as that pattern's
 * default. For example, an entry with value 3, imagepattern 2 and defimagepatternflg 1 marks
 * resolution 3 as the default of pattern 2 within that type. Absent list elements leave those
 * properties null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Lorvolin.Bus.Asx.FW.Common
{
    #region CameraSettingResolution.xml読み込み用のクラス
    /// <summary>
    /// CameraSettingResolution.xmlの内容（解像度一覧、解像度タイプ一覧、映像パターン一覧）
    /// </summary>
    [XmlRoot("root")]
    public class CameraSettingResolution
    {
        /// <summary>
        /// 解像度一覧
        /// </summary>
        [XmlElement("resolutionlist")]
        public resolutionlist resolutionlist { get; set; }

        /// <summary>
        /// 解像度タイプ一覧（機種設定のresolutiontypeで参照）
        /// </summary>
        [XmlElement("typelist")]
        public resolutiontypelist typelist { get; set; }

        /// <summary>
        /// 映像パターン一覧
        /// </summary>
        [XmlElement("imagepatternlist")]
        public imagepatternlist imagepatternlist { get; set; }
    }

    /// <summary>
    /// Wrapper whose repeated "resolution" children form the resolution table.
    /// </summary>
    public class resolutionlist
    {
        [XmlElement("resolution")]
        public List<resolution> resolution { get; set; }
    }

    public class resolution
    {
        /// <summary>
        /// 内部解像度ID
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// 表示名
        /// </summary>
        [XmlAttribute("name")]
        public string name { get; set; }

        /// <summary>
        /// 解像度(横)
        /// </summary>
        [XmlAttribute("width")]
        public int width { get; set; }

        /// <summary>
        /// 解像度(縦)
        /// </summary>
        [XmlAttribute("height")]
        public int height { get; set; }
    }

    /// <summary>
    /// Wrapper whose repeated "resolutiontype" children form the type list.
    /// </summary>
    public class resolutiontypelist
    {
        [XmlElement("resolutiontype")]
        public List<resolutiontype> resolutiontype { get; set; }
    }

    public class resolutiontype
    {
        /// <summary>
        /// Id of this resolution type, read from the "id" attribute.
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// デフォルト解像度ID
        /// </summary>
        [XmlAttribute("defresolution")]
        public int defresolution { get; set; }

        /// <summary>
        /// 選択可能な解像度ID（リスト）
        /// </summary>
        [XmlElement("resolutionid")]
        public List<resolutionid> resolutionid { get; set; }
    }

    /// <summary>
    /// One selectable entry of a resolution type, written as a "resolutionid" element with three
    /// integer attributes.
    /// </summary>
    public class resolutionid
    {
        /// <summary>
        /// 解像度ID
        /// </summary>
        [XmlAttribute("value")]
        public int value { get; set; }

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

    /// <summary>
    /// Wrapper whose repeated "imagepattern" children form the pattern list.
    /// </summary>
    public class imagepatternlist
    {
        [XmlElement("imagepattern")]
        public List<imagepattern> imagepattern { get; set; }
    }

    public class imagepattern
    {
        /// <summary>
        /// Pattern id, read from the "id" attribute; a non-numeric value makes the whole file fail
        /// to deserialize.
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// 映像パターン用CGIパラメータ
        /// </summary>
        [XmlAttribute("cgiparam")]
        public string cgiparam { get; set; }
    }
    #endregion
}
