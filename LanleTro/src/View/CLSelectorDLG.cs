/*
 * Modal dialog that takes a title, a label text and a list source, is shown with ShowSelector, and
 * then gives back the chosen entry as a string; its OK and Cancel buttons close it with their
 * dialog results.
 */
using System.Windows.Forms;

namespace LanleTro.View {
    /// <summary>
    /// Chooser for a country or a language: a title, a label and a drop-down list.
    /// </summary>
    public partial class CLSelectorDLG : Form, ISelector {
        public CLSelectorDLG() {
            InitializeComponent();
        }

        public string DialogTitle {
            set {
                this.Text = value;
            }
        }

        public string LabelText {
            set {
                m_labelSelect.Text = value;
            }
        }

        public object DropListSource {
            get {
                return m_comboBoxSelect.DataSource;
            }
            set {
                m_comboBoxSelect.DataSource = value;
            }
        }

        public DialogResult ShowSelector() {
            return ShowDialog();
        }

        /// <summary>
        /// The result is null when nothing is selected or when the data source holds items that are
        /// not strings.
        /// </summary>
        public string GetSelectedItem() {
            return m_comboBoxSelect.SelectedItem as string;
        }
    }
}
