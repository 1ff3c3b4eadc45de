/*
 * View contract for the language editor: selects a file, receives its presenter, and shows nested
 * item dictionaries with column names.
 */
using System.Collections.Generic;

namespace LanleTro.Language
{

    public interface ILanguageView
    {
        void SelectFile();
        void SetDataInView(
            Dictionary<string, Dictionary<string, string>> items,
            List<string> columns);
        void SetPresenter(ILanguagePresenter presenter);
    }
}
