/*
 * Exercises the insulation dialog and its presenter through real WinForms controls, looked up by
 * name with ModalDriver.Get. Each test gets a new instance, so the constructor builds a fresh
 * dialog, wraps it in a presenter, shows it and sets country DE with language de through the
 * dialog's own country button. The helpers read list views as arrays of item texts, select an item
 * by its text, and choose a trade before an insulation. The presenter's getters then confirm what
 * the dialog selections mean for groups, articles, thicknesses and product names.
 */
using System.Linq;
using System.Windows.Forms;
using LanleTro.Model;
using LanleTro.Presenter;
using LanleTro.View;
using Xunit;
using static Evlatia.Tests.ModalDriver;

namespace Evlatia.Tests
{
    public class InsulationDialogTests : System.IDisposable
    {
        private readonly InsulationDLG m_dlg = new InsulationDLG();
        private readonly Presenter m_presenter;

        public InsulationDialogTests()
        {
            m_presenter = new Presenter(m_dlg);
            // The dialog is shown before the country is chosen so that its button can be clicked
            // and the selector opens as a modal window.
            m_dlg.Show();
            // The last test shows that the country and language outlive a dialog instance, so
            // every test resets them to DE/de here to start from the same lists.
            ChooseCountry("DE", "de");
        }

        public void Dispose()
        {
            m_dlg.Dispose();
        }

        private void ChooseCountry(string country, string language)
        {
            // This instance method hides the static ModalDriver.ChooseCountry. Choose answers each
            // selector window that opens with the next item, so the first window gets the country
            // and the next gets the language.
            Run(() => Get<Button>(m_dlg, "_buttonCountry").PerformClick(), Choose(country, language));
        }

