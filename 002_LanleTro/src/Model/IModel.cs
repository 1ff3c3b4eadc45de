using System.Collections.Generic;

namespace LanleTro.Model {
    /// <summary>
    /// Trade arguments are translated names, not keys.
    /// </summary>
    internal interface IModel {
        List<string> GetTrades();

        List<Insulation> GetInsulations(string trade);

        Insulation GetInsulationByArticle(string article);

        void SetModelCountryCode(string SelectedLanguageCode);

        bool CheckSheetOuterDiameter(double outerdiameter, Article article);
    }
}
