using LanleTro.Language;
using System.Reflection;

namespace LanleTro.BOM
{
    /// <summary>
    /// documents the resulting Amount for the BOM of the specified Article
    /// </summary>
    public class BOMItem
    {
        /// <summary>
        /// Every instance loads the language pack for this assembly from disk again.
        /// </summary>
        public BOMItem()
        {
            m_path = GetType().Assembly.Location;
            LanguageUtils.LanguagePackLoadToPool(m_path);
        }

        public double Amount { get; set; }
        public string Article { get; set; }
        /// <summary>
        /// Productname of the  Article
        /// </summary>
        public string Details { get; set; }

        /// <summary>
        /// returns the BOMItem in multilanguage
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The labels come from the "BOM" context and are empty when no translation is found.
            string article = LanguageUtils.GetTranslationForKEY(m_path, "article", "BOM");
            string productdetail = LanguageUtils.GetTranslationForKEY(m_path, "productdetail", "BOM");
            string length = LanguageUtils.GetTranslationForKEY(m_path, "length", "BOM");
            // The amount is a length in metres, rounded to 3 decimals, for example 2.34567 gives
            // 2.346.
            return string.Format("{0} : {1}\n\n{2} :\n{3}\n\n{4} : {5} m\n\n\n", article, Article, productdetail, Details, length, System.Math.Round( Amount,3));
        }

        private string m_path;
    }
}
