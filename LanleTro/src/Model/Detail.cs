using LanleTro.Language;
using LanleTro.Log;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LanleTro.Model

{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class Detail : ITranslatable
	{
		private string keyField = "";

		private List<DetailRow> valueField = new List<DetailRow>();

		private string m_value = "";

		private const string m_contextFields = "TechDataFields";

		private const string m_contextValues = "TechDataValues";

		public Detail()
		{
		}

		[XmlAttribute("key", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Key
		{
			get
			{
				return this.keyField;
			}
			set
			{
				this.keyField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayAttribute(ElementName = "rows", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlArrayItemAttribute("row", typeof(DetailRow), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
		public List<DetailRow> Rows
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		public string DescriptionToTranslation()
		{
			throw new NotSupportedException();
		}

		public string KeyToTranslation()
		{
			return LanguageUtils.GetTranslationForKEY(insulationdata.LanguageStructurePath, Key, m_contextFields, false);
		}

		public string NameToTranslation()
		{
			throw new NotSupportedException();
		}

		private void getDetailFieldAndValues(ref string res)
		{
			res += getFieldInformations();
			string detailValues = getDetailValues();
			if (!string.IsNullOrEmpty(detailValues))
			{
				res += detailValues;
				res += "\n";
			}
		}

		private string getFieldInformations()
		{
			return KeyToTranslation() + " : \n\n";
		}

		private string getDetailValues()
		{
			string requested_output = "";
			try
			{
				foreach (DetailRow item in Rows)
				{
					string row_output = "";
					foreach (DetailRowItem rowItem in item.Items)
					{
						string text = LanguageUtils.GetTranslationForKEY(insulationdata.LanguageStructurePath, rowItem.ID, m_contextValues, false);
						if (!string.IsNullOrEmpty(text))
							row_output = (row_output + text + " ");
                        else
							row_output += LanguageUtils.CleanupHtml(rowItem.Value) + " ";
					}
					if (!string.IsNullOrEmpty(row_output))
					{
						row_output += "\n";
						requested_output = requested_output + row_output;
					}
				}
			}
			catch (Exception ex)
			{
				ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
			}
			return requested_output;
		}

		internal string GetDetails()
		{
			string res = "";
			getDetailFieldAndValues(ref res);
			return res;
		}
	}
}
