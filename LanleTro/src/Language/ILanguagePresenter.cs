/*
 * Declares the presenter between the language editor's view and model: choosing and saving the
 * file, editing columns and values, copying values, and comparing a column's language.
 */
namespace LanleTro.Language
{
    public interface ILanguagePresenter
    {
        void SetFile(string filename);
        void SetViewData();
        void SetView(ILanguageView view);
        void SaveModel();
        void AddColumn(string countryCode);
        void RemoveColumn(string countryCode);
        void RenameColumn(string oldname, string newname);
        void UpdateModelItem(string key, string countrycode, string value);
        void CopyWWValue(string key, string search);
        string CompareCountryLanguage(string column);
    }
}
