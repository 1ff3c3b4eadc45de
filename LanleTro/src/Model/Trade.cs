using LanleTro.Language;
using System;
using System.Xml.Serialization;

namespace LanleTro.Model {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Trade : ITranslatable {
        private string m_id = "";

        private const string m_context = "Trade";

        [System.Xml.Serialization.XmlAttributeAttribute("id", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Id {
            get {
                return this.m_id;
            }
            set {
                this.m_id = value;
            }
        }

        public Trade() {
        }

        public string KeyToTranslation() {
            return LanguageUtils.GetTranslationForKEY(insulationdata.LanguageStructurePath, m_id, m_context, false);
        }

        internal static string TranslationToKey(string translation) {
            return LanguageUtils.GetKEYForTranslation(insulationdata.LanguageStructurePath, translation, m_context);
        }

        public string NameToTranslation() {
            throw new NotSupportedException();
        }

        public string DescriptionToTranslation() {
            throw new NotSupportedException();
        }
    }
}
