namespace LanleTro.View {
    partial class InfoDLG {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            this.m_textBoxInfo = new System.Windows.Forms.TextBox();
            this.m_buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_textBoxInfo
            // 
            this.m_textBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxInfo.BackColor = System.Drawing.Color.White;
            this.m_textBoxInfo.Location = new System.Drawing.Point(12, 12);
            this.m_textBoxInfo.Multiline = true;
            this.m_textBoxInfo.Name = "m_textBoxInfo";
            this.m_textBoxInfo.ReadOnly = true;
            this.m_textBoxInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_textBoxInfo.Size = new System.Drawing.Size(476, 397);
            this.m_textBoxInfo.TabIndex = 0;
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_buttonClose.Location = new System.Drawing.Point(413, 415);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 1;
            this.m_buttonClose.Text = "OK";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            // 
            // InfoDLG
            // 
            this.AcceptButton = this.m_buttonClose;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(500, 450);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_textBoxInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "InfoDLG";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox m_textBoxInfo;
        private System.Windows.Forms.Button m_buttonClose;
    }
}
