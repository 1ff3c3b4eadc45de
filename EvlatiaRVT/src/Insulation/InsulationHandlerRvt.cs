/*
 * Adds insulation in Revit to the user's selected pipes, ducts and their fittings, and reports on
 * the insulation already in the model. InsulateElements asks the user to choose in a dialog. The
 * presenter wrapping that dialog then supplies every thickness, article number and product name
 * used while creating insulation. Inside one transaction, each element's old insulation is
 * replaced by a new one whose type is found by name or duplicated from the first type of its
 * class. ShowInsulationInfos shows the article read from the type of one picked insulation.
 * ShowInsulationBom groups all insulations by that same article value and sums the lengths of
 * their hosts. The three command entry points catch their exceptions and write them to the shared
 * log.
 */
namespace Evlatia.RVT.Insulation
{
    using System;
    using LanleTro.Model;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Forms;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Electrical;
    using Autodesk.Revit.DB.Mechanical;
    using Autodesk.Revit.DB.Plumbing;
    using Autodesk.Revit.UI;
    using Autodesk.Revit.UI.Selection;
    using LanleTro.Log;
    using LanleTro.Math;
    using LanleTro.Presenter;
    using LanleTro.UI;
    using LanleTro.View;
    using Evlatia.RVT.Utils;
    using LanleTro.BOM;

/// <summary>
/// Holds no fields; every member is static, so calls share nothing but the Revit document and the
/// presenter passed between them.
/// </summary>
class InsulationHandlerRvt
{
    /// <summary>
    /// Works on the current UI selection, not on the elements argument. The selection is checked
    /// before the dialog opens, and the dialog closes before the transaction starts, so cancelling
    /// at either step leaves the document untouched.
    /// </summary>
    internal static void InsulateElements(ExternalCommandData commandData, ElementSet elements)
    {
        try
        {
            UIDocument uiDoc = commandData.Application.ActiveUIDocument;

            ICollection<ElementId> ids = uiDoc.Selection.GetElementIds();
            // An empty selection is logged at Info level and reported to the user, and no
            // transaction is opened.
            if (ids.Count == 0)
            {
                ManagerLog.Current.WriteLogMessage("No elements selected", LogState.Info, null, 0);
                TaskDialog.Show("Evlatia Insulator", "You haven't selected any elements.");
                return;
            }

            InsulationDLG dlg = new InsulationDLG();
            IPresenter presenter = new Presenter(dlg);
            DialogResult d = dlg.ShowDialog();
            // Any result other than OK, such as Cancel or closing the window, ends the command
            // here.
            if (d != DialogResult.OK)
                return;

            using (Transaction t = new Transaction(uiDoc.Document))
            {
                t.Start("Apply evlatia insulation");
                ManagerLog.Current.WriteLogMessage("Insulation transaction started", LogState.Trace, null, 0);
                // The element count is baked into the template while {0} is left for the progress
                // form; with 12 selected ids this gives "{0} von 12 Elementen verarbeitet ...".
                string progresstext = "{0} von " + ids.Count + " Elementen verarbeitet ...";
                using (ProgressForm f = new ProgressForm("Verarbeite MEP Elemente", progresstext, ids.Count))
                {
                    // Elements that are none of the four handled kinds are skipped silently but
                    // still advance the progress bar.
                    foreach (ElementId id in ids)
                    {
                        // The per-element try means one failing element is logged while the loop
                        // goes on to the rest.
                        try
                        {
                            ManagerLog.Current.WriteLogMessage(String.Format("{0} elements in selection",ids.Count), LogState.Trace, null, 0);
                            Element elem = uiDoc.Document.GetElement(id);
                            // An id that no longer resolves to an element is skipped without
                            // advancing the progress bar.
                            if (elem == null) continue;
                            // Pipes and pipe fittings share one path and ducts and duct fittings
                            // another; getElementType repeats this classification so the presenter
                            // can tell straight parts from fittings.
                            if (elem is Pipe)
                            {
                                CreatePipeInsulation(elem, presenter, getElementType(elem));
                            }
                            else if (IsPipeFitting(elem))
                            {
                                CreatePipeInsulation(elem, presenter, getElementType(elem));
                            }
                            else if (elem is Duct)
                            {
                                CreateDuctInsulation(elem, presenter, getElementType(elem));
                            }
                            else if (IsDuctFitting(elem))
                            {
                                CreateDuctInsulation(elem, presenter, getElementType(elem));
                            }
                        }
                        catch (Exception ex)
                        {
                            ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
                        }

                        // Called after the try/catch so the progress also advances for elements
                        // that threw.
                        f.Increment();
                    }
                }
                // Commits whatever elements succeeded, even if others failed; only an exception
                // escaping to the outer catch skips this call.
                t.Commit();
            }
        }
        catch (Exception ex)
        {
            ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
        }
    }

