/*
 * Declares the main presenter behind IView: choosing country and language through ISelector
 * dialogs, tracking the current trade, insulation, article group and article, answering thickness
 * and article-number queries for an outer diameter and element type, checking sheet validity, and
 * filling info dialogs with article details, links and BOM entries.
 */
using System.Collections.Generic;
using LanleTro.BOM;
using LanleTro.Log;
using LanleTro.Model;
using LanleTro.View;

namespace LanleTro.Presenter
{
    public interface IPresenter
    {
        void Init();
        void SelectCountry(ISelector selector);
        void SelectLanguage(ISelector selector);
        void SetActualTrade(string trade);
        void SetSelectedInsulation(string id);
        void SetSelectedGroup(string name);
        ArticleGroup GetSelectedGroup();
        double GetThicknessForOD(double outerdiameter, ElemType tp);
        string GetSelectedArticleNumber(double outerdiameter, ElemType el);
        string GetSelectedProductName();
        Insulation GetSelectedProduct();
        Article GetSelectedArticle();

        void SetSelectedArticle(Article art);
        void ShowArticleInfos(IInfo infoDlg, string article);
        void ShowBOMInfos(InfoDLG info, Dictionary<string, BOMItem> bomlist);
        string GetDetailsForArticle(string article);
        string GetUrlForArticle(string article);
        bool IsSheetValidForDiameter(double outerdiameter, Article article);
    }
}
