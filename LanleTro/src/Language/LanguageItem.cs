/*
 * One translated value for one country code, written by DataContractSerializer as a languageitem
 * element with countrycode and value members; LanguageItemPack holds one per column.
 */
using System.Runtime.Serialization;

namespace LanleTro.Language
{
    [DataContract(Name = "languageitem", Namespace = "http://www.translations.example")]
    public class LanguageItem
    {
        public LanguageItem()
        {
        }

        [DataMember(Name = "countrycode")]
        public string CountryCode { get => m_countryCode; set => m_countryCode = value; }

        [DataMember(Name = "value")]
        public string Value { get => m_value; set => m_value = value; }

        private string m_countryCode;
        private string m_value;
    }
}