    /// <summary>
    /// A family instance counts as a pipe fitting when its category name equals the name of the
    /// document's pipe fitting category. Non-family-instances give false, and an exception, such as
    /// one from a missing category, is logged and also gives false.
    /// </summary>
    private static bool IsPipeFitting(Element elem)
    {
        bool result = false;
        try
        {
            FamilyInstance fi = elem as FamilyInstance;
            if (fi != null)
            {
                var pipecategory = fi.Document.Settings.Categories.get_Item(BuiltInCategory.OST_PipeFitting);
                if (fi.Category.Name == pipecategory.Name)
                {
                    result = true;
                }
            }
        }
        catch (Exception ex)
        {
            ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
        }
        return result;
    }

    /// <summary>
    /// Same name comparison as IsPipeFitting, made against the duct fitting category.
    /// </summary>
    private static bool IsDuctFitting(Element elem)
    {
        bool result = false;
        try
        {
            FamilyInstance fi = elem as FamilyInstance;
            if (fi != null)
            {
                var ductcategory = fi.Document.Settings.Categories.get_Item(BuiltInCategory.OST_DuctFitting);
                if (fi.Category.Name == ductcategory.Name)
                {
                    result = true;
                }
            }
        }
        catch (Exception ex)
        {
            ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
        }
        return result;
    }

    /// <summary>
    /// Lets the user pick a single element through InsulationPickFilter, so only duct or pipe
    /// insulation can be chosen. The article read from its type is then handed to the presenter for
    /// display in a new info dialog.
    /// </summary>
    internal static void ShowInsulationInfos(ExternalCommandData commandData, ElementSet elements)
    {
        try
        {
            UIDocument uiDoc = commandData.Application.ActiveUIDocument;
            Selection sel = uiDoc.Selection;
            InsulationPickFilter filter = new InsulationPickFilter();
            Reference refer = sel.PickObject(ObjectType.Element, filter, "Please select an insulation");
            
            if (refer == null)
            {
                ManagerLog.Current.WriteLogMessage("No elements selected", LogState.Info, null, 0);
                TaskDialog.Show("Evlatia Insulator", "You haven't selected any elements.");
                return;
            }

            InsulationDLG dlg = new InsulationDLG();
            IPresenter presenter = new Presenter(dlg);

            InfoDLG info = new InfoDLG();

            // The transaction makes no changes; it is started only to be rolled back once the info
            // has been shown.
            using (Transaction t = new Transaction(uiDoc.Document))
            {
                t.Start("Get evlatia insulation info");
                ManagerLog.Current.WriteLogMessage("Transaction started", LogState.Info, null, 0);
                try
                {
                    Element elem = uiDoc.Document.GetElement(refer);
                    // Any picked element that is not insulation lining shows nothing, and the
                    // transaction is still rolled back.
                    if (elem is InsulationLiningBase)
                    {
                        InsulationLiningBase insulation = elem as InsulationLiningBase;
                        if (insulation != null)
                        {
                            ElementId tid = insulation.GetTypeId();
                            ElementType etype = uiDoc.Document.GetElement(tid) as ElementType;
                            presenter.ShowArticleInfos(info, GetTypeModelParameterValue(etype));
                        }
                    }
                    t.RollBack();
                }
                catch (Exception ex)
                {
                    ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
                    // On failure the transaction is disposed rather than rolled back explicitly.
                    t.Dispose();
                }
            }
        }
        catch (Exception ex)
        {
            ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
        }
    }
    /// <summary>
    /// Reads without a transaction, since it only collects and sums. Each distinct article value
    /// becomes one BOM entry. The details for an entry are fetched once, when that article is first
    /// seen.
    /// </summary>
    internal static void ShowInsulationBom(ExternalCommandData commandData, ElementSet elements)
    {
        try
        {
            UIDocument uiDoc = commandData.Application.ActiveUIDocument;
            FilteredElementCollector allinsulations = new FilteredElementCollector(uiDoc.Document);
            allinsulations.OfClass(typeof(InsulationLiningBase));


            InsulationDLG dlg = new InsulationDLG();
            IPresenter presenter = new Presenter(dlg);
            InfoDLG info = new InfoDLG();

            Dictionary<string, BOMItem> insulations = new Dictionary<string, BOMItem>();
            
            foreach (var e in allinsulations)
            {
                InsulationLiningBase insulation = e as InsulationLiningBase;
                if (insulation != null)
                {
                    ElementId eid = insulation.GetTypeId();
                    ElementType etype = uiDoc.Document.GetElement(eid) as ElementType;
                    string article = GetTypeModelParameterValue(etype);
                    // For example, three insulations of article A, hosted on a 2 m pipe, a 3 m
                    // pipe and a fitting, give one entry for A with Amount 5, because a fitting
                    // contributes 0.
                    if (!insulations.ContainsKey(article))
                    {
                        insulations.Add(article, new BOMItem() {Article = article, Details = presenter.GetDetailsForArticle(article), Amount = GetLength(insulation)});
                    }
                    else
                    {
                        insulations[article].Amount += GetLength(insulation);
                    }
                }
            }

            presenter.ShowBOMInfos(info, insulations);
        }
        catch (Exception ex)
        {
            ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
        }
    }

