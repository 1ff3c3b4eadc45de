using LanleTro.Language;
using LanleTro.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace LanleTro.Model {
    /// <summary>
    /// One insulation product of the catalogue with its trades, article groups and technical
    /// details. A product is sold in the countries that its article groups name, each group in one country.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Insulation : ITranslatable {
        private List<Trade> m_tradesField = new List<Trade>();

        private List<ArticleGroup> m_articleGroupsField = new List<ArticleGroup>();

        private List<Detail> m_detailsField = new List<Detail>();

        private string m_idField = "";

        private string m_urlField = "";

        private const string m_context = "Insulation";

        [System.Xml.Serialization.XmlAttributeAttribute("id", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Id {
            get {
                return this.m_idField;
            }
            set {
                this.m_idField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("url", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Url {
            get {
                return this.m_urlField;
            }
            set {
                this.m_urlField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("trade", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public List<Trade> Trades {
            get {
                return this.m_tradesField;
            }
            set {
                this.m_tradesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("articlegroup", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public List<ArticleGroup> ArticleGroups {
            get {
                return this.m_articleGroupsField;
            }
            set {
                this.m_articleGroupsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("detail", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public List<Detail> Details {
            get {
                return this.m_detailsField;
            }
            set {
                this.m_detailsField = value;
            }
        }

        /// <summary>
        /// The article groups of the country that the language setting names.
        /// </summary>
        public List<ArticleGroup> GetArticles() {
            string country = GetCountry(Settings.Default.languageCode);
            return ArticleGroups.Where(g => g.Country == country).ToList();
        }

        public string GetDetailInformations() {
            string result = "";
            foreach (Detail d in Details) {
                result += d.GetDetails();
            }
            return result;
        }

        public bool ContainsTrade(string key) {
            return Trades.Any(t => t.Id == key);
        }

        public bool SupportsCountry(string code) {
            string country = GetCountry(code);
            return ArticleGroups.Any(g => g.Country == country);
        }

        /// <summary>
        /// The country is the part of the language code after the delimiter, e.g. "de-AT" gives
        /// "AT".
        /// </summary>
        private static string GetCountry(string code) {
            return code.Split(LanguageUtils.LanguageDelimiter).Last();
        }

        public string KeyToTranslation() {
            return LanguageUtils.GetTranslationForKEY(insulationdata.LanguageStructurePath, Id, m_context, false);
        }

        public string NameToTranslation() {
            throw new NotSupportedException();
        }

        public string DescriptionToTranslation() {
            throw new NotSupportedException();
        }
    }
}
