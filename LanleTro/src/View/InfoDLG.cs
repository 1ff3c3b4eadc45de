using LanleTro.Log;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace LanleTro.View {
    /// <summary>
    /// Shows article information, or a bill of materials, as text in a modal dialog.
    /// </summary>
    public partial class InfoDLG : Form, IInfo {
        public InfoDLG() {
            InitializeComponent();
            this.Text = Global.m_ApplicationName;
        }

        public void ShowArticleInfo(string text) {
            try {
                m_textBoxInfo.Text = text.Replace("\n", Environment.NewLine);
                m_textBoxInfo.Select(0, 0);
                ShowDialog();
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }
    }
}
