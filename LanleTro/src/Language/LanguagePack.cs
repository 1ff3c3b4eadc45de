/*
 * Root object of a translation file: a list of item packs, which LanguageModel edits as a table,
 * plus an override country code.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LanleTro.Language {
    [DataContract(Name = "languagepack", Namespace = "http://www.languagepack.example")]
    public class LanguagePack {
        private List<LanguageItemPack> m_languageitempacks;

        private string m_overrideCountryCode = "";

        public LanguagePack() {
            LanguageItemPacks = new List<LanguageItemPack>();
        }

        /// <summary>
        /// XmlIgnore only affects XmlSerializer; without DataMember this value is also left out by
        /// DataContractSerializer.
        /// </summary>
        [XmlIgnore]
        public string OverrideCountryCode {
            get {
                return m_overrideCountryCode;
            }
            set {
                m_overrideCountryCode = value;
            }
        }

        [DataMember(Name = "languageitempacks")]
        public List<LanguageItemPack> LanguageItemPacks {
            get {
                return m_languageitempacks;
            }
            set {
                m_languageitempacks = value;
            }
        }
    }
}
