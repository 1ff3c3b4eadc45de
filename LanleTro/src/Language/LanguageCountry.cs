/*
 * Holds one row of the semicolon-separated country list built by LanguageModel.GetCountryFromCSV;
 * the constructor sets the five strings in field order.
 */
namespace LanleTro.Language
{
	public class LanguageCountry
	{
		public string CountryName { get; set; }

		/// <summary>
		/// Matched against column names by LanguageModel.SwapCountryNameToCode.
		/// </summary>
		public string CountryLang { get; set; }

		public string LanguageProduct { get; set; }

		public string DefaultLanguage { get; set; }

		public string DefaultLanguageProduct { get; set; }

		public LanguageCountry(string countryName, string countryLang, string languageProduct, string defaultLanguage, string defaultLanguageProduct)
		{
			CountryName = countryName;
			CountryLang = countryLang;
			LanguageProduct = languageProduct;
			DefaultLanguage = defaultLanguage;
			DefaultLanguageProduct = defaultLanguageProduct;
		}
	}
}
