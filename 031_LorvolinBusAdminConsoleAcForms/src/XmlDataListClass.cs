/*
 * XML-serializable wrapper that holds XmlDataClass records; each record is written as an
 * XmlDataClass element directly under the XmlDataListClass root, with no extra list element.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Xml;
using System.Xml.Serialization;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	[Serializable]
	[XmlRoot(ElementName = "XmlDataListClass")]
	[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
	public class XmlDataListClass
	{
		private List<XmlDataClass> xmlList;
		/// <summary>
		/// XmlDataClassのリスト
		/// </summary>
		[XmlElement("XmlDataClass")]
		public List<XmlDataClass> XmlData_List
		{
			set { this.xmlList = value; }
			get { return this.xmlList; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public XmlDataListClass()
		{
			// An empty list means a new instance serializes to a root with no children, and
			// deserialized records are added to this list.
			this.XmlData_List = new List<XmlDataClass>();
		}
	}
}
