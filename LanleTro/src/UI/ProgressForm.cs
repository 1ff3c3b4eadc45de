using System.Windows.Forms;

namespace LanleTro.UI {
    /// <summary>
    /// Modeless progress window that counts processed elements up to a maximum; disposing it
    /// closes it.
    /// </summary>
    public partial class ProgressForm : Form {
        private readonly string m_textFormat;

        public ProgressForm(string title, string textFormat, int max) {
            InitializeComponent();
            m_textFormat = textFormat;
            this.Text = title;
            m_progressBar.Maximum = max;
            m_labelProgress.Text = string.Format(m_textFormat, 0);
            Show();
            Application.DoEvents();
        }

        public void Increment() {
            m_progressBar.Increment(1);
            m_labelProgress.Text = string.Format(m_textFormat, m_progressBar.Value);
            Application.DoEvents();
        }
    }
}
