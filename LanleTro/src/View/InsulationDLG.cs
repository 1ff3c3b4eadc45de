/*
 * Implements the WinForms dialog that serves as the view for an IPresenter. The presenter pushes
 * data in through the public Set and Clear methods, and the event handlers pass the user's trade,
 * insulation, group or article choice back to it. Choices flow downward from trade to insulations
 * to groups to details. The list-setting methods clear their own list and the lists below it, so
 * rows from an earlier choice do not stay on screen. The constructor loads the language pack
 * beside the assembly and labels the controls, the country and language buttons relabel them
 * afterwards, and most methods catch and log their own exceptions instead of rethrowing.
 */
using LanleTro.Language;
using LanleTro.Log;
using LanleTro.Model;
using LanleTro.Presenter;
using LanleTro.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.TreeLV;

namespace LanleTro.View {
    public partial class InsulationDLG : Form, IView {

        /// <summary>
        /// Every selection handler and both selector buttons call through this field, so
        /// SetPresenter must run before the user can interact with the dialog.
        /// </summary>
        private IPresenter m_presenter;
        /// <summary>
        /// Created once in the constructor and handed to the presenter for both the country and the
        /// language choice, so both use the same selector dialog instance.
        /// </summary>
        private CLSelectorDLG m_selDlg;
        /// <summary>
        /// Compared against each incoming message in WndProc.
        /// </summary>
        private const int WM_NCLBUTTONDBLCLK = 0xA3;

