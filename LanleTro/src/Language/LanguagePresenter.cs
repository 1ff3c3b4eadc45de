/*
 * Passes the view's edits (adding, renaming and removing columns, cell values, copying en-WW text)
 * to a LanguageModel that it creates itself. After each column change it rebuilds the
 * key-by-country grid and sends it back to the view through SetDataInView. SetView must be called
 * before SetFile or any column edit, because SetViewData writes to m_view. Cell edits change the
 * model without refreshing the view. UpdateFile skips the model and writes grid data through
 * LanguageUtils' pool.
 */
using LanleTro.Log;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanleTro.Language
{
    public class LanguagePresenter : ILanguagePresenter
    {
        private ILanguageModel m_model;

        private ILanguageView m_view;

        public LanguagePresenter()
        {
            m_model = new LanguageModel();
        }

        /// <summary>
        /// Assumes unique keys and country codes per key; Dictionary.Add throws on duplicates.
        /// </summary>
        public void SetViewData()
        {
            Dictionary<string, Dictionary<string, string>> dictionary = new Dictionary<string, Dictionary<string, string>>();
            // Columns come from the model separately, in the order each code first appears across
            // all keys, so the view can lay out headers even for codes some keys lack.
            List<string> columns = m_model.GetColumns();
            foreach (LanguageItemPack item in m_model.GetItems())
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                foreach (LanguageItem languageItem in item.LanguageItems)
                {
                    values.Add(languageItem.CountryCode, languageItem.Value);
                }
                dictionary.Add(item.LanguageKey, values);
            }
            m_view.SetDataInView(dictionary, columns);
        }

        /// <summary>
        /// Rebuilds packs from the grid dictionary; returns null after showing the error if
        /// conversion fails.
        /// </summary>
        public List<LanguageItemPack> GetViewData(Dictionary<string, Dictionary<string, string>> items)
        {

            List<LanguageItemPack> list = new List<LanguageItemPack>();
            try
            {
                // Each outer key becomes one pack and each inner pair one item, so {"title":
                // {"en-WW": "Hi", "de-DE": "Hallo"}} yields one pack holding two items, in the
                // dictionary's enumeration order.
                foreach (string key in items.Keys)
                {
                    LanguageItemPack languageItemPack = new LanguageItemPack();
                    languageItemPack.LanguageKey = key;
                    foreach (KeyValuePair<string, string> item in items[key])
                    {
                        LanguageItem languageItem = new LanguageItem();
                        languageItem.CountryCode = item.Key;
                        languageItem.Value = item.Value;
                        languageItemPack.LanguageItems.Add(languageItem);
                    }
                    list.Add(languageItemPack);


                }
                return list;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        public void SetFile(string filename)
        {
            // The grid is only rebuilt when loading succeeds, so a failed load leaves the previous
            // grid showing.
            if (m_model.ModelLoad(filename))
            {
                SetViewData();
            }
        }

        public void SetView(ILanguageView view)
        {
            m_view = view;
            m_view.SetPresenter(this);
        }

        /// <summary>
        /// Replaces the pooled pack for this path before writing, since the write reads the pack
        /// from the pool.
        /// </summary>
        public void UpdateFile(string filename, List<LanguageItemPack> lips)
        {
            LanguagePack languagePack = new LanguagePack();
            foreach (LanguageItemPack lip in lips)
            {
                languagePack.LanguageItemPacks.Add(lip);
            }
            LanguageUtils.Pool.AddLanguagePack(filename, languagePack);
            LanguageUtils.LanguagePackWrite(filename);
        }

        public void AddColumn(string countryCode)
        {
            m_model.AddColumn(countryCode);
            SetViewData();
        }

        public void RenameColumn(string oldname, string newname)
        {
            m_model.RenameColumn(oldname, newname);
            SetViewData();
        }

        public void UpdateModelItem(string key, string countrycode, string value)
        {
            // Unlike column edits, this does not rebuild the view, and UpdateItem does nothing
            // when the key or the country code is not found.
            m_model.UpdateItem(key, countrycode, value);
        }

        public void SaveModel()
        {
            // Writes to the filename of the last successful ModelLoad.
            m_model.ModelSave();
        }

        public void RemoveColumn(string countryCode)
        {
            m_model.RemoveColumn(countryCode);
            SetViewData();
        }

        public void CopyWWValue(string key, string search)
        {
            // If the key has no en-WW entry the model throws here, so the view is not refreshed.
            m_model.SetWWValues(key, search);
            SetViewData();
        }

        /// <summary>
        /// Maps a shown column name back to a country name; empty if none matches, null if reading
        /// the CSV fails.
        /// </summary>
        public string CompareCountryLanguage(string column)
        {
            try
            {
                string result = "";
                // The CSV is reread on every call, and a line with fewer than five fields throws
                // during enumeration, which the catch turns into null.
                foreach (LanguageCountry languageCountry in GetLanguageCountry())
                {
                    if (languageCountry.LanguageProduct == column)
                    {
                        result = languageCountry.CountryName;
                        break;
                    }
                }
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private IEnumerable<LanguageCountry> GetLanguageCountry()
        {
            return m_model.GetCountryFromCSV();
        }
    }
}
