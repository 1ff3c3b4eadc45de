/*
 * Acts as the presenter between a view and a model of insulation products. It links itself to the
 * view, loads the language pack and fills the view with trades. It then tracks the user's
 * drill-down from trade to insulation to article group to article, keeping the selection in fields
 * that later calls read to answer thickness, article-number and product-name queries. The country
 * and language dialogs save choices to the application settings and end by rerunning Init, so the
 * model's country code and the trade list follow the new settings. Several methods log exceptions
 * instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;

using LanleTro.View;
using LanleTro.BOM;
using LanleTro.Model;
using LanleTro.Log;
using LanleTro.Math;
using LanleTro.Language;

namespace LanleTro.Presenter
{
    public class Presenter : IPresenter
    {
        /// <summary>
        /// The view and model this presenter sits between; the view gets this presenter back in the
        /// constructor, and the model is created there.
        /// </summary>
        private IView m_view;
        private IModel m_Model;
       
        /// <summary>
        /// Insulations of the trade last chosen in SetActualTrade; null until then, in which case
        /// SetSelectedInsulation only clears the group and article.
        /// </summary>
        private List<Insulation> m_currentInsulations;
        /// <summary>
        /// Selection chain of insulation, then one of its article groups, then an article. Choosing
        /// an insulation clears the group and article, choosing a group clears the article, and
        /// choosing an article recomputes both the insulation and the group from it.
        /// </summary>
        private Insulation m_insulation;
        private ArticleGroup m_group;
        private Article m_article;
               
        public Presenter(IView view)
        {
            try
            {
                // The view is stored and given this presenter before the model and language setup,
                // so the view already holds this presenter when Init fills it.
                m_view = view;
                ManagerLog.Current.WriteLogMessage("View to presenter assigned", LogState.Debug);
                m_view.SetPresenter(this);
                ManagerLog.Current.WriteLogMessage("Presenter to view assigned", LogState.Debug);
                m_Model = new Model.Model();
                ManagerLog.Current.WriteLogMessage("Model created", LogState.Debug);
                String exePath = this.GetType().Assembly.Location;
                // The language file sits next to the assembly with the same base name, e.g.
                // "C:\App\LanleTro.exe" gives "C:\App\LanleTro.lang". SelectCountry and
                // SelectLanguage read this path, so it must be set before they run.
                Global.m_PathToLang = Path.Combine(Path.GetDirectoryName(exePath), Path.GetFileNameWithoutExtension(exePath) + ".lang");
                LanguageUtils.LanguagePackLoadToPool(Global.m_PathToLang);               
                
                // Global.MyPresenter is assigned only if every step above succeeds; an exception
                // anywhere leaves it unset and is only logged.
                Init();
                //Presenter to Instance in Global storen
                Global.MyPresenter = this;
            }
            catch (Exception ex)
            {
                // StackFrame(0, true) is the frame of the current method, so the log entry carries
                // this method's name and, when symbol files are present, a line number.
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        #region Methoden aus Interface IPresenter
        /// <summary>
        /// Clears the view and refills it from the current settings; SelectLanguage calls it at the
        /// end so a new country or language takes effect.
        /// </summary>
        public void Init()
        {
            try
            {
                ManagerLog.Current.WriteLogMessage("Init started", LogState.Debug);
                //Loeschen der Ansicht auf der Startseite
                m_view.ClearAll();

                //Wertet die Einstellungen fuer Land und Sprache aus
                //setzt anschliessend den Country-Code fuer das Model
                SetModelLanguageCode();
                ManagerLog.Current.WriteLogMessage("ModelLanguagecode set", LogState.Debug);
                             
                //Tradelist einlesen und in View anzeigen
                SetListOfTrades();
                ManagerLog.Current.WriteLogMessage("List of Trades set", LogState.Debug);
                ManagerLog.Current.WriteLogMessage("Init passed", LogState.Debug);

            }
            catch (Exception ex)
            {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }

        }

        /// <summary>
        /// Reads the stored country and language names and passes the code LanguageUtils derives
        /// from them to the model; Init calls this before loading the trades.
        /// </summary>
        public void SetModelLanguageCode()
        {
            try
            {
                string countryName = Properties.Settings.Default.country;
                string languageName = Properties.Settings.Default.language;
                m_Model.SetModelCountryCode(LanguageUtils.GetLanguageCode(
                    countryName, languageName));
            }
            catch (Exception ex)
            {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        /// <summary>
        /// Copies the model's trades into a new list before handing that list to the view.
        /// </summary>
        private void SetListOfTrades()
        {
            try
            {
                List<string> trades = new List<string>();
                trades.AddRange(this.m_Model.GetTrades());
                m_view.SetListOfTrades(trades);
            }
            catch (Exception ex)
            {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
            
        }

        /// <summary>
        /// Keeps the trade's insulations so SetSelectedInsulation can look up ids among them, and
        /// shows them in the view.
        /// </summary>
        public void SetActualTrade(string trade)
        {
            try
            {
                m_currentInsulations = m_Model.GetInsulations(trade);
                m_view.SetListOfInsulations(m_currentInsulations);
            }
            catch (Exception ex)
            {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }  

        public void SetSelectedInsulation(string id)
        {
            try
            {
                m_group = null;
                m_article = null;
                if (m_currentInsulations != null)
                {
                    // First throws InvalidOperationException when no insulation has the id; the
                    // catch below logs it, leaving group and article cleared and m_insulation
                    // unchanged.
                    m_insulation = m_currentInsulations.First(i => i.Id == id);
                    if (m_insulation != null)
                    {
                        m_view.SetListOfGroups(m_insulation.GetArticles());
                        m_view.SetDetails(m_insulation.GetDetailInformations());
                    }
                }
            }
            catch (Exception ex)
            {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        /// <summary>
        /// Chooses a group of the selected insulation by name and clears the article. Without an
        /// insulation nothing changes. An unknown name makes First throw, and since this method has
        /// no catch, the exception reaches the caller.
        /// </summary>
        public void SetSelectedGroup(string name)
        {
            if (m_insulation != null)
            {
                m_group = m_insulation.ArticleGroups.First(g => g.Name == name);
                m_article = null;
            }
        }

        public ArticleGroup GetSelectedGroup()
        {
            return m_group;
        }               

        /// <summary>
        /// Thickness for a given outer diameter and element type from the selected group, or 0.0
        /// when no group is selected.
        /// </summary>
        public double GetThicknessForOD(double outerdiameter, ElemType tp)
        {
            double result = 0.0;
            if (GetSelectedGroup() != null)
            {
                result = GetSelectedGroup().GetArticleThicknessForOD(outerdiameter, tp);
            }
            return result;
        }

        public Article GetSelectedArticle()
        {
            return m_article;
        }

        /// <summary>
        /// Selects an article and derives the insulation and group from its order number; art must
        /// not be null, since its Ordernumber is read.
        /// </summary>
        public void SetSelectedArticle(Article art)
        {
            m_article = art;           
            m_group = null;           
            if (m_group == null)
            {
                // The insulation that owns the order number becomes the selected one, and the group
                // is found in it. If no group contains the article, m_group stays null.
                m_insulation = m_Model.GetInsulationByArticle(art.Ordernumber);
                foreach (ArticleGroup ag in m_insulation.ArticleGroups)
                {
                    if (ag.GroupArticles.Contains(art))
                    {
                        m_group = ag;
                        break;
                    }
                }
            }
            
        }

        public string GetSelectedArticleNumber(double outerdiameter, ElemType el)
        {           
            string result = "";
            if (GetSelectedGroup() != null)
            {
                ArticleGroup g = GetSelectedGroup();
                // Shells are looked up by diameter. Sheets use the selected article directly. Any
                // other type, no group, or a sheet group without an article gives an empty string.
                if (g.InsulationType == InsulationType.Tube)
                {
                    result = GetSelectedGroup().GetSelectedArticleNumber(outerdiameter, el);
                }
                else if (g.InsulationType == InsulationType.Sheet && GetSelectedArticle() != null)
                {
                    result = GetSelectedArticle().Ordernumber;
                }
            }
            return result;
        }

        /// <summary>
        /// Joins the insulation key and the group description with a hyphen, so key A and
        /// description B give "A-B"; the result is empty when no group is selected. This class sets
        /// a group only together with its insulation, so m_insulation is set whenever this branch
        /// runs.
        /// </summary>
        public string GetSelectedProductName()
        {
            string name = "";
            if (GetSelectedGroup() != null)
            {
                name = m_insulation.KeyToTranslation() + "-" + GetSelectedGroup().DescriptionToTranslation();
            }
            return name;
        }

        public Insulation GetSelectedProduct()
        {
            return m_insulation;
        }

        /// <summary>
        /// Asks for a country and saves it to the settings only on OK, then always continues with
        /// the language dialog, which reruns Init; cancelling still leads to both steps.
        /// </summary>
        public void SelectCountry(ISelector selector)
        {           
            
            selector.DialogTitle = LanguageUtils.GetTranslationForKEY(Global.m_PathToLang, "CountryCountry", "DLG", false);
            selector.LabelText = LanguageUtils.GetTranslationForKEY(Global.m_PathToLang, "CountryDB", "DLG", false);
                      
            selector.DropListSource = LanguageUtils.GetCountryDisplayNames();
                       
            if (selector.ShowSelector() == DialogResult.OK)
            {
                //Anpassung der Einstellungen auf das selektierte Land
                Properties.Settings.Default.country =
                selector.GetSelectedItem();
                Properties.Settings.Default.Save();               
                
            }
            SelectLanguage(selector);
        }

        /// <summary>
        /// The languages offered come from the stored country, so after SelectCountry they match
        /// the country just saved, or the previous one if that dialog was cancelled.
        /// </summary>
        public void SelectLanguage(ISelector selector)
        {
            selector.DialogTitle = LanguageUtils.GetTranslationForKEY(Global.m_PathToLang, "LanguageLang", "DLG", false);
            selector.LabelText = LanguageUtils.GetTranslationForKEY(Global.m_PathToLang, "LanguageDB", "DLG", false);
            string countryName = Properties.Settings.Default.country;
            
            selector.DropListSource = LanguageUtils.GetSupportedLanguagesForCountry(countryName);
           
            if (selector.ShowSelector() == DialogResult.OK)
            {
                //Anpassung der Einstellungen auf die selektierte Sprache
                Properties.Settings.Default.language = selector.GetSelectedItem();
                Properties.Settings.Default.Save();                
            }
            // Init runs whether or not OK was pressed, clearing the view and reloading the trades
            // for the stored settings.
            Init();
        }

        /// <summary>
        /// Looks up the insulation that owns the article number and shows its details; nothing is
        /// shown when the model returns null.
        /// </summary>
        public void ShowArticleInfos(IInfo infoDlg, string article)
        {
            Model.Insulation ins = m_Model.GetInsulationByArticle(article);
            if (ins != null)
            {                
                infoDlg.ShowArticleInfo(ins.GetDetailInformations());
            }
        }

        /// <summary>
        /// Does the same lookup as ShowArticleInfos but returns the details text, or an empty
        /// string when no insulation owns the article.
        /// </summary>
        public string GetDetailsForArticle(string article)
        {
            string result = "";
            Model.Insulation ins = m_Model.GetInsulationByArticle(article);
            if (ins != null)
            {                
                result = ins.GetDetailInformations();
            }
            return result;
        }

        public void ShowBOMInfos(InfoDLG info, Dictionary<string, BOMItem> bomlist)
        {           
            info.ShowArticleInfo(GetBOMDetails(bomlist));
        }

        /// <summary>
        /// Concatenates each item's ToString in the dictionary's enumeration order with no
        /// separator; an empty dictionary gives an empty string.
        /// </summary>
        private string GetBOMDetails(Dictionary<string, BOMItem> bomlist)
        {
            string info = "";
            foreach (var b in bomlist.Values)
            {
                info += b.ToString();
            }
            return info;
        }

        /// <summary>
        /// Gives an empty string when no insulation owns the article.
        /// </summary>
        public string GetUrlForArticle(string article)
        {
            string result = "";
            Insulation ins = m_Model.GetInsulationByArticle(article);
            if (ins != null)
            {
                result = ins.Url;
            }
            return result;
        }

        /// <summary>
        /// Delegates to the model's check of a sheet article against the given outer diameter.
        /// </summary>
        public bool IsSheetValidForDiameter(double outerdiameter, Article article)
        {
            return m_Model.CheckSheetOuterDiameter(outerdiameter, article);
        }
        #endregion

       
    }
}
