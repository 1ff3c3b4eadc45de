/*
 * Holds every translation of one language key within one context as a list of LanguageItems, one
 * per country code, and serializes it into the .lang file. Its internal methods keep country codes
 * unique within a pack while columns are added, removed or renamed. Each lookup compares codes as
 * exact, case-sensitive strings.
 */
using LanleTro.Log;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LanleTro.Language
{
    [DataContract(Name = "languageitempack", Namespace = "http://www.translations.example")]
    public class LanguageItemPack
    {
        public LanguageItemPack()
        {
            // The lists are created here so AddCountryCode works on new packs;
            // DataContractSerializer does not run constructors, so deserialized packs get their
            // lists from the XML.
            LanguageItems = new List<LanguageItem>();
            Parameters = new List<string>();
        }

        [DataMember(Name ="context", Order =0)]
        public string Context { get => m_context; set => m_context = value; }

        [DataMember(Name = "languagekey", Order = 1)]
        public string LanguageKey { get => m_key; set => m_key = value; }

        [DataMember(Name = "parameters", Order = 2)]
        public List<string> Parameters { get => m_parameters; set => m_parameters = value; }

        /// <summary>
        /// Order 10 puts the items element after context, key and parameters in the XML.
        /// </summary>
        [DataMember(Name = "languageitems", Order = 10)]
        public List<LanguageItem> LanguageItems { get => m_languageItems; set => m_languageItems = value; }

        private List<LanguageItem> m_languageItems;
        private string m_context;
        private List<string> m_parameters;
        private string m_key;

        internal void AddCountryCode(string countrycode)
        {
            // An empty value is added only when the code is absent, so repeated calls leave one
            // item per code.
            if (!HasCountryCode(countrycode))
                LanguageItems.Add(new LanguageItem() { CountryCode = countrycode, Value = "" });
        }

        internal void DeleteCountryCode(string countrycode)
        {
            if (HasCountryCode(countrycode))
            {
                foreach (LanguageItem it in LanguageItems)
                {
                    if (it.CountryCode == countrycode)
                    {
                        // Removing inside the foreach works only because the method returns right
                        // away; just the first item with that code is deleted.
                        LanguageItems.Remove(it);
                        return;
                    }
                }
            }
        }

        private bool HasCountryCode(string countrycode)
        {
            bool result = false;
            foreach(LanguageItem it in LanguageItems)
            {
                if (it.CountryCode == countrycode)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        internal void RenameColumn(string oldname, string newname)
        {
            // Nothing happens when newname already exists, so a rename never makes a duplicate
            // code; only the first item named oldname is renamed.
            if(!HasCountryCode(newname))
            {
                foreach (LanguageItem it in LanguageItems)
                {
                    if (it.CountryCode == oldname)
                    {
                        it.CountryCode = newname;
                        return;
                    }
                }
            }
        }
    }
}