        /// <summary>
        /// Builds the controls, stores the language file path in the shared Global.m_PathToLang,
        /// loads that file if it exists and then applies the translations. A missing file only logs
        /// a warning, and SetLanguageInfoGeneral still runs against that path.
        /// </summary>
        public InsulationDLG() {
            try {
                //Necessary for making component objects
                InitializeComponent();
                ManagerLog.Current.WriteLogMessage("Dialog initialize passed", LogState.Debug);
                //CL dialog object will be created here ... but not shown
                m_selDlg = new CLSelectorDLG();
                //Get .exe path
                String assemblyPath = this.GetType().Assembly.Location;
                //Get .lang path
                Global.m_PathToLang = Path.Combine(Path.GetDirectoryName(assemblyPath), Path.GetFileNameWithoutExtension(assemblyPath) + ".lang");
                // The language file sits beside the assembly of this form with the extension
                // swapped. For example, C:\App\LanleTro.exe gives C:\App\LanleTro.lang.
                ManagerLog.Current.WriteLogMessage(String.Format("language file : {0}", Global.m_PathToLang), LogState.Debug);
                //Load the language pack for dialog and main class
                if (File.Exists(Global.m_PathToLang)) {
                    // This must run before SetLanguageInfoGeneral below, which looks up
                    // translations using the same path.
                    LanguageUtils.LanguagePackLoadToPool(Global.m_PathToLang);
                } else {
                    ManagerLog.Current.WriteLogMessage(string.Format("Language file not found : {0}", Global.m_PathToLang), LogState.Warn);
                }
                //Now language is loaded and available, set the label messages
                SetLanguageInfoGeneral();
                ManagerLog.Current.WriteLogMessage("View initialized", LogState.Debug);
            } catch (Exception ex) {
                // The catch blocks in this class log the method name and line from a StackFrame
                // created with file info. The line number is 0 when no debug symbols are
                // available, and in this constructor the method name is .ctor.
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        /// <summary>
        /// Ignore double clicks on the title bar
        /// </summary>
        /// <param name="m">Windows message</param>
        protected override void WndProc(ref Message m) {
            // Every window message passes through here. Only the title-bar double click returns
            // before base.WndProc, and all other messages take the normal path.
            try {
                //Ignore double clicks on the title bar
                if (m.Msg == WM_NCLBUTTONDBLCLK) {
                    // A zero result marks the message as handled without the default window
                    // procedure ever seeing it.
                    m.Result = IntPtr.Zero;
                    return;
                }
                base.WndProc(ref m);
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        /// <summary>
        /// Replaces the trade combo box contents and also clears insulations and groups, because
        /// those belonged to the previous trade. The designer sets Sorted on the combo box, so it
        /// shows the trades alphabetically whatever order the list has.
        /// </summary>
        public void SetListOfTrades(List<string> trades) {
            try {
                //Remove all old (if any) items
                ClearListOfTrades();
                ClearListOfInsulations();
                ClearListOfGroups();
                //Add the new one
                _comboBoxTrades.Items.AddRange(trades.ToArray());
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        public void SetPresenter(IPresenter pr) {
            m_presenter = pr;
        }

        private void InsulationDLG_Load(object sender, EventArgs e) {
            //Nothing
        }

        /// <summary>
        /// Fills the insulation list for the current trade and empties the groups, which depend on
        /// the chosen insulation. Each row shows the translated key and carries the insulation Id
        /// in Tag. _listViewInsulations_SelectedIndexChanged later reads that Tag back through
        /// ToString.
        /// </summary>
        public void SetListOfInsulations(List<Insulation> insulations) {
            try {
                //Remove old list
                ClearListOfInsulations();
                ClearListOfGroups();
                foreach (Insulation i in insulations) {
                    // Tag is set through a ListViewItem cast, so it is the base ListViewItem.Tag,
                    // which the selection handlers read via SelectedItems.
                    TreeListViewItem item = new TreeListViewItem(i.KeyToTranslation());
                    ((ListViewItem)item).Tag = i.Id;
                    _listViewInsulations.Items.Add(item);
                }
                // After all rows are in, the column is sized to its widest content, which replaces
                // the designer width of 459.
                _listViewInsulations.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        /// <summary>
        /// Fills the group tree with one top-level row per group, showing name, description, outer
        /// diameter and type. Sheet groups also get one child row per article, showing its order
        /// number. Group rows carry the ArticleGroup in Tag and child rows carry the Article, which
        /// lets _listViewGroups_SelectedIndexChanged tell them apart.
        /// </summary>
        public void SetListOfGroups(List<ArticleGroup> groups) {
            try {
                //Remove old list
                ClearListOfGroups();
                //Remember the group in the tag, column0 is name, column1 the description, column2 the outer diameter, column3 the type

                _listViewGroups.SuspendLayout();
                // AutoResizeColumns at the end of the method resizes every column to its content,
                // so this width of 500 is replaced once the rows are in.
                _listViewGroups.Columns[0].Width = 500;
                foreach (ArticleGroup g in groups) {
                    // Image index 0 selects the first image in _imageListTree, keyed as the tube
                    // pictogram. Sheet groups switch to index 1 below.
                    TreeListViewItem itemGroup = new TreeListViewItem(g.NameToTranslation(), 0);
                    ((ListViewItem)itemGroup).Tag = g;
                    // Subitems must be added in the column order of the designer: description,
                    // outer diameter, type.
                    ListViewItem.ListViewSubItem subItemDescription = new ListViewItem.ListViewSubItem(itemGroup, g.DescriptionToTranslation());
                    itemGroup.SubItems.Add(subItemDescription);
                    ListViewItem.ListViewSubItem subItemOuterDiameter = new ListViewItem.ListViewSubItem(itemGroup, g.CompareMinMaxOuterDia().ToString());
                    itemGroup.SubItems.Add(subItemOuterDiameter);
                    // The type column shows the enum member name, such as Sheet, not a translated
                    // text.
                    ListViewItem.ListViewSubItem subItemType = new ListViewItem.ListViewSubItem(itemGroup, g.InsulationType.ToString());
                    itemGroup.SubItems.Add(subItemType);

                    // Only sheet groups receive child article rows, and all other groups stay
                    // single rows. The sheet image is set inside the article loop, so a sheet
                    // group with no articles keeps image 0.
                    if (g.InsulationType == InsulationType.Sheet) {
                        foreach (Article a in g.GroupArticles) {
                            ((ListViewItem)itemGroup).ImageIndex = 1;

                            // Child rows use image 1, the sheet pictogram, and show the article's
                            // Ordernumber as their text.
                            TreeListViewItem itemArticle = new TreeListViewItem(a.Ordernumber, 1);
                            ((ListViewItem)itemArticle).Tag = a;
                            itemGroup.Items.Add(itemArticle);
                            ((ListViewItem)itemArticle).IndentCount = 20;
                            itemArticle.SetIndentation();
                            itemGroup.RefreshIndentation(true);
                        }
                        // Expanding shows the article rows straight away, without the user opening
                        // the group.
                        itemGroup.ExpandAll();
                    }
                    // The group is added to the view only after its child rows are attached.
                    _listViewGroups.Items.Add(itemGroup);
                }
                _listViewGroups.MultiSelect = false;
                _listViewGroups.ResumeLayout();
                _listViewGroups.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        /// <summary>
        /// Empties the text box, then appends each \n-separated line followed by
        /// Environment.NewLine, so the plain \n from the details string becomes the \r\n a
        /// multiline TextBox needs. For example "A\nB\n" splits into "A", "B" and "", which gives
        /// "A\r\nB\r\n\r\n".
        /// </summary>
        public void SetDetails(string details) {
            m_textBoxDetails.Text = "";
            try {
                //get lines by \n character
                string[] lines = details.Split(new String[] { "\n" }, StringSplitOptions.None);
                foreach (string line in lines) {
                    m_textBoxDetails.AppendText(line);
                    m_textBoxDetails.AppendText(Environment.NewLine);
                }
                //set view to beginning of text
                ScrollTextBoxToTop();
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        //Set view to beginning of text, unfortunately one line doesn't work, so we have to work around
        private void ScrollTextBoxToTop() {
            try {
                //Set caret to the beginning
                m_textBoxDetails.SelectionStart = 0;
                //Get 1 character to show 0 of the next line ... so we see the whole first line of the text (if strings are longer than dialogwidth we don't see the starting null)
                m_textBoxDetails.SelectionLength = 1;
                //Scroll to begin of selection
                m_textBoxDetails.ScrollToCaret();
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        /// <summary>
        /// Resets everything except the trade items. The combo box keeps its entries but loses its
        /// selection. If a trade was selected, this raises SelectedIndexChanged, and that handler
        /// skips the presenter because the item is null.
        /// </summary>
        public void ClearAll() {
            try {
                _comboBoxTrades.SelectedItem = null;
                ClearListOfInsulations();
                ClearListOfGroups();
                ClearListOfDetails();
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        /// <summary>
        /// Each clear helper wraps its single clear in its own try, so a failure in one still lets
        /// ClearAll and the Set methods clear the rest.
        /// </summary>
        private void ClearListOfTrades() {
            try {
                _comboBoxTrades.Items.Clear();
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        private void ClearListOfInsulations() {
            try {
                _listViewInsulations.Items.Clear();
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        private void ClearListOfGroups() {
            try {
                _listViewGroups.Items.Clear();
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        private void ClearListOfDetails() {
            try {
                m_textBoxDetails.Text = "";
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        /// <summary>
        /// Forwards the chosen trade's text to the presenter. A null selection, as after ClearAll,
        /// skips the presenter but still logs the change and clears the details.
        /// </summary>
        private void _comboBoxTrades_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (_comboBoxTrades.SelectedItem != null) {
                    m_presenter.SetActualTrade(_comboBoxTrades.SelectedItem.ToString());
                }
                ManagerLog.Current.WriteLogMessage(String.Format("Trade {0} selected", _comboBoxTrades.SelectedItem), LogState.Debug);
                ClearListOfDetails();
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        /// <summary>
        /// Passes the Id string that SetListOfInsulations stored in Tag. When the selection is
        /// empty, only the details are cleared. This includes the deselect event a ListView raises
        /// before it selects a new row.
        /// </summary>
        private void _listViewInsulations_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (_listViewInsulations.SelectedItems != null && _listViewInsulations.SelectedItems.Count > 0) {
                    m_presenter.SetSelectedInsulation(_listViewInsulations.SelectedItems[0].Tag.ToString());
                } else {
                    ClearListOfDetails();
                }
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        /// <summary>
        /// Dispatches on the type of Tag. Sheet groups cannot stay selected, other groups go to the
        /// presenter by name, and article child rows, which exist only under sheet groups, go to it
        /// as Article objects.
        /// </summary>
        private void _listViewGroups_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                //Always one selected pls.
                if (_listViewGroups.SelectedItems != null && _listViewGroups.SelectedItems.Count > 0 && _listViewGroups.SelectedItems[0].Tag != null) {
                    if (_listViewGroups.SelectedItems[0].Tag is ArticleGroup) {
                        ArticleGroup p = (_listViewGroups.SelectedItems[0].Tag as ArticleGroup);
                        if (p.InsulationType == InsulationType.Sheet) {
                            (sender as ListView).FocusedItem.Selected = false;
                        } else {
                            m_presenter.SetSelectedGroup(p.Name);
                        }
                    } else if (_listViewGroups.SelectedItems[0].Tag is Article) {// No subarticles of tubes :(
                        Article a = _listViewGroups.SelectedItems[0].Tag as Article;
                        m_presenter.SetSelectedArticle(a);
                    }
                }
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        /// <summary>
        /// Hands the shared selector dialog to the presenter, then reapplies all labels so the
        /// status bar shows the current Settings.Default.country.
        /// </summary>
        private void _buttonCountry_Click(object sender, EventArgs e) {
            try {
                m_presenter.SelectCountry(m_selDlg);
                SetLanguageInfoGeneral();
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        /// <summary>
        /// Looks up each label and column text from the file at Global.m_PathToLang, passing "DLG"
        /// and true with every key. For example, translations Country and Language with settings DE
        /// and de make the status bar read "Country : DE, Language : de".
        /// </summary>
        private void SetLanguageInfoGeneral() {
            try {
                ManagerLog.Current.WriteLogMessage("Dialog languages start", LogState.Debug);
                //Set labels
                //country
                String countryLabel = LanguageUtils.GetTranslationForKEY(Global.m_PathToLang, "country", "DLG", true);
                //language
                String languageLabel = LanguageUtils.GetTranslationForKEY(Global.m_PathToLang, "language", "DLG", true);
                m_toolStripStatusLabelLanguage.Text = String.Format("{0} : {1}, {2} : {3}", countryLabel, Settings.Default.country, languageLabel, Settings.Default.language);

                _labelTrade.Text = LanguageUtils.GetTranslationForKEY(Global.m_PathToLang, "SelectTrade", "DLG", true);
                _labelSelectInsulation.Text = LanguageUtils.GetTranslationForKEY(Global.m_PathToLang, "SelectInsulation", "DLG", true);
                _labelSelectGroup.Text = LanguageUtils.GetTranslationForKEY(Global.m_PathToLang, "SelectGroup", "DLG", true);

                // _columnHeaderInsulationName and _columnHeaderGroupName keep their designer text
                // "Name" and are not translated.
                _columnHeaderType.Text = LanguageUtils.GetTranslationForKEY(Global.m_PathToLang, "ColumnType", "DLG", true);
                _columnHeaderDescription.Text = LanguageUtils.GetTranslationForKEY(Global.m_PathToLang, "ColumnDesc", "DLG", true);
                _columnHeaderOuterDiameter.Text = LanguageUtils.GetTranslationForKEY(Global.m_PathToLang, "ColumnDia", "DLG", true);
                ManagerLog.Current.WriteLogMessage("Dialog languages set", LogState.Debug);
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        /// <summary>
        /// This button is also the form's AcceptButton, so pressing Enter closes the dialog as
        /// well. The designer gives the button DialogResult.OK.
        /// </summary>
        private void _buttonOK_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Same flow as the country button: the presenter uses the shared selector, then the labels
        /// are retranslated for the new language.
        /// </summary>
        private void _buttonLanguage_Click(object sender, EventArgs e) {
            try {
                m_presenter.SelectLanguage(m_selDlg);
                SetLanguageInfoGeneral();
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        /// <summary>
        /// Any exception from Global.SupportEmail is logged here and does not reach the user.
        /// </summary>
        private void btn_Support_Click(object sender, EventArgs e) {
            try {
                Global.SupportEmail();
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }
    }
}