    /// <summary>
    /// Only Duct and Pipe hosts have a length here; insulation on fittings, or with a missing host,
    /// adds 0. The curve length is read in Revit's internal length unit and passed through
    /// ConvertFromFeetToM.
    /// </summary>
    private static double GetLength(InsulationLiningBase ins)
    {
        double l = 0.0;
        Element host = ins.Document.GetElement(ins.HostElementId);
        if (host != null)
        {
            if (host is Duct || host is Pipe)
            {
                Parameter length = host.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH);
                if (length != null)
                {
                    l = UnitConversion.ConvertFromFeetToM(length.AsDouble());
                }
            }
        }
        return l;
    }

    /// <summary>
    /// The old insulation is erased before the thickness is known, so a thickness of 0 or less
    /// leaves the duct with no insulation. The success message is still logged in that case.
    /// </summary>
    internal static void CreateDuctInsulation(Element elem, IPresenter presenter, ElemType el)
    {
        ManagerLog.Current.WriteLogMessage("Insulate duct element", LogState.Trace, null, 0);
        EraseExistingInsulation(elem);
        try
        {
            // Duct thickness comes from the selected article, not from the diameter, and is parsed
            // like the catalogue's other numbers; a value that cannot be read throws into the catch.
            double thickness = Helper.GetParsedDouble(presenter.GetSelectedArticle().InsulationThickness);
            if (thickness > 0)
            {
                ManagerLog.Current.WriteLogMessage("Thickness found", LogState.Trace, null, 0);

                // For ducts, the thickness in mm is the value handed to the article number
                // lookups, in the slot where the pipe path passes the outer diameter.
                string insName = getInsulationTypeName(elem, presenter, thickness);

                ElementId insId = getDuctInsulationType(elem, presenter, insName, thickness);

                // The thickness is in mm and is converted with ConvertFromMMToFeet before it
                // reaches DuctInsulation.Create.
                DuctInsulation.Create(elem.Document, elem.Id, insId, UnitConversion.ConvertFromMMToFeet(thickness));
            }
            ManagerLog.Current.WriteLogMessage(String.Format("Duct insulated with {0}", presenter.GetSelectedProductName()), LogState.Info, null, 0);
        }
        catch (Exception ex)
        {
            ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
        }
    }

