// A plain stand-in for Revit's API (application, UI and attribute part): only the members the
// add-in calls, plus what the host program needs to drive it. Picking reads ids from Console.In.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace Autodesk.Revit.ApplicationServices
{
    public enum LanguageType { English, German }

    public class ControlledApplication
    {
        public ControlledApplication(LanguageType language) { Language = language; }
        public LanguageType Language { get; }
    }
}

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual }

    public enum RegenerationOption { Manual }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode) { Mode = mode; }
        public TransactionMode Mode { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RegenerationAttribute : Attribute
    {
        public RegenerationAttribute(RegenerationOption option) { Option = option; }
        public RegenerationOption Option { get; }
    }
}

namespace Autodesk.Revit.UI
{
    public enum Result { Succeeded, Failed, Cancelled }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application) { Application = application; }
        public UIApplication Application { get; }
    }

    public class UIApplication
    {
        public UIApplication(UIDocument activeUIDocument) { ActiveUIDocument = activeUIDocument; }
        public UIDocument ActiveUIDocument { get; }
    }

    public class UIDocument
    {
        public UIDocument(Document document, ICollection<ElementId> selected)
        {
            Document = document;
            Selection = new Selection.Selection(document, selected);
        }

        public Document Document { get; }
        public Selection.Selection Selection { get; }
    }

    public class UIControlledApplication
    {
        public UIControlledApplication(ControlledApplication application) { ControlledApplication = application; }
        public ControlledApplication ControlledApplication { get; }
        public List<RibbonPanel> Panels { get; } = new List<RibbonPanel>();

        public RibbonPanel CreateRibbonPanel(string panelName)
        {
            RibbonPanel panel = new RibbonPanel(panelName);
            Panels.Add(panel);
            return panel;
        }
    }

    public class RibbonPanel
    {
        internal RibbonPanel(string title) { Title = title; }
        public string Title { get; }
        public List<PushButtonData> Items { get; } = new List<PushButtonData>();
        /// <summary>
        /// Revit's AddItem returns the ribbon item it creates; this stub only appends the data to
        /// Items and returns nothing.
        /// </summary>
        public void AddItem(PushButtonData item) => Items.Add(item);
    }

    public class PushButtonData
    {
        public PushButtonData(string name, string text, string assemblyName, string className)
        {
            Name = name; Text = text; AssemblyName = assemblyName; ClassName = className;
        }

        public string Name { get; }
        public string Text { get; }
        public string AssemblyName { get; }
        public string ClassName { get; }
    }

    public static class TaskDialog
    {
        /// <summary>
        /// Revit's TaskDialog.Show opens a modal dialog and returns a TaskDialogResult; this stub
        /// only writes the bracketed title and the text to the console and returns nothing.
        /// </summary>
        public static void Show(string title, string mainInstruction) => Console.WriteLine("[" + title + "] " + mainInstruction);
    }
}

namespace Autodesk.Revit.UI.Events
{
    public class TextBoxEnterPressedEventArgs : EventArgs { }
}

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType { Element }

    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);
        bool AllowReference(Reference reference, XYZ position);
    }

    public class Selection
    {
        private readonly Document m_doc;
        private readonly List<ElementId> m_selected;

        internal Selection(Document doc, ICollection<ElementId> selected) { m_doc = doc; m_selected = selected.ToList(); }

        public ICollection<ElementId> GetElementIds() => m_selected.ToList();

        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            while (true)
            {
                Console.Write(statusPrompt + " (element id, empty to cancel): ");
                string answer = Console.In.ReadLine()?.Trim();
                // Revit reports a cancelled pick with
                // Autodesk.Revit.Exceptions.OperationCanceledException; this stub throws
                // System.OperationCanceledException on an empty answer or when input has ended.
                if (string.IsNullOrEmpty(answer)) throw new OperationCanceledException("The user aborted the pick operation.");
                Element e = int.TryParse(answer, out int id) ? m_doc.GetElement(new ElementId(id)) : null;
                if (e == null || e is ElementType)
                    Console.WriteLine("There is no element " + answer + " in the view.");
                else if (!selectionFilter.AllowElement(e))
                    Console.WriteLine("Element " + answer + " cannot be picked here.");
                else
                    return new Reference(e);
            }
        }
    }
}
