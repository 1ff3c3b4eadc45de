/*
 * Loads the insulation catalogue and a minimum outer pipe diameter table through ModelManager,
 * then answers the presenter's queries on them. The constructor runs the two loads and then reads
 * the language code from user settings; failures are logged rather than thrown, leaving the
 * matching field null. Trades are keyed by id in the catalogue but shown by translated name, so
 * GetTrades turns ids into names and GetInsulations turns a name back into a key before filtering
 * by that key and the stored language code. SetModelCountryCode persists a new code and reloads
 * it.
 */
using LanleTro.Log;
using LanleTro.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

namespace LanleTro.Model {
    class Model : IModel {
        private insulationdata m_insulationdata;
        private MinOuterPipeDiameter m_minouterdia;

        /// <summary>
        /// Country code passed to Insulation.SupportsCountry; it comes only from
        /// Settings.Default.languageCode.
        /// </summary>
        private string m_LanguageCode;

        /// <summary>
        /// LoadModel catches its own errors, so the table still loads after a failed catalogue
        /// load; an exception from LoadPipeMinOuterModel skips SetupLanguage and leaves
        /// m_LanguageCode null.
        /// </summary>
        internal Model() {

            try {
                LoadModel();
                LoadPipeMinOuterModel();

                SetupLanguage();
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        private void LoadPipeMinOuterModel() {
            m_minouterdia = ModelManager.LoadXMLMinOuterPipeDiameter();
        }

        /// <summary>
        /// Exceptions from reading the setting or from logging are caught here, so callers continue
        /// with the previous code.
        /// </summary>
        private void SetupLanguage() {
            try {
                m_LanguageCode = Settings.Default.languageCode;
                ManagerLog.Current.WriteLogMessage($"language code is : {m_LanguageCode}", LogState.Debug);
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        /// <summary>
        /// On failure m_insulationdata stays null, which the query methods check for or catch.
        /// </summary>
        private void LoadModel() {
            try {
                m_insulationdata = ModelManager.XMLDataStructureLoad();
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        public List<string> GetTrades() {
            List<string> returntradelist = new List<string>();
            try {
                // With no catalogue loaded the loop throws, which is logged, and an empty list is
                // returned.
                foreach (Insulation item in m_insulationdata.InsulationItems) {
                    foreach (Trade trade in item.Trades) {
                        // Duplicates are judged on the translated text, so two ids translating to
                        // the same name give one entry, kept in first-seen order.
                        if (!returntradelist.Contains(trade.KeyToTranslation())) {
                            returntradelist.Add(trade.KeyToTranslation());
                        }
                    }
                }
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
            return returntradelist;
        }

        public List<Insulation> GetInsulations(string trade) {
            // Stays null when no catalogue is loaded or the lookup throws; otherwise a new list,
            // possibly empty, is returned.
            List<Insulation> res = null;

            try {
                string key = Trade.TranslationToKey(trade);
                if (m_insulationdata != null) {
                    // An insulation qualifies only if it both lists the trade key and supports the
                    // current language code.
                    res = new List<Insulation>(m_insulationdata.InsulationItems.Where(it => it.ContainsTrade(key) && it.SupportsCountry(m_LanguageCode)));
                }
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
            return res;
        }

        public Insulation GetInsulationByArticle(string article) {
            Insulation res = null;

            // Set on the first match so the two outer loops stop too; the result is the first
            // insulation in catalogue order holding an article with that order number, or null.
            bool exitouter = false;

            try {
                if (m_insulationdata != null) {
                    foreach (Insulation insulation in m_insulationdata.InsulationItems) {
                        foreach (ArticleGroup articleGroup in insulation.ArticleGroups) {
                            foreach (Article art in articleGroup.GroupArticles) {
                                if (art.Ordernumber == article) {
                                    res = insulation;
                                    exitouter = true;
                                    break;
                                }
                            }
                            if (exitouter)
                                break;
                        }
                        if (exitouter)
                            break;
                    }
                }
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
            return res;
        }

        public void SetModelCountryCode(string languageCode) {
            try {
                // The setting is saved before SetupLanguage reads it back; if Save throws, the
                // in-memory setting has changed but m_LanguageCode keeps its old value.
                Settings.Default.languageCode = languageCode;
                Settings.Default.Save();
                SetupLanguage();
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        public bool CheckSheetOuterDiameter(double outerdiameter, Article article) {
            bool res = false;
            try {
                // True when any table row names this article and its minimum is at or below
                // outerdiameter. Example: a row for the article with minimum 22 gives true for 28
                // and false for 18; with no table loaded the loop throws and false is returned.
                foreach (MinOuterPipeDiameterItem item in m_minouterdia.Items) {
                    // Parsed like the catalogue's numbers, whatever the user's culture; a bad value
                    // throws and the result stays false.
                    if (outerdiameter >= Helper.GetParsedDouble(item.minOuterPipeDiameter)) {
                        if (item.itemName == article.Ordernumber) {
                            res = true;
                            break;
                        }
                    }
                }
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
            return res;
        }
    }

	/// <summary>
	/// Root of the minimum outer pipe diameter table, read through ModelManager.LoadXMLMinOuterPipeDiameter.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public class MinOuterPipeDiameter
	{

	    private List<MinOuterPipeDiameterItem> itemsField;

		/// <summary>
		/// Starts as an empty list, so a table without Item entries yields no rows rather than
		/// null.
		/// </summary>
		public MinOuterPipeDiameter() {
			this.itemsField = new List<MinOuterPipeDiameterItem>();
		}
		
		/// <summary>
		/// Each Item element is read into a MinOuterPipeDiameterItem; CheckSheetOuterDiameter reads
		/// only its itemName and minOuterPipeDiameter.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("Item", IsNullable=false)]
		public List<MinOuterPipeDiameterItem> Items {
			get {
				return this.itemsField;
			}
            set
            {
                this.itemsField = value;
            }
        }
	}
	
	/// <summary>
	/// Holds one row of the table as XML attributes named exactly as the properties.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class MinOuterPipeDiameterItem {
		
		private int productIDField;

		private string productNameField="";

		private int rangeIDField;

		private string rangeNameField="";

		private int itemGroupIDField;

		private string itemGroupNameField="";

		private int itemIDField;

		/// <summary>
		/// Compared with Article.Ordernumber to tie a table row to a sheet article.
		/// </summary>
		private string itemNameField="";

		/// <summary>
		/// Parsed by XmlSerializer as an XML decimal, independent of culture, unlike
		/// minOuterPipeDiameter, which stays text.
		/// </summary>
		private decimal diameterField;

		/// <summary>
		/// Kept as text and parsed on each comparison; the empty default makes that parse throw.
		/// </summary>
		private string minOuterPipeDiameterField="";
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int productID {
			get {
				return this.productIDField;
			}
            set
            {
                this.productIDField = value;
            }
        }
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string productName {
			get {
				return this.productNameField;
			}
            set
            {
                this.productNameField = value;
            }
        }
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int rangeID {
			get {
				return this.rangeIDField;
			}
            set
            {
                this.rangeIDField = value;
            }
        }
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string rangeName {
			get {
				return this.rangeNameField;
			}
            set
            {
                this.rangeNameField = value;
            }
        }
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int itemGroupID {
			get {
				return this.itemGroupIDField;
			}
            set
            {
                this.itemGroupIDField = value;
            }
        }
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string itemGroupName {
			get {
				return this.itemGroupNameField;
			}
            set
            {
                this.itemGroupNameField = value;
            }
        }
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int itemID {
			get {
				return this.itemIDField;
			}
            set
            {
                this.itemIDField = value;
            }
        }
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string itemName {
			get {
				return this.itemNameField;
			}
            set
            {
                this.itemNameField = value;
            }
        }
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public decimal diameter {
			get {
				return this.diameterField;
			}
            set
            {
                this.diameterField = value;
            }
        }
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string minOuterPipeDiameter {
			get {
				return this.minOuterPipeDiameterField;
			}
            set
            {
                this.minOuterPipeDiameterField = value;
            }
        }
	}
}
