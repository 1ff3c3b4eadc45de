using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Evlatia.Tests
{
    /// <summary>
    /// Answers the modal windows that a call opens, so that no test waits on one: each window is
    /// handed to the answer, then cancelled if the answer left it open. Returns, per window, its
    /// type name and the text of its text boxes.
    /// </summary>
    internal static class ModalDriver
    {
        public static List<string> Run(Action call, Action<Form> answer = null)
        {
            var shown = new List<string>();
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
                {
                    answered.Add(form);
                    form.FormClosed += (o, a) => answered.Remove(form);
                    shown.Add(form.GetType().Name + ":" + string.Join("|", form.Controls.OfType<TextBox>().Select(t => t.Text)));
                    answer?.Invoke(form);
                    if (form.DialogResult == DialogResult.None)
                        form.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try
            {
                call();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }

        public static T Get<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls[name];
        }

        /// <summary>
        /// Sets the country and language through the presenter and the real selector dialog.
        /// </summary>
        public static void ChooseCountry(string country, string language)
        {
            using (var dlg = new LanleTro.View.InsulationDLG())
                Run(() => new LanleTro.Presenter.Presenter(dlg).SelectCountry(new LanleTro.View.CLSelectorDLG()), Choose(country, language));
        }

        /// <summary>
        /// Answers the country and language selector with the given items, in turn, and OK.
        /// </summary>
        public static Action<Form> Choose(params string[] items)
        {
            var queue = new Queue<string>(items);
            return form =>
            {
                Get<ComboBox>(form, "m_comboBoxSelect").SelectedItem = queue.Dequeue();
                form.DialogResult = DialogResult.OK;
            };
        }
    }
}