        private string[] Texts(string listName)
        {
            // Only each item's Text (its first column) is returned, in display order, so list
            // asserts also check the order.
            return Get<ListView>(m_dlg, listName).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private void Select(string listName, string text)
        {
            // First throws if no item has the text, which fails the test at this point.
            ListViewItem item = Get<ListView>(m_dlg, listName).Items.Cast<ListViewItem>().First(i => i.Text == text);
            item.Focused = true;
            item.Selected = true;
        }

        private void ChooseInsulation(string trade, string insulation)
        {
            // The trade is set first because the insulations listed depend on it, as the asserts
            // under "Heizung" and "Lüftung" show.
            Get<ComboBox>(m_dlg, "_comboBoxTrades").SelectedItem = trade;
            Select("_listViewInsulations", insulation);
        }

        [Fact]
        public void TradeListsTheCountrysInsulationsAndAnInsulationItsDetailsAndGroups()
        {
            Assert.Equal(new[] { "Heizung", "Lüftung", "Sanitär" }, Get<ComboBox>(m_dlg, "_comboBoxTrades").Items.Cast<string>());
            ChooseInsulation("Heizung", "ThermoTube TT");
            Assert.Equal(new[] { "ThermoTube TT", "ThermoSheet TS" }, Texts("_listViewInsulations"));
            Assert.Contains("Elastomer-Schaum", Get<TextBox>(m_dlg, "m_textBoxDetails").Text);
            Assert.Equal(new[] { "TT Schlauch 100 %", "TT Schlauch 50 %" }, Texts("_listViewGroups"));

            // Picking a group row makes the presenter report that group, here "tt50", and a
            // product name built from the insulation and the rule.
            Select("_listViewGroups", "TT Schlauch 50 %");
            Assert.Equal("tt50", m_presenter.GetSelectedGroup().Name);
            Assert.Equal("ThermoTube TT-Dämmdicke nach 50 %-Regel", m_presenter.GetSelectedProductName());
        }

        [Fact]
        public void SheetGroupListsItsArticlesAsRowsAndOnlyAnArticleIsChosen()
        {
            ChooseInsulation("Lüftung", "ThermoSheet TS");
            Assert.Equal(new[] { "TS Platte", "TS010", "TS019", "TS032" }, Texts("_listViewGroups"));

            // "TS Platte" is a heading row for the sheet group: after the click, no group is
            // chosen and the list shows no selection.
            Select("_listViewGroups", "TS Platte");
            Assert.Null(m_presenter.GetSelectedGroup());
            Assert.Empty(Get<ListView>(m_dlg, "_listViewGroups").SelectedItems);

            // Selecting an article row chooses both the article TS019 and its group "tssheet".
            Select("_listViewGroups", "TS019");
            Assert.Equal("TS019", m_presenter.GetSelectedArticle().Ordernumber);
            Assert.Equal("tssheet", m_presenter.GetSelectedGroup().Name);

            Article ts019 = m_presenter.GetSelectedArticle();
            // Setting the group again by name drops the chosen article, so round duct 113 now
            // gives "" where test 111 gives "TS019".
            m_presenter.SetSelectedGroup("tssheet");
            Assert.Equal("", m_presenter.GetSelectedArticleNumber(113, ElemType.DuctRound));

            ChooseInsulation("Heizung", "ThermoTube TT");
            // The product name follows the article that was set, not the insulation chosen in the
            // list.
            m_presenter.SetSelectedArticle(ts019);
            Assert.StartsWith("ThermoSheet TS-", m_presenter.GetSelectedProductName());
        }

        [Fact]
        public void TubeGroupGivesThicknessAndArticleByOuterDiameter()
        {
            ChooseInsulation("Heizung", "ThermoTube TT");
            Select("_listViewGroups", "TT Schlauch 50 %");

            // In the 50 % group, outer diameter 23 gives thickness 13 with article TT5028 and 60
            // gives 25 with TT5060. At 90 no article fits, so the thickness is 0 and the number is
            // "".
            Assert.Equal(13, m_presenter.GetThicknessForOD(23, ElemType.Pipe));
            Assert.Equal("TT5028", m_presenter.GetSelectedArticleNumber(23, ElemType.Pipe));
            Assert.Equal(25, m_presenter.GetThicknessForOD(60, ElemType.Pipe));
            Assert.Equal("TT5060", m_presenter.GetSelectedArticleNumber(60, ElemType.Pipe));
            Assert.Equal(0, m_presenter.GetThicknessForOD(90, ElemType.Pipe));
            Assert.Equal("", m_presenter.GetSelectedArticleNumber(90, ElemType.Pipe));
        }

        [Fact]
        public void SheetArticleInsulatesOnlyPipesFromItsMinimumOuterDiameter()
        {
            ChooseInsulation("Lüftung", "ThermoSheet TS");
            Select("_listViewGroups", "TS019");

            // TS019 insulates pipes only from outer diameter 114: 114 gives 19 and 113 gives 0. A
            // round duct of 113 still gets the article.
            Assert.Equal(19, m_presenter.GetThicknessForOD(114, ElemType.Pipe));
            Assert.Equal(0, m_presenter.GetThicknessForOD(113, ElemType.Pipe));
            Assert.Equal("TS019", m_presenter.GetSelectedArticleNumber(113, ElemType.DuctRound));
        }

        [Fact]
        public void ArticleShowsTheDetailsOfItsProduct()
        {
            // Run returns one "TypeName:texts" entry per modal window, so the info window's text
            // box content is checked in shown[0]. An unknown number opens no window.
            var shown = Run(() => m_presenter.ShowArticleInfos(new InfoDLG(), "TT1022"));
            Assert.Single(shown);
            Assert.Contains("Elastomer-Schaum", shown[0]);
            Assert.Empty(Run(() => m_presenter.ShowArticleInfos(new InfoDLG(), "unknown")));
            Assert.Equal("https://insulation.example/thermosheet", m_presenter.GetUrlForArticle("TS032"));
        }

        [Fact]
        public void CountryAndLanguageButtonsChangeSettingsListsAndStatusLine()
        {
            // AT with en gives English trades, a single insulation and an AT-specific group.
            ChooseCountry("AT", "en");
            Assert.Equal("Country : AT, Language : en", m_dlg.Controls.OfType<StatusStrip>().Single().Items[0].Text);
            ChooseInsulation("Heating", "ThermoTube TT");
            Assert.Equal(new[] { "ThermoTube TT" }, Texts("_listViewInsulations"));
            Assert.Equal(new[] { "TT tube 100 % (AT)" }, Texts("_listViewGroups"));

            // The language button opens one selector window, so Choose gets a single item.
            Run(() => Get<Button>(m_dlg, "_buttonLanguage").PerformClick(), Choose("de"));
            Assert.Equal("Land : AT, Sprache : de", m_dlg.Controls.OfType<StatusStrip>().Single().Items[0].Text);
            Assert.Equal("Gewerk wählen", Get<Label>(m_dlg, "_labelTrade").Text);
            Assert.Equal(new[] { "Heizung", "Lüftung", "Sanitär" }, Get<ComboBox>(m_dlg, "_comboBoxTrades").Items.Cast<string>());
            // After the language change the insulation list is empty again.
            Assert.Empty(Texts("_listViewInsulations"));

            using (var reopened = new InsulationDLG())
                Assert.Equal("Land : AT, Sprache : de", reopened.Controls.OfType<StatusStrip>().Single().Items[0].Text);
        }
    }
}
