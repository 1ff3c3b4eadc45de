using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Evlatia.RVT;
using LanleTro.View;
using Xunit;
using static Evlatia.Tests.ModalDriver;

namespace Evlatia.Tests
{
    public class AddinTests
    {
        /// <summary>
        /// Lengths are kept in feet, and 1 ft is exactly 304.8 mm, so 21.3 mm is stored as about
        /// 0.0699 ft and thicknesses are multiplied back before they are compared.
        /// </summary>
        private const double m_mmPerFoot = 304.8;
        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts with its own document.
        /// </summary>
        private readonly Document m_doc = new Document();

        public AddinTests()
        {
            ChooseCountry("DE", "de");
            // Ids 1 and 2 hold the default types; the ids the tests use (10 to 23, and 110 to 123
            // for insulation types) stay clear of them.
            m_doc.Load(new PipeInsulationType { Name = "Default" }, 1);
            m_doc.Load(new DuctInsulationType { Name = "Default" }, 2);
        }

        /// <summary>
        /// Loads the element under the given id and adds a diameter and a length, both converted
        /// from millimetres to feet; pipes and ducts pass different built-in diameter parameters.
        /// </summary>
        private Element Curve(Element e, int id, BuiltInParameter diameter, double diameterMm, double lengthMm)
        {
            m_doc.Load(e, id);
            e.AddParameter("Diameter", diameterMm / m_mmPerFoot, diameter);
            e.AddParameter("Length", lengthMm / m_mmPerFoot, BuiltInParameter.CURVE_ELEM_LENGTH);
            return e;
        }

        private Element Insulation(InsulationLiningBase insulation, int id, int host, string article)
        {
            // Each insulation gets its own type at id + 100 (insulation 20 gets type 120), of the
            // pipe or duct kind to match, and that type carries only an article number.
            var type = m_doc.Load(insulation is PipeInsulation ? (ElementType)new PipeInsulationType() : new DuctInsulationType(), id + 100);
            type.AddParameter("Article Number", article, BuiltInParameter.TYPE_ARTICLE_NUMBER);
            insulation.HostElementId = new ElementId(host);
            return m_doc.Load(insulation, id, type.Id);
        }

        private Result Execute(IExternalCommand command, params int[] selected)
        {
            string message = "";
            // The given ids become the document's current selection; any message the command sets
            // is dropped, and only the result is returned.
            var data = new ExternalCommandData(new UIApplication(new UIDocument(m_doc, selected.Select(i => new ElementId(i)).ToList())));
            return command.Execute(data, ref message, new ElementSet());
        }

        private List<InsulationLiningBase> Insulations()
        {
            // Filtering by the base class takes pipe and duct insulations alike, which the duct
            // check further down relies on.
            return new FilteredElementCollector(m_doc).OfClass(typeof(InsulationLiningBase)).Cast<InsulationLiningBase>().ToList();
        }

        /// <summary>
        /// Returns a handler for the insulation dialog: it sets the trade, then selects and focuses
        /// the matching item in the insulation list and in the group list, and clicks OK. First
        /// throws if a list has no matching item, and that fails the test.
        /// </summary>
        private static Action<Form> ChooseInDialog(string trade, string insulation, string groupOrArticle)
        {
            return form =>
            {
                Get<ComboBox>(form, "_comboBoxTrades").SelectedItem = trade;
                foreach (var list in new[] { "_listViewInsulations", "_listViewGroups" })
                {
                    ListViewItem item = Get<ListView>(form, list).Items.Cast<ListViewItem>().First(i => i.Text == (list == "_listViewGroups" ? groupOrArticle : insulation));
                    item.Focused = true;
                    item.Selected = true;
                }
                Get<Button>(form, "_buttonOK").PerformClick();
            };
        }

        [Fact]
        public void StartUpBuildsThePanelInTheHostsLanguageWithOneButtonPerCommand()
        {
            // Each host language must give its own panel title; the panel holds four buttons, and
            // each names an assembly and class that load as an IExternalCommand.
            foreach (var (language, title) in new[] { (LanguageType.German, "Evlatia Dämmung"), (LanguageType.English, "Evlatia Insulation") })
            {
                var app = new UIControlledApplication(new ControlledApplication(language));
                Assert.Equal(Result.Succeeded, new ExternalApplicationImp().OnStartup(app));
                RibbonPanel panel = app.Panels.Single();
                Assert.Equal(title, panel.Title);
                Assert.Equal(4, panel.Items.Count);
                Assert.All(panel.Items, b => Assert.IsAssignableFrom<IExternalCommand>(Assembly.LoadFrom(b.AssemblyName).CreateInstance(b.ClassName)));
            }
        }

