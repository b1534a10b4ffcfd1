/*
 * XML-serializable record of a model number and three version strings (display, arg file and
 * binary), written as Model, DispVer, ArgVer and BinVer elements under an xml_data root when
 * serialized alone. The constructor defaults let a document that lacks an element still
 * deserialize to 0 or an empty string for it.
 */
using System;
using System.Security.Permissions;
using System.Xml;
using System.Xml.Serialization;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	[Serializable]
	[XmlRoot(ElementName = "xml_data")]
	[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
	public class XmlDataClass
	{
		private int model;
		/// <summary>
		/// モデル番号
		/// </summary>
		[XmlElement("Model")]
		public int Model
		{
			set { this.model = value; }
			get { return this.model; }
		}

		private string dispVer;
		/// <summary>
		/// 表示用のバージョン情報
		/// </summary>
		[XmlElement("DispVer")]
		public string DispVer
		{
			set { this.dispVer = value; }
			get { return this.dispVer; }
		}

		private string argVer;
		/// <summary>
		/// argファイルのバージョン情報
		/// </summary>
		[XmlElement("ArgVer")]
		public string ArgVer
		{
			set { this.argVer = value; }
			get { return this.argVer; }
		}

		private string binVer;
		/// <summary>
		/// バイナリのバージョン情報
		/// </summary>
		[XmlElement("BinVer")]
		public string BinVer
		{
			set { this.binVer = value; }
			get { return this.binVer; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public XmlDataClass()
		{
			// XmlSerializer calls this constructor before reading elements, so absent elements
			// keep these values.
			this.Model = 0;
			this.DispVer = string.Empty;
			this.ArgVer = string.Empty;
			this.BinVer = string.Empty;
		}
	}
}
