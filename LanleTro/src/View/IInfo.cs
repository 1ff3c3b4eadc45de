/*
 * Lets a presenter show article information text in a dialog.
 */
namespace LanleTro.View
{
    public interface IInfo
    {
        void ShowArticleInfo(string text);
    }
}
