/*
 * A drop-down selection dialog: set title, label and item source, show it, read the chosen item.
 */
using System.Windows.Forms;

namespace LanleTro.View
{
    public interface ISelector
    {
        string DialogTitle { set; }
        string LabelText { set; }
        object DropListSource
        { get; set; }
        DialogResult ShowSelector();
        string GetSelectedItem();
    }
}
