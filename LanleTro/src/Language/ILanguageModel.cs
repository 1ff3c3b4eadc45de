/*
 * Declares the model behind a language-file editor: loading and saving the file, reading item
 * packs and columns, editing columns and cell values, and listing countries from CSV.
 */
using System.Collections.Generic;

namespace LanleTro.Language
{
    public interface ILanguageModel
    {
        bool ModelLoad(string filename);
        List<LanguageItemPack> GetItems();
        void AddColumn(string countryCode);
        void RemoveColumn(string countryCode);
        void RenameColumn(string oldname, string newname);
        void UpdateItem(string key, string countryCode, string value);
        void ModelSave();
        void SetWWValues(string key, string search);
        IEnumerable<LanguageCountry> GetCountryFromCSV();
        List<string> GetColumns();
    }
}