    private static ElemType getElementType(Element elem)
    {
        // Defaults to DuctRectangular, which is also returned for ducts whose shape text matches
        // none of the cases.
        ElemType et = ElemType.DuctRectangular;
        // Pipes are tested first, and fittings are tested before Duct. Fittings are family
        // instances, not Duct objects, so this order decides which kind a fitting gets.
        if (elem is Pipe)
        {
            et = ElemType.Pipe;
        }
        else if (IsPipeFitting(elem))
        {
            et = ElemType.PipeFitting;
        }
        else if (IsDuctFitting(elem))
        {
            et = ElemType.DuctFitting;
        }
        else if (elem is Duct)
        {
            // The shape text is matched in German and English; oval ducts are grouped with
            // rectangular ones.
            switch (elem.GetElementShape4())
            {
                case "Rechteck":
                case "Oval":
                case "Rectangular":
                    et = ElemType.DuctRectangular;
                    break;
                case "Rund":
                case "Round":
                    et = ElemType.DuctRound;
                    break;
            }
        }
        return et;
    }

    /// <summary>
    /// Reuses the duct insulation type whose name exactly equals insName and rewrites its type
    /// parameters. If none matches, it duplicates the first duct insulation type in the document
    /// under that name, so the document needs at least one such type. With none, InvalidElementId
    /// is returned.
    /// </summary>
    private static ElementId getDuctInsulationType(Element elem, IPresenter presenter, string insName, double thickness)
    {
        ElementId insId = ElementId.InvalidElementId;

        IEnumerable<DuctInsulationType> itypes = getDuctInsulationTypes(elem.Document);
        bool found = false;
        foreach (var itype in itypes)
        {
            if (itype.Name == insName)
            {
                found = true;
                insId = itype.Id;
                setTypeParameters(elem, itype, presenter, thickness);
                break;
            }
        }
        // itypes is a lazy query over the collector, so Count and ElementAt each enumerate it
        // again.
        if (!found && itypes.Count() > 0)
        {
            var dielem = itypes.ElementAt(0);
            if (dielem != null)
            {
                // Duplicate adds a new type to the document, which is why this must run inside the
                // open transaction.
                var newType = dielem.Duplicate(insName);
                insId = newType.Id;
                setTypeParameters(elem, newType, presenter, thickness);
            }
        }
        return insId;
    }

    /// <summary>
    /// The Cast cannot fail, because OfClass has already limited the collector to
    /// DuctInsulationType elements.
    /// </summary>
    private static IEnumerable<DuctInsulationType> getDuctInsulationTypes(Document doc)
    {
        FilteredElementCollector insulationtypes = new FilteredElementCollector(doc);
        insulationtypes.OfClass(typeof(DuctInsulationType));
        var types = insulationtypes.Cast<DuctInsulationType>();
        return types;
    }

    /// <summary>
    /// The outer diameter arrives as an object, in feet. It is turned into a string and parsed,
    /// then converted with ConvertFromFeetToMM. A null diameter throws at ToString into the catch,
    /// after the old insulation has already been erased. The presenter picks the thickness from
    /// that diameter and the element kind.
    /// </summary>
    internal static void CreatePipeInsulation(Element elem, IPresenter presenter, ElemType el)
    {
        ManagerLog.Current.WriteLogMessage("Insulate pipe element", LogState.Trace, null, 0);
        EraseExistingInsulation(elem);
        try
        {
            double outerdiameter = UnitConversion.ConvertFromFeetToMM(double.Parse(getOuterDiameter(elem).ToString()));
            double thickness = presenter.GetThicknessForOD(outerdiameter, el);
            if (thickness > 0)
            {
                ManagerLog.Current.WriteLogMessage("Thickness found", LogState.Trace, null, 0);

                string insName = getInsulationTypeName(elem, presenter, outerdiameter);

                ElementId insId = getPipeInsulationType(elem, presenter, insName, outerdiameter);

                // Only a positive thickness creates insulation; it is converted back to feet for
                // the API.
                PipeInsulation.Create(elem.Document, elem.Id, insId, UnitConversion.ConvertFromMMToFeet(thickness));
                ManagerLog.Current.WriteLogMessage(String.Format("Pipe insulated with {0}", presenter.GetSelectedProductName()), LogState.Info, null, 0);
            }
            else
            {
                ManagerLog.Current.WriteLogMessage(String.Format("Pipe not insulated with {0}", presenter.GetSelectedProductName()), LogState.Info, null, 0);
            }
        }
        catch (Exception ex)
        {
            ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
        }
    }