        [Fact]
        public void InsulateGivesEachSelectedElementOneInsulationOfTheChosenGroupOrArticle()
        {
            var output = new StringWriter();
            Console.SetOut(output);
            Assert.Equal(Result.Succeeded, Execute(new EvlatiaInsulationCmd()));
            Assert.Contains("You haven't selected any elements.", output.ToString());

            Curve(new Pipe(), 10, BuiltInParameter.RBS_PIPE_OUTER_DIAMETER, 21.3, 3000);
            Curve(new Pipe(), 11, BuiltInParameter.RBS_PIPE_OUTER_DIAMETER, 48.3, 2000);
            // The fitting's nominal radius of 10.65 mm is half of pipe 10's 21.3 mm outer
            // diameter, and the fitting is expected to get the same 13 mm TT5022 insulation as
            // that pipe.
            m_doc.Load(new FamilyInstance(BuiltInCategory.OST_PipeFitting), 12).AddParameter("Nominal Radius", 10.65 / m_mmPerFoot);
            Curve(new Duct(), 13, BuiltInParameter.RBS_CURVE_DIAMETER_PARAM, 200, 4000);
            // Pipe 11 already carries a TT1060 insulation; after the run it must have exactly one
            // insulation, of TT5060 and 25 mm.
            Insulation(new PipeInsulation(), 20, 11, "TT1060");

            var shown = Run(() => Assert.Equal(Result.Succeeded, Execute(new EvlatiaInsulationCmd(), 10, 11, 12)), ChooseInDialog("Heizung", "ThermoTube TT", "TT Schlauch 50 %"));
            Assert.Equal("InsulationDLG", shown.Single().Split(':')[0]);
            var pipes = Insulations().OrderBy(i => i.HostElementId.IntegerValue).ToList();
            Assert.Equal(new[] { 10, 11, 12 }, pipes.Select(i => i.HostElementId.IntegerValue));
            // Rounding to three places removes the error of the round trip from millimetres to
            // feet and back.
            Assert.Equal(new[] { 13.0, 25.0, 13.0 }, pipes.Select(i => Math.Round(i.Thickness * m_mmPerFoot, 3)));
            var types = pipes.Select(i => (ElementType)m_doc.GetElement(i.GetTypeId())).ToList();
            Assert.Equal(new[] { "TT5022", "TT5060", "TT5022" }, types.Select(t => t.get_Parameter(BuiltInParameter.TYPE_ARTICLE_NUMBER).AsString()));
            // The expected type name joins a product text and the article number with an
            // underscore.
            Assert.Equal("ThermoTube TT-Dämmdicke nach 50 %-Regel_TT5060", types[1].Name);
            var type = types[0];
            Assert.Equal("Evlatia", type.get_Parameter(BuiltInParameter.TYPE_MANUFACTURER).AsString());

            // Here the second list is given an article (TS019) instead of a group, and the outcome
            // must be a single duct insulation of 19 mm.
            Run(() => Execute(new EvlatiaInsulationCmd(), 13), ChooseInDialog("Lüftung", "ThermoSheet TS", "TS019"));
            DuctInsulation duct = Insulations().OfType<DuctInsulation>().Single();
            Assert.Equal(19.0, Math.Round(duct.Thickness * m_mmPerFoot, 3));
            Assert.Equal("ThermoSheet TS-Platte für Kanäle und große Rohre_TS019", m_doc.GetElement(duct.GetTypeId()).Name);
        }

        [Fact]
        public void InfoShowsTheDetailsOfThePickedInsulationsProduct()
        {
            Curve(new Pipe(), 10, BuiltInParameter.RBS_PIPE_OUTER_DIAMETER, 21.3, 3000);
            Insulation(new PipeInsulation(), 20, 10, "TT5022");

            Console.SetIn(new StringReader("10\n20\n"));
            var shown = Run(() => Assert.Equal(Result.Succeeded, Execute(new EvlatiaInsulationInfoCmd())));
            Assert.Contains("Elastomer-Schaum", shown.Single());

            // An empty answer cancels the pick; the command must still report Succeeded and show
            // no window.
            Console.SetIn(new StringReader("\n"));
            Assert.Empty(Run(() => Assert.Equal(Result.Succeeded, Execute(new EvlatiaInsulationInfoCmd()))));
        }

        [Fact]
        public void BillOfMaterialsSumsTheStraightLengthsPerArticle()
        {
            // Pipes 10 and 11 (3000 mm and 2500 mm) and fitting 12 all carry TT5022, but the
            // fitting has no length, so the bill expects 5.5 m for TT5022, and 4 m for duct 13
            // with TS019.
            Curve(new Pipe(), 10, BuiltInParameter.RBS_PIPE_OUTER_DIAMETER, 21.3, 3000);
            Curve(new Pipe(), 11, BuiltInParameter.RBS_PIPE_OUTER_DIAMETER, 21.3, 2500);
            m_doc.Load(new FamilyInstance(BuiltInCategory.OST_PipeFitting), 12);
            Curve(new Duct(), 13, BuiltInParameter.RBS_CURVE_DIAMETER_PARAM, 200, 4000);
            Insulation(new PipeInsulation(), 20, 10, "TT5022");
            Insulation(new PipeInsulation(), 21, 11, "TT5022");
            Insulation(new PipeInsulation(), 22, 12, "TT5022");
            Insulation(new DuctInsulation(), 23, 13, "TS019");

            string bom = Run(() => Assert.Equal(Result.Succeeded, Execute(new EvlatiaInsulationBomCmd()))).Single();
            Assert.Contains("Artikel : TT5022", bom);
            Assert.Contains("Länge : 5.5 m", bom);
            Assert.Contains("Artikel : TS019", bom);
            Assert.Contains("Länge : 4 m", bom);
            Assert.Contains("PE-Schaum", bom);
        }

        [Fact]
        public void HelpWithoutADefaultMailClientTellsTheUserToMailByHand()
        {
            // Exactly one window must appear, and it must be a MessageBoxForm.
            var shown = Run(() => Assert.Equal(Result.Succeeded, Execute(new HelpUserCmd())));
            Assert.Equal("MessageBoxForm", shown.Single().Split(':')[0]);
        }
    }
}
