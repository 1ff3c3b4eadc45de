/*
 * Holds one cell of a detail row from its id and value attributes; Detail looks up a translation
 * by ID and falls back to cleaning up Value when none is found.
 */
using System.Xml.Serialization;

namespace LanleTro.Model
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class DetailRowItem
	{
		private string m_ID = "";

		private string m_Value = "";

		public DetailRowItem()
		{
		}

		[System.Xml.Serialization.XmlAttributeAttribute("id")]
		public string ID
		{
			get
			{
				return this.m_ID;
			}
			set
			{
				this.m_ID = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("value")]
		public string Value
		{
			get
			{
				return this.m_Value;
			}
			set
			{
				this.m_Value = value;
			}
		}
	}
}
