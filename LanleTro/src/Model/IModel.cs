using System.Collections.Generic;

namespace LanleTro.Model {
    /// <summary>
    /// Product data source that the presenter queries.
    /// Trade arguments are translated names, not keys.
    /// </summary>
    internal interface IModel {
        List<string> GetTrades();

        List<Insulation> GetInsulations(string trade);

        Insulation GetInsulationByArticle(string article);

        /// <summary>
        /// Changes which language the product texts are returned in.
        /// </summary>
        void SetModelCountryCode(string languageCode);

        bool CheckSheetOuterDiameter(double outerdiameter, Article article);
    }
}
