/*
 * Tests LanguagePresenter and LanguageUtils against .lang files written into a new temporary
 * directory for each test instance. The test class is its own ILanguageView, so every time the
 * presenter pushes data, SetDataInView keeps the grid and the column list for the asserts. The
 * presenter is given files through SetFile directly. Dispose deletes the directory together with
 * its contents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LanleTro.Language;
using Xunit;

namespace Evlatia.Tests
{
    public class LanguageTests : IDisposable, ILanguageView
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly LanguagePresenter m_presenter = new LanguagePresenter();
        /// <summary>
        /// Maps a language key to a column code to a value. It stays null until the presenter
        /// pushes data.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> m_grid;
        private List<string> m_columns;

        public LanguageTests()
        {
            Directory.CreateDirectory(m_dir);
            m_presenter.SetView(this);
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// Left empty, so no file picker opens. Tests pass paths to SetFile instead.
        /// </summary>
        void ILanguageView.SelectFile()
        {
        }

        void ILanguageView.SetPresenter(ILanguagePresenter presenter)
        {
        }

        void ILanguageView.SetDataInView(Dictionary<string, Dictionary<string, string>> items, List<string> columns)
        {
            // A second presenter bound to this view also writes here, so asserts after a reload
            // see the reloaded data.
            m_grid = items;
            m_columns = columns;
        }

        /// <summary>
        /// Writes a .lang file of "key|column|value" entries, all in one context.
        /// </summary>
        private string LangFile(params string[] entries)
        {
            var pack = new LanguagePack();
            // Entries are grouped by key into one pack per key. For example, "title|de-DE|Titel"
            // and "title|en-WW|Title" become one "title" pack with two items. "help|de-DE|" splits
            // into an empty value.
            foreach (var key in entries.Select(e => e.Split('|')).GroupBy(e => e[0]))
            {
                var itemPack = new LanguageItemPack { Context = "Test", LanguageKey = key.Key };
                itemPack.LanguageItems.AddRange(key.Select(e => new LanguageItem { CountryCode = e[1], Value = e[2] }));
                pack.LanguageItemPacks.Add(itemPack);
            }
            // Every call writes the same file name, replacing any earlier Test.lang in the
            // directory.
            string path = Path.Combine(m_dir, "Test.lang");
            LanguageUtils.LanguagePackWrite(path, pack);
            return path;
        }

        [Fact]
        public void EditedLanguageFileIsSavedAndLoadsAgain()
        {
            string file = LangFile("title|de-DE|Titel", "title|en-WW|Title", "help|en-WW|Help");
            m_presenter.SetFile(file);
            m_presenter.AddColumn("de-AT");
            m_presenter.RenameColumn("de-AT", "fr-CH");
            m_presenter.UpdateModelItem("title", "fr-CH", "Titre");
            // With null as the search value, the help cell of the new fr-CH column is filled from
            // en-WW, so it reloads as "Help".
            m_presenter.CopyWWValue("help", null);
            m_presenter.RemoveColumn("de-DE");
            m_presenter.SaveModel();
            Assert.Equal("AT", m_presenter.CompareCountryLanguage("de-AT"));

            // A fresh presenter reads the saved file. The columns show de-DE removed and de-AT
            // renamed to fr-CH.
            var reloaded = new LanguagePresenter();
            reloaded.SetView(this);
            reloaded.SetFile(file);
            Assert.Equal(new[] { "en-WW", "fr-CH" }, m_columns);
            Assert.Equal("Titre", m_grid["title"]["fr-CH"]);
            Assert.Equal("Help", m_grid["help"]["fr-CH"]);
        }

        [Fact]
        public void LoadGivesEveryKeyEveryColumn()
        {
            m_presenter.SetFile(LangFile("title|de-DE|Titel", "help|en-WW|Help"));
            // Cells absent from the file load as "", so every key has every column.
            Assert.Equal("", m_grid["title"]["en-WW"]);
            Assert.Equal("", m_grid["help"]["de-DE"]);
        }

        [Fact]
        public void FileThatFailsToParseIsNotLoaded()
        {
            string broken = Path.Combine(m_dir, "Broken.lang");
            File.WriteAllText(broken, "no language pack");
            // Run cancels any modal window the failed load opens, so the test does not block.
            ModalDriver.Run(() => new LanguagePresenter().SetFile(broken));

            m_presenter.SetFile(LangFile("title|de-DE|Titel"));
            ModalDriver.Run(() => m_presenter.SetFile(broken));
            // Saving after the failed load leaves the broken file's text unchanged.
            m_presenter.SaveModel();
            Assert.Equal("no language pack", File.ReadAllText(broken));
        }

        [Fact]
        public void RenameToATakenColumnChangesNothing()
        {
            m_presenter.SetFile(LangFile("title|de-DE|Titel", "title|en-WW|Title"));
            // en-WW already exists, so the columns and the de-DE values stay as they were.
            m_presenter.RenameColumn("de-DE", "en-WW");
            Assert.Equal(new[] { "de-DE", "en-WW" }, m_columns);
            Assert.Equal("Titel", m_grid["title"]["de-DE"]);
        }

        [Fact]
        public void WorldwideValueFillsEmptyAndSearchedValues()
        {
            m_presenter.SetFile(LangFile("help|en-WW|Help", "help|de-DE|", "help|fr-CH|TODO", "help|it-IT|Aiuto"));
            m_presenter.CopyWWValue("help", "TODO");
            Assert.Equal(new[] { "Help", "Help", "Help", "Aiuto" }, m_columns.Select(c => m_grid["help"][c]));
        }

        [Fact]
        public void ColumnsNamedByTheListsLanguageAreRenamedToItsCode()
        {
            m_presenter.SetFile(LangFile("title|de|Titel", "title|en-WW|Title"));
            // The column "de" loads as "de-DE" and keeps its values.
            Assert.Equal(new[] { "de-DE", "en-WW" }, m_columns);
            Assert.Equal("Titel", m_grid["title"]["de-DE"]);
        }

        [Fact]
        public void TranslationFallsBackToThePrefixThenToEnWWAndIsCleanedOfHtml()
        {
            LangFile("country|de-DE|Land", "country|en-WW|Country", "unit|en-WW|W/(m&middot;K)<sub>0</sub>-<br>");
            string path = Path.Combine(m_dir, "Test.dll");
            // The pool is loaded by the .dll path, and the asserts read back the Test.lang written
            // just before, keyed in Pool by that path.
            LanguageUtils.LanguagePackLoadToPool(path);

            LanguageUtils.Pool[path].OverrideCountryCode = "de-DE";
            Assert.Equal("Land", LanguageUtils.GetTranslationForKEY(path, "country", "Test"));
            LanguageUtils.Pool[path].OverrideCountryCode = "de-AT";
            // For de-AT, true falls back to the de-DE value "Land" and false falls back to en-WW.
            // The unit value with &middot;, <sub> and <br> comes back as "W/(m·K) 0 ", and a
            // missing key gives "".
            Assert.Equal("Land", LanguageUtils.GetTranslationForKEY(path, "country", "Test", true));
            Assert.Equal("Country", LanguageUtils.GetTranslationForKEY(path, "country", "Test", false));
            Assert.Equal("W/(m·K) 0 ", LanguageUtils.GetTranslationForKEY(path, "unit", "Test"));
            Assert.Equal("", LanguageUtils.GetTranslationForKEY(path, "missing", "Test"));
        }
    }
}
