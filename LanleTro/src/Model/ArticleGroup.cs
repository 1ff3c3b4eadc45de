using LanleTro.Language;
using LanleTro.Log;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

namespace LanleTro.Model {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ArticleGroup : ITranslatable {
        private List<Article> articleField = new List<Article>();

        private string m_descrField = "";

        private string m_nameField = "";

        private string m_countryField = "";

        private InsulationType m_typeField;

        private string m_id = "";

        private const string m_contextName = "itemGroupTitle";

        private const string m_contextDescription = "itemGroupDescription";

        public ArticleGroup() {
            this.GroupArticles = new List<Article>();
        }

        [System.Xml.Serialization.XmlElementAttribute("article", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [Newtonsoft.Json.JsonPropertyAttribute("article")]
        public List<Article> GroupArticles {
            get {
                return this.articleField;
            }
            set {
                this.articleField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("descr", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Description {
            get {
                return this.m_descrField;
            }
            set {
                this.m_descrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name {
            get {
                return this.m_nameField;
            }
            set {
                this.m_nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("country", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Country {
            get {
                return this.m_countryField;
            }
            set {
                this.m_countryField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("type", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InsulationType InsulationType {
            get {
                return this.m_typeField;
            }
            set {
                this.m_typeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("id", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Id {
            get {
                return m_id;
            }
            set {
                m_id = value;
            }
        }

        public double GetArticleThicknessForOD(double outerdiameter, ElemType tp) {
            double res = 0;

            Article article = GetArticleForOuterDiameter(outerdiameter, tp);

            if (article != null) {
                res = Helper.GetParsedDouble(article.InsulationThickness);
            }

            return res;
        }

        public string GetSelectedArticleNumber(double outerdiameter, ElemType tp) {
            string result = "";

            Article article = GetArticleForOuterDiameter(outerdiameter, tp);

            if (article != null) {
                result = article.Ordernumber;
            }

            return result;
        }

        private Article GetArticleForOuterDiameter(double outerdiameter, ElemType tp) {
            Article article = null;
            if (InsulationType == InsulationType.Tube) {
                // get flexi article
                article = GroupArticles.FirstOrDefault(a => Helper.GetParsedDouble(a.Outerdiameter) >= outerdiameter);
                return article;
            } else {
                if (InsulationType == InsulationType.Sheet) {
                    //get sheet article

                    article = Global.MyPresenter.GetSelectedArticle();

                    if (Global.MyPresenter.IsSheetValidForDiameter(outerdiameter, article) == false) {
                        // is not valid, no article can be found
                        article = null;
                    }
                }
            }
            return article;
        }

        private List<double> OutDiaList() {
            List<double> outerdiamlist = new List<double>();
            foreach (Article a in GroupArticles) {
                outerdiamlist.Add(Helper.GetParsedDouble(a.Outerdiameter));
            }
            return outerdiamlist;
        }

        private double GetMinOuterDiam(List<double> minvalue) {
            try {
                return minvalue.Min();
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
                return 0;
            }
        }

        private double GetMAXOuterDiam(List<double> maxvalue) {
            try {
                return maxvalue.Max();
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
                return 0;
            }
        }

        public string CompareMinMaxOuterDia() {
            try {
                double minvalue = GetMinOuterDiam(OutDiaList());
                double maxvalue = GetMAXOuterDiam(OutDiaList());
                return string.Format("{0}-{1}", minvalue, maxvalue);
            } catch (Exception ex) {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
                return null;
            }
        }

        public string KeyToTranslation() {
            throw new NotSupportedException();
        }

        public string NameToTranslation() {
            return LanguageUtils.GetTranslationForKEY(insulationdata.LanguageStructurePath, Name, m_contextName, false);
        }

        public string DescriptionToTranslation() {
            return LanguageUtils.GetTranslationForKEY(insulationdata.LanguageStructurePath, Description, m_contextDescription, false);
        }
    }
}
