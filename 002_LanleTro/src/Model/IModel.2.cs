using System.Collections.Generic;

namespace LanleTro.Model
{
    /// <summary>
    /// Product data source that the presenter queries.
    /// </summary>
    internal interface IModel
    {
        List<Insulation> GetInsulations(string tr);
        Insulation GetInsulationByArticle(string article);
        /// <summary>
        /// Changes which language the product texts are returned in.
        /// </summary>
        void SetModelCountryCode(string languageCode);
        List<string> GetTrades();


        bool CheckSheetOuterDiameter(double outerdiameter, Article article);
    }
}
