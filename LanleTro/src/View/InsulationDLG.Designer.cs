namespace LanleTro.View {
    partial class InsulationDLG {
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
            this.components = new System.ComponentModel.Container();
            System.Windows.TreeLV.TreeListViewItemCollection.TreeListViewItemCollectionComparer treeListViewItemCollectionComparer1 = new System.Windows.TreeLV.TreeListViewItemCollection.TreeListViewItemCollectionComparer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsulationDLG));
            this._labelTrade = new System.Windows.Forms.Label();
            this._comboBoxTrades = new System.Windows.Forms.ComboBox();
            this._buttonOK = new System.Windows.Forms.Button();
            this._listViewInsulations = new System.Windows.Forms.ListView();
            this._columnHeaderInsulationName = new System.Windows.Forms.ColumnHeader();
            this._labelSelectInsulation = new System.Windows.Forms.Label();
            this._listViewGroups = new System.Windows.TreeLV.TreeListView();
            this._columnHeaderGroupName = new System.Windows.Forms.ColumnHeader();
            this._columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this._columnHeaderOuterDiameter = new System.Windows.Forms.ColumnHeader();
            this._columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this._imageListTree = new System.Windows.Forms.ImageList(this.components);
            this._labelSelectGroup = new System.Windows.Forms.Label();
            this._imageListButtonsSmall = new System.Windows.Forms.ImageList(this.components);
            this.m_statusStrip = new System.Windows.Forms.StatusStrip();
            this.m_toolStripStatusLabelLanguage = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_textBoxDetails = new System.Windows.Forms.TextBox();
            this.btn_Support = new System.Windows.Forms.Button();
            this._buttonUpdate = new System.Windows.Forms.Button();
            this._buttonLanguage = new System.Windows.Forms.Button();
            this._buttonCountry = new System.Windows.Forms.Button();
            this._buttonConfiguration = new System.Windows.Forms.Button();
            this.m_statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _labelTrade
            // 
            this._labelTrade.AutoSize = true;
            this._labelTrade.Location = new System.Drawing.Point(9, 73);
            this._labelTrade.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this._labelTrade.Name = "_labelTrade";
            this._labelTrade.Size = new System.Drawing.Size(64, 13);
            this._labelTrade.TabIndex = 0;
            this._labelTrade.Text = "Select trade";
            // 
            // _comboBoxTrades
            // 
            this._comboBoxTrades.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._comboBoxTrades.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this._comboBoxTrades.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._comboBoxTrades.FormattingEnabled = true;
            this._comboBoxTrades.Location = new System.Drawing.Point(12, 92);
            this._comboBoxTrades.Name = "_comboBoxTrades";
            this._comboBoxTrades.Size = new System.Drawing.Size(233, 21);
            this._comboBoxTrades.Sorted = true;
            this._comboBoxTrades.TabIndex = 1;
            this._comboBoxTrades.SelectedIndexChanged += new System.EventHandler(this._comboBoxTrades_SelectedIndexChanged);
            // 
            // _buttonOK
            // 
            this._buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonOK.Location = new System.Drawing.Point(653, 624);
            this._buttonOK.Name = "_buttonOK";
            this._buttonOK.Size = new System.Drawing.Size(75, 23);
            this._buttonOK.TabIndex = 2;
            this._buttonOK.Text = "OK";
            this._buttonOK.UseVisualStyleBackColor = true;
            this._buttonOK.Click += new System.EventHandler(this._buttonOK_Click);
            // 
            // _listViewInsulations
            // 
            this._listViewInsulations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._listViewInsulations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._columnHeaderInsulationName});
            this._listViewInsulations.FullRowSelect = true;
            this._listViewInsulations.GridLines = true;
            this._listViewInsulations.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._listViewInsulations.HideSelection = false;
            this._listViewInsulations.Location = new System.Drawing.Point(12, 138);
            this._listViewInsulations.MultiSelect = false;
            this._listViewInsulations.Name = "_listViewInsulations";
            this._listViewInsulations.ShowItemToolTips = true;
            this._listViewInsulations.Size = new System.Drawing.Size(233, 201);
            this._listViewInsulations.TabIndex = 3;
            this._listViewInsulations.UseCompatibleStateImageBehavior = false;
            this._listViewInsulations.View = System.Windows.Forms.View.Details;
            this._listViewInsulations.SelectedIndexChanged += new System.EventHandler(this._listViewInsulations_SelectedIndexChanged);
            // 
            // _columnHeaderInsulationName
            // 
            this._columnHeaderInsulationName.Text = "Name";
            this._columnHeaderInsulationName.Width = 459;
            // 
            // _labelSelectInsulation
            // 
            this._labelSelectInsulation.AutoSize = true;
            this._labelSelectInsulation.Location = new System.Drawing.Point(9, 119);
            this._labelSelectInsulation.Margin = new System.Windows.Forms.Padding(3);
            this._labelSelectInsulation.Name = "_labelSelectInsulation";
            this._labelSelectInsulation.Size = new System.Drawing.Size(84, 13);
            this._labelSelectInsulation.TabIndex = 4;
            this._labelSelectInsulation.Text = "Select insulation";
            // 
            // _listViewGroups
            // 
            this._listViewGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._listViewGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._columnHeaderGroupName,
            this._columnHeaderDescription,
            this._columnHeaderOuterDiameter,
            this._columnHeaderType});
            treeListViewItemCollectionComparer1.Column = 0;
            treeListViewItemCollectionComparer1.SortOrder = System.Windows.Forms.SortOrder.None;
            this._listViewGroups.Comparer = treeListViewItemCollectionComparer1;
            this._listViewGroups.GridLines = true;
            this._listViewGroups.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._listViewGroups.HideSelection = false;
            this._listViewGroups.Location = new System.Drawing.Point(12, 364);
            this._listViewGroups.MultiSelect = false;
            this._listViewGroups.Name = "_listViewGroups";
            this._listViewGroups.PlusMinusLineColor = System.Drawing.Color.Black;
            this._listViewGroups.ShowGroups = false;
            this._listViewGroups.ShowItemToolTips = true;
            this._listViewGroups.Size = new System.Drawing.Size(716, 254);
            this._listViewGroups.SmallImageList = this._imageListTree;
            this._listViewGroups.Sorting = System.Windows.Forms.SortOrder.None;
            this._listViewGroups.TabIndex = 5;
            this._listViewGroups.UseCompatibleStateImageBehavior = false;
            this._listViewGroups.UseXPHighlightStyle = false;
            this._listViewGroups.SelectedIndexChanged += new System.EventHandler(this._listViewGroups_SelectedIndexChanged);
            // 
            // _columnHeaderGroupName
            // 
            this._columnHeaderGroupName.Text = "Name";
            this._columnHeaderGroupName.Width = 200;
            // 
            // _columnHeaderDescription
            // 
            this._columnHeaderDescription.Text = "Description";
            this._columnHeaderDescription.Width = 250;
            // 
            // _columnHeaderOuterDiameter
            // 
            this._columnHeaderOuterDiameter.Text = "Outerdiameter";
            this._columnHeaderOuterDiameter.Width = 130;
            // 
            // _columnHeaderType
            // 
            this._columnHeaderType.Text = "Type";
            // 
            // _imageListTree
            // 
            this._imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListTree.ImageStream")));
            this._imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this._imageListTree.Images.SetKeyName(0, "tube-pictogram_21x21.bmp");
            this._imageListTree.Images.SetKeyName(1, "sheet-pictogram_21x21.bmp");
            // 
            // _labelSelectGroup
            // 
            this._labelSelectGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._labelSelectGroup.AutoSize = true;
            this._labelSelectGroup.Location = new System.Drawing.Point(12, 345);
            this._labelSelectGroup.Margin = new System.Windows.Forms.Padding(3);
            this._labelSelectGroup.Name = "_labelSelectGroup";
            this._labelSelectGroup.Size = new System.Drawing.Size(67, 13);
            this._labelSelectGroup.TabIndex = 6;
            this._labelSelectGroup.Text = "Select group";
            // 
            // _imageListButtonsSmall
            // 
            this._imageListButtonsSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this._imageListButtonsSmall.ImageSize = new System.Drawing.Size(32, 32);
            this._imageListButtonsSmall.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_statusStrip
            // 
            this.m_statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripStatusLabelLanguage});
            this.m_statusStrip.Location = new System.Drawing.Point(0, 650);
            this.m_statusStrip.Name = "m_statusStrip";
            this.m_statusStrip.Size = new System.Drawing.Size(740, 22);
            this.m_statusStrip.SizingGrip = false;
            this.m_statusStrip.TabIndex = 13;
            this.m_statusStrip.Text = "statusStrip1";
            // 
            // m_toolStripStatusLabelLanguage
            // 
            this.m_toolStripStatusLabelLanguage.Name = "m_toolStripStatusLabelLanguage";
            this.m_toolStripStatusLabelLanguage.Size = new System.Drawing.Size(118, 17);
            this.m_toolStripStatusLabelLanguage.Text = "toolStripStatusLabel1";
            // 
            // m_textBoxDetails
            // 
            this.m_textBoxDetails.AcceptsReturn = true;
            this.m_textBoxDetails.AcceptsTab = true;
            this.m_textBoxDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDetails.Location = new System.Drawing.Point(251, 12);
            this.m_textBoxDetails.Multiline = true;
            this.m_textBoxDetails.Name = "m_textBoxDetails";
            this.m_textBoxDetails.ReadOnly = true;
            this.m_textBoxDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_textBoxDetails.Size = new System.Drawing.Size(477, 327);
            this.m_textBoxDetails.TabIndex = 14;
            // 
            // btn_Support
            // 
            this.btn_Support.FlatAppearance.BorderSize = 0;
            this.btn_Support.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Support.Image = global::LanleTro.Properties.Resources.Support_64x64;
            this.btn_Support.Location = new System.Drawing.Point(205, 12);
            this.btn_Support.Name = "btn_Support";
            this.btn_Support.Size = new System.Drawing.Size(34, 34);
            this.btn_Support.TabIndex = 15;
            this.btn_Support.UseVisualStyleBackColor = true;
            this.btn_Support.Click += new System.EventHandler(this.btn_Support_Click);
            // 
            // _buttonUpdate
            // 
            this._buttonUpdate.Enabled = false;
            this._buttonUpdate.FlatAppearance.BorderSize = 0;
            this._buttonUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonUpdate.Image = global::LanleTro.Properties.Resources.Update_32x32pxl;
            this._buttonUpdate.Location = new System.Drawing.Point(125, 12);
            this._buttonUpdate.Name = "_buttonUpdate";
            this._buttonUpdate.Size = new System.Drawing.Size(34, 34);
            this._buttonUpdate.TabIndex = 11;
            this._buttonUpdate.UseVisualStyleBackColor = true;
            this._buttonUpdate.Visible = false;
            // 
            // _buttonLanguage
            // 
            this._buttonLanguage.FlatAppearance.BorderSize = 0;
            this._buttonLanguage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonLanguage.Image = global::LanleTro.Properties.Resources.Sprache_32x32pxl;
            this._buttonLanguage.Location = new System.Drawing.Point(52, 12);
            this._buttonLanguage.Name = "_buttonLanguage";
            this._buttonLanguage.Size = new System.Drawing.Size(34, 34);
            this._buttonLanguage.TabIndex = 10;
            this._buttonLanguage.UseVisualStyleBackColor = true;
            this._buttonLanguage.Click += new System.EventHandler(this._buttonLanguage_Click);
            // 
            // _buttonCountry
            // 
            this._buttonCountry.FlatAppearance.BorderSize = 0;
            this._buttonCountry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonCountry.Image = global::LanleTro.Properties.Resources.Land_32x32pxl;
            this._buttonCountry.Location = new System.Drawing.Point(12, 12);
            this._buttonCountry.Name = "_buttonCountry";
            this._buttonCountry.Size = new System.Drawing.Size(34, 34);
            this._buttonCountry.TabIndex = 9;
            this._buttonCountry.UseVisualStyleBackColor = true;
            this._buttonCountry.Click += new System.EventHandler(this._buttonCountry_Click);
            // 
            // _buttonConfiguration
            // 
            this._buttonConfiguration.Enabled = false;
            this._buttonConfiguration.FlatAppearance.BorderSize = 0;
            this._buttonConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonConfiguration.Image = global::LanleTro.Properties.Resources.Konfiguration_32x32pxl;
            this._buttonConfiguration.Location = new System.Drawing.Point(165, 12);
            this._buttonConfiguration.Name = "_buttonConfiguration";
            this._buttonConfiguration.Size = new System.Drawing.Size(34, 34);
            this._buttonConfiguration.TabIndex = 8;
            this._buttonConfiguration.UseVisualStyleBackColor = true;
            this._buttonConfiguration.Visible = false;
            // 
            // InsulationDLG
            // 
            this.AcceptButton = this._buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(740, 672);
            this.Controls.Add(this.btn_Support);
            this.Controls.Add(this.m_textBoxDetails);
            this.Controls.Add(this.m_statusStrip);
            this.Controls.Add(this._buttonUpdate);
            this.Controls.Add(this._buttonLanguage);
            this.Controls.Add(this._buttonCountry);
            this.Controls.Add(this._buttonConfiguration);
            this.Controls.Add(this._labelSelectGroup);
            this.Controls.Add(this._listViewGroups);
            this.Controls.Add(this._labelSelectInsulation);
            this.Controls.Add(this._listViewInsulations);
            this.Controls.Add(this._buttonOK);
            this.Controls.Add(this._comboBoxTrades);
            this.Controls.Add(this._labelTrade);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "InsulationDLG";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evlatia Insulation Tool";
            this.Load += new System.EventHandler(this.InsulationDLG_Load);
            this.m_statusStrip.ResumeLayout(false);
            this.m_statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label _labelTrade;
        private System.Windows.Forms.ComboBox _comboBoxTrades;
        private System.Windows.Forms.Button _buttonOK;
        private System.Windows.Forms.ListView _listViewInsulations;
        private System.Windows.Forms.Label _labelSelectInsulation;
        private System.Windows.Forms.ColumnHeader _columnHeaderInsulationName;
        private System.Windows.Forms.ColumnHeader _columnHeaderGroupName;
        private System.Windows.Forms.ColumnHeader _columnHeaderDescription;
        private System.Windows.Forms.Label _labelSelectGroup;
        private System.Windows.Forms.ImageList _imageListButtonsSmall;
        private System.Windows.Forms.Button _buttonConfiguration;
        private System.Windows.Forms.Button _buttonCountry;
        private System.Windows.Forms.Button _buttonLanguage;
        private System.Windows.Forms.Button _buttonUpdate;
        private System.Windows.Forms.ColumnHeader _columnHeaderType;
        private System.Windows.Forms.StatusStrip m_statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel m_toolStripStatusLabelLanguage;
        private System.Windows.Forms.TextBox m_textBoxDetails;
        private System.Windows.Forms.ColumnHeader _columnHeaderOuterDiameter;
        private System.Windows.TreeLV.TreeListView _listViewGroups;
        private System.Windows.Forms.ImageList _imageListTree;
        private System.Windows.Forms.Button btn_Support;
    }
}