    /// <summary>
    /// The last argument is the pipe's outer diameter in mm; it is forwarded to the article lookup.
    /// </summary>
    private static ElementId getPipeInsulationType(Element elem, IPresenter presenter, string insName, double outerdiameter)
    {
        // Same find-or-duplicate rule as getDuctInsulationType, applied to pipe insulation types.
        ElementId insId = ElementId.InvalidElementId;

        IEnumerable<PipeInsulationType> itypes = getPipeInsulationTypes(elem.Document);
        bool found = false;
        foreach (var itype in itypes)
        {
            if (itype.Name == insName)
            {
                found = true;
                insId = itype.Id;
                setTypeParameters(elem, itype, presenter, outerdiameter);
                break;
            }
        }
        // With no existing pipe insulation type there is nothing to duplicate, and
        // InvalidElementId is returned.
        if (!found && itypes.Count() > 0)
        {
            var pielem = itypes.ElementAt(0);
            if (pielem != null)
            {
                var newType = pielem.Duplicate(insName);
                insId = newType.Id;
                setTypeParameters(elem, newType, presenter, outerdiameter);
            }
        }
        return insId;
    }

    /// <summary>
    /// The Cast is safe because OfClass restricts the collector to PipeInsulationType.
    /// </summary>
    private static IEnumerable<PipeInsulationType> getPipeInsulationTypes(Document doc)
    {
        FilteredElementCollector insulationtypes = new FilteredElementCollector(doc);
        insulationtypes.OfClass(typeof(PipeInsulationType));
        var types = insulationtypes.Cast<PipeInsulationType>();
        return types;
    }

    /// <summary>
    /// The type name is the product name, an underscore and the article number; product P with
    /// article A1 gives "P_A1". Elements resolving to the same name therefore share one insulation
    /// type.
    /// </summary>
    private static string getInsulationTypeName(Element elem, IPresenter presenter, double outerdiameter)
    {
        return presenter.GetSelectedProductName() + "_" + presenter.GetSelectedArticleNumber(outerdiameter, getElementType(elem));
    }

    /// <summary>
    /// Writes the fixed text into the built-in parameter cast from -1010108 and the article number
    /// into the one cast from -1010109; a parameter the type lacks is skipped. Because types are
    /// reused, these values are rewritten on every call. The second parameter is the one
    /// GetTypeModelParameterValue reads back for the info and BOM views.
    /// </summary>
    private static void setTypeParameters(Element elem, ElementType el, IPresenter presenter, double outerdiameter)
    {
        Parameter manufacturer = el.GetBuiltinParameter((BuiltInParameter)(-1010108));
        if (manufacturer != null)
        {
            manufacturer.Set("Evlatia");
        }

        Parameter articleNumber = el.GetBuiltinParameter((BuiltInParameter)(-1010109));
        if (articleNumber != null)
        {
            articleNumber.Set(presenter.GetSelectedArticleNumber(outerdiameter, getElementType(elem)));
        }
    }

    /// <summary>
    /// Reads the same parameter that setTypeParameters writes the article number into. When the
    /// parameter has no value, it falls back to an empty string, so all such insulations collapse
    /// into one BOM entry.
    /// </summary>
    internal static string GetTypeModelParameterValue(ElementType el)
    {
        string articlenumber = "";
        object val = el.GetBuiltinParameterValue((BuiltInParameter)(-1010109));
        if (val != null)
        {
            articlenumber = val.ToString();
        }
        return articlenumber;
    }

    /// <summary>
    /// Deletes at most one insulation, the first one hosted by the element. Elements that are
    /// neither pipe-like nor duct-like are left alone. Errors are logged and swallowed so that the
    /// following creation step still runs.
    /// </summary>
    private static void EraseExistingInsulation(Element elem)
    {
        try
        {
            Element ei = null;
            if (elem is Pipe || IsPipeFitting(elem))
            {
                ei = GetInsulationFromPipeElement(elem);
            }
            else if (elem is Duct || IsDuctFitting(elem))
            {
                ei = GetInsulationFromDuctElement(elem);
            }
            if (ei != null)
            {
                elem.Document.Delete(ei.Id);
            }
            ManagerLog.Current.WriteLogMessage("Insulations for element erased", LogState.Trace, null, 0);
        }
        catch (Exception ex)
        {
            ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
        }
    }

