/*
 * Maps RecorderSetting.xml for XmlSerializer: a root element with a version attribute, a
 * recorderidlist of id and name pairs, a resolutionXMLfilelist of file names, and repeated
 * recorder elements, each listing camera models with their modelid entries. List properties marked
 * XmlElement serialize as repeated child elements with no wrapper, so recorderid, file, recorder,
 * cameramodel and modelid elements sit directly inside their parent.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

namespace Lorvolin.Bus.Asx.FW.Common
{
    #region XMLファイル RecorderSetting.xml書き込み用のクラス
    /// <summary>
    /// RecorderSetting.xmlの内容
    /// Listをシリアライズしたい場合は、クラスに包まないといけない仕様らしいです。。。
    /// </summary>
    [XmlRoot( "root" )]
    public class RecorderSetting
    {
		/// <summary>
		/// Begins with a backslash so it can be appended straight to a directory path.
		/// </summary>
		public const string XML_FILENAME = "\\RecorderSetting.xml";
		[XmlAttribute( "version" )]
        public string version { get; set; }

        [XmlElement( "recorderidlist" )]
        public recorderidlist recorderidlist { get; set; }

        /// <summary>
        /// In the XML this element is named resolutionXMLfilelist, although both the property and
        /// its type are named resolutionXMLfile.
        /// </summary>
        [XmlElement("resolutionXMLfilelist")]
        public resolutionXMLfile resolutionXMLfile { get; set; }

        [XmlElement( "recorder" )]
        public List<recorder> recorder { get; set; }
    }

    /// <summary>
    /// x-setting.xmlの なかのrecorderidlist
    /// </summary>
    public class recorderidlist
    {
        [XmlElement( "recorderid" )]
        public List<recorderid> recorderid { get; set; }
    }

    /// <summary>
    /// x-setting.xmlの なかのrecorderid
    /// </summary>
    public class recorderid
    {
		[XmlAttribute( "id" )]
        public int id { get; set; }
		[XmlAttribute("name")]
		public string name { get; set; }
	}

	/// <summary>
	/// x-setting.xmlの なかのresolutionXMLfile
	/// </summary>
	public class resolutionXMLfile
	{
		/// <summary>
		/// Each file element with a name attribute becomes one XMLfile in this list, whatever the
		/// property is called.
		/// </summary>
		[XmlElement("file")]
		public List<XMLfile> cameramodellist { get; set; }
	}

	public class XMLfile
	{
		[XmlAttribute("name")]
		public string filename { get; set; }
	}
	/// <summary>
	/// x-setting.xmlの なかのrecorder
	/// </summary>
	public class recorder
    {
        [XmlAttribute( "id" )]
        public int id { get; set; }

        [XmlAttribute( "version" )]
        public string version { get; set; }

        /// <summary>
        /// Repeated cameramodel elements directly under recorder fill this list.
        /// </summary>
        [XmlElement( "cameramodel" )]
        public List<cameramodel> cameramodellist { get; set; }
    }

    public class cameramodel
    {
        [XmlAttribute( "model" )]
        public string model { get; set; }

        [XmlElement( "modelid" )]
        public List<modelid> modelidlist { get; set; }
    }

    public class modelid
    {
        [XmlAttribute( "comp" )]
        public string comp { get; set; }

        /// <summary>
        /// stream and recsetid are int, so a non-numeric attribute value makes deserialization
        /// throw.
        /// </summary>
        [XmlAttribute( "stream" )]
        public int stream { get; set; }

        [XmlAttribute( "recsetid" )]
        public int recsetid { get; set; }
    }
    #endregion XMLファイル RecorderSetting.xml書き込み用のクラス
}
