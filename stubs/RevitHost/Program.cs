// The one short program that plays Revit's part for the add-in, using the stand-in RevitAPI:
//   RevitHost.exe <German|English> [<model file> <button name>]
// It starts the add-in, prints its ribbon panel, and, given a model file, runs the named button's
// command on that model and prints every insulation afterwards. See sample.model for the format.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Evlatia.RVT;

static class Program
{
    // Model fields that are built-in parameters ("kind.field" before "field"); other unknown fields are parameters by name.
    private static readonly Dictionary<string, BuiltInParameter> m_builtIns = new Dictionary<string, BuiltInParameter>
    {
        ["length"] = BuiltInParameter.CURVE_ELEM_LENGTH,
        ["pipe.outerdiameter"] = BuiltInParameter.RBS_PIPE_OUTER_DIAMETER,
        ["conduit.outerdiameter"] = BuiltInParameter.RBS_CONDUIT_OUTER_DIAM_PARAM,
        ["duct.diameter"] = BuiltInParameter.RBS_CURVE_DIAMETER_PARAM,
        ["manufacturer"] = BuiltInParameter.TYPE_MANUFACTURER,
        ["articlenumber"] = BuiltInParameter.TYPE_ARTICLE_NUMBER,
    };
    private static readonly string[] m_reserved = { "id", "name", "family", "host", "type", "thickness", "selected" };

    [STAThread]
    private static int Main(string[] args)
    {
        if (args.Length != 1 && args.Length != 3)
        {
            Console.WriteLine("usage: RevitHost.exe <German|English> [<model file> <button name>]");
            return 2;
        }
        LanguageType language = (LanguageType)Enum.Parse(typeof(LanguageType), args[0], true);
        UIControlledApplication uiApp = new UIControlledApplication(new ControlledApplication(language));
        ExternalApplicationImp addIn = new ExternalApplicationImp();
        // Revit calls OnStartup when it loads the add-in and OnShutdown when it closes; here both
        // run in this one process, with at most one command between them.
        Console.WriteLine("OnStartup: " + addIn.OnStartup(uiApp));
        foreach (RibbonPanel panel in uiApp.Panels)
        {
            Console.WriteLine("Panel \"" + panel.Title + "\"");
            foreach (PushButtonData button in panel.Items)
                Console.WriteLine("  " + button.Name + ": \"" + button.Text + "\" -> " + button.ClassName);
        }

        if (args.Length == 3)
        {
            List<ElementId> selected = new List<ElementId>();
            Document doc = ReadModel(args[1], selected);
            PushButtonData button = uiApp.Panels.SelectMany(p => p.Items).FirstOrDefault(b => b.Name == args[2]);
            if (button == null) throw new ArgumentException("No button named " + args[2]);
            // Instead of a click in the ribbon, the button is found by the Name given on the
            // command line, and its class is created from the assembly path it names.
            IExternalCommand command = Assembly.LoadFrom(button.AssemblyName).CreateInstance(button.ClassName) as IExternalCommand;
            string message = "";
            ExternalCommandData data = new ExternalCommandData(new UIApplication(new UIDocument(doc, selected)));
            // The element set passed is always empty, and the message the command returns is only
            // printed.
            Result result = command.Execute(data, ref message, new ElementSet());
            Console.WriteLine("Result: " + result + (message == "" ? "" : " (" + message + ")"));
            PrintInsulations(doc);
        }

        Console.WriteLine("OnShutdown: " + addIn.OnShutdown(uiApp));
        return 0;
    }

    /// <summary>
    /// Revit opens a project file; here the document is built from a plain text model, and each
    /// line that has a selected field joins the starting selection.
    /// </summary>
    private static Document ReadModel(string path, List<ElementId> selected)
    {
        // One element a line: "kind; name=value; ...", '#' starts a comment, values in feet.
        var records = File.ReadAllLines(path).Select(l => l.Split('#')[0].Trim()).Where(l => l != "").Select(l =>
        {
            string[] parts = l.Split(';').Select(p => p.Trim()).ToArray();
            var fields = parts.Skip(1).Where(p => p != "").ToDictionary(p => p.Split('=')[0].Trim(), p => p.Contains("=") ? p.Substring(p.IndexOf('=') + 1).Trim() : "");
            return (kind: parts[0].ToLowerInvariant(), fields);
        }).ToList();
        int nextId = records.Select(r => r.fields.TryGetValue("id", out string v) ? int.Parse(v) : 0).DefaultIfEmpty(0).Max() + 1;

        Document doc = new Document();
        foreach (var (kind, f) in records)
        {
            Element e = kind switch
            {
                "pipe" => new Pipe(),
                "duct" => new Duct(),
                "conduit" => new Conduit(),
                "pipefitting" => new FamilyInstance(BuiltInCategory.OST_PipeFitting),
                "ductfitting" => new FamilyInstance(BuiltInCategory.OST_DuctFitting),
                "pipeinsulationtype" => new PipeInsulationType(),
                "ductinsulationtype" => new DuctInsulationType(),
                "pipeinsulation" => new PipeInsulation(),
                "ductinsulation" => new DuctInsulation(),
                _ => throw new FormatException("Unknown element kind in model file: " + kind),
            };
            if (e is InsulationLiningBase ins)
            {
                ins.HostElementId = new ElementId(int.Parse(f["host"]));
                ins.Thickness = double.Parse(f["thickness"], CultureInfo.InvariantCulture);
            }
            ElementId typeId = f.ContainsKey("type") ? new ElementId(int.Parse(f["type"])) : null;
            if (kind == "duct")
                typeId = doc.Load(new ElementType(f["family"]) { Name = f["family"] }, nextId++).Id;
            if (f.ContainsKey("name")) e.Name = f["name"];
            doc.Load(e, f.ContainsKey("id") ? int.Parse(f["id"]) : nextId++, typeId);

            foreach (var field in f.Where(kv => !m_reserved.Contains(kv.Key)))
            {
                if (!m_builtIns.TryGetValue(kind + "." + field.Key, out BuiltInParameter builtIn) && !m_builtIns.TryGetValue(field.Key, out builtIn))
                    builtIn = BuiltInParameter.INVALID;
                bool isNumber = double.TryParse(field.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double number);
                e.AddParameter(field.Key, isNumber ? (object)number : field.Value, builtIn);
            }
            if (f.ContainsKey("selected")) selected.Add(e.Id);
        }
        return doc;
    }

    private static void PrintInsulations(Document doc)
    {
        Console.WriteLine("Insulations in the document:");
        foreach (InsulationLiningBase ins in new FilteredElementCollector(doc).OfClass(typeof(InsulationLiningBase)))
        {
            ElementType type = doc.GetElement(ins.GetTypeId()) as ElementType;
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0} id={1}; host={2}; type=\"{3}\"; thickness={4:0.##} mm; manufacturer=\"{5}\"; article number=\"{6}\"",
                ins.GetType().Name, ins.Id, ins.HostElementId, type?.Name, ins.Thickness * 304.8,
                type?.get_Parameter(BuiltInParameter.TYPE_MANUFACTURER)?.AsString(), type?.get_Parameter(BuiltInParameter.TYPE_ARTICLE_NUMBER)?.AsString()));
        }
    }
}