    /// <summary>
    /// Scans every pipe insulation in the document and returns the first one whose host is this
    /// element. For non-pipe elements the result is null, and a null element throws.
    /// </summary>
    internal static PipeInsulation GetInsulationFromPipeElement(Element elem)
    {
        if (elem == null) { throw new ArgumentNullException("pipe or duct"); }

        PipeInsulation result = null;
        if (elem is Pipe || IsPipeFitting(elem))
        {
            FilteredElementCollector insulations = new FilteredElementCollector(elem.Document);
            insulations.OfClass(typeof(PipeInsulation));
            foreach (PipeInsulation ei in insulations)
            {
                if (ei.HostElementId == elem.Id)
                {
                    result = ei;
                    break;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Same host scan over duct insulations. It returns a plain Element, which
    /// EraseExistingInsulation only needs for its id.
    /// </summary>
    internal static Element GetInsulationFromDuctElement(Element elem)
    {
        if (elem == null) { throw new ArgumentNullException("duct expected"); }

        Element result = null;
        if (elem is Duct || IsDuctFitting(elem))
        {
            FilteredElementCollector insulations = new FilteredElementCollector(elem.Document);
            insulations.OfClass(typeof(DuctInsulation));
            foreach (DuctInsulation ei in insulations)
            {
                if (ei.HostElementId == elem.Id)
                {
                    result = ei;
                    break;
                }
            }
        }
        return result;
    }
    
    /// <summary>
    /// Types are compared exactly, so only objects whose runtime type is precisely Pipe, Conduit,
    /// Duct or FamilyInstance are handled; anything else returns null. A duct without a diameter
    /// value yields 0.0. A pipe fitting yields twice its radius parameter.
    /// </summary>
    private static object getOuterDiameter(Element element)
    {
        object outer = null;
        var type = element.GetType();
        if (type == typeof(Pipe))
        {
            outer = element.GetBuiltinParameterValue(BuiltInParameter.RBS_PIPE_OUTER_DIAMETER);
        }
        else if (type == typeof(Conduit))
        {
            outer = element.GetBuiltinParameterValue(BuiltInParameter.RBS_CONDUIT_OUTER_DIAM_PARAM);
        }
        else if (type == typeof(Duct))
        {
            outer = element.GetBuiltinParameterValue(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM);
            if (outer == null) { outer = 0.0; }
        }
        else if (type == typeof(FamilyInstance))
        {
            FamilyInstance fi = element as FamilyInstance;
            var pipecategory = fi.Document.Settings.Categories.get_Item(BuiltInCategory.OST_PipeFitting);
            if (fi.Category.Name == pipecategory.Name)
            {
                // Both branches below break, so the loop stops at the first radius-named parameter
                // in GetOrderedParameters order. A radius of 0.05 yields 0.1.
                foreach (var f in fi.GetOrderedParameters())
                {
                    if (IsRadiusParameter(f.Definition.Name))
                    {
                        double newval = f.AsDouble() * 2;
                        if (outer == null)
                        {
                            outer = newval;
                            break;
                        }
                        else
                        {
                            outer = double.Parse(outer.ToString()) < newval ? outer : newval;
                            break;
                        }
                    }
                }
            }
        }
        return outer;
    }
    
    /// <summary>
    /// Matches the parameter name exactly and case-sensitively against two German and two English
    /// radius names.
    /// </summary>
    private static bool IsRadiusParameter(string pname)
    {
        bool result = false;
        List<string> plist = new List<string>() { "Aussenradius", "Außenradius 1", "Nominal Radius", "Nominal Radius 1" };
        if (plist.Contains(pname)) { result = true; }
        return result;
    }
}

/// <summary>
/// Restricts PickObject to elements whose category id is duct insulation or pipe insulation. This
/// is an id test, unlike the name test used for fittings. Elements without a category are rejected.
/// </summary>
public class InsulationPickFilter : ISelectionFilter
{

    public bool AllowElement(Element e)
    {
        bool result = false;
        if (e.Category != null && (e.Category.Id.IntegerValue.Equals((int)BuiltInCategory.OST_DuctInsulations) ||
            e.Category.Id.IntegerValue.Equals((int)BuiltInCategory.OST_PipeInsulations)))
        {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Never accepts a reference, so picking depends on AllowElement alone.
    /// </summary>
    public bool AllowReference(Reference r, XYZ p)
    {
        return false;
    }
}
}
