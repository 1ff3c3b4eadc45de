/*
 * Main view contract: receives its presenter, fills lists of trades, insulations and article
 * groups, shows details text, and clears everything.
 */
using System.Collections.Generic;

using LanleTro.Model;
using LanleTro.Presenter;

namespace LanleTro.View
{
    public interface IView
    {
        void SetPresenter(IPresenter pr);
        void SetListOfTrades(List<string> trades);
        void SetDetails(string details);
        void SetListOfInsulations(List<Insulation> insulations);
        void SetListOfGroups(List<ArticleGroup> groups);
        void ClearAll();
    }
}
