// A plain stand-in for Revit's API (database part): only the members the add-in calls, plus the
// few the host program needs to load a model. The document really keeps and changes its elements.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory { INVALID = -1, OST_PipeCurves = 1, OST_PipeFitting, OST_PipeInsulations, OST_DuctCurves, OST_DuctFitting, OST_DuctInsulations, OST_Conduit }

    public enum BuiltInParameter
    {
        INVALID = -1, CURVE_ELEM_LENGTH = 1, RBS_PIPE_OUTER_DIAMETER, RBS_CONDUIT_OUTER_DIAM_PARAM, RBS_CURVE_DIAMETER_PARAM,
        TYPE_MANUFACTURER = -1010108, TYPE_ARTICLE_NUMBER = -1010109
    }

    public enum StorageType { None, Integer, Double, String, ElementId }

    public class ElementId
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1);
        public ElementId(int id) { IntegerValue = id; }
        public int IntegerValue { get; }
        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString();
        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    }

    public class Category
    {
        /// <summary>
        /// The name is the enum name without its first four characters, so OST_PipeCurves gives
        /// "PipeCurves". Revit instead gives the category's display name.
        /// </summary>
        internal Category(BuiltInCategory cat) { Id = new ElementId((int)cat); Name = cat.ToString().Substring(4); }
        public string Name { get; }
        public ElementId Id { get; }
    }

    public class Categories
    {
        private readonly Dictionary<BuiltInCategory, Category> m_categories = new Dictionary<BuiltInCategory, Category>();
        public Category get_Item(BuiltInCategory cat)
        {
            if (!m_categories.ContainsKey(cat)) m_categories[cat] = new Category(cat);
            return m_categories[cat];
        }
    }

    public class Settings
    {
        public Categories Categories { get; } = new Categories();
    }

    public class Definition
    {
        internal Definition(string name) { Name = name; }
        public string Name { get; }
    }

    public class Parameter
    {
        private readonly Element m_owner;
        private object m_value;
        internal readonly BuiltInParameter m_builtIn;

        internal Parameter(Element owner, string name, object value, BuiltInParameter builtIn)
        {
            m_owner = owner; m_value = value; m_builtIn = builtIn;
            Definition = new Definition(name);
            StorageType = value is double ? StorageType.Double : value is int ? StorageType.Integer : value is ElementId ? StorageType.ElementId : StorageType.String;
        }

        public Definition Definition { get; }
        public StorageType StorageType { get; }
        public double AsDouble() => m_value is double d ? d : 0.0;
        public string AsString() => m_value as string;
        public int AsInteger() => m_value is int i ? i : 0;
        public ElementId AsElementId() => m_value as ElementId ?? ElementId.InvalidElementId;
        public bool Set(double value) => SetValue(StorageType.Double, value);
        public bool Set(int value) => SetValue(StorageType.Integer, value);
        public bool Set(string value) => SetValue(StorageType.String, value);
        public bool Set(ElementId value) => SetValue(StorageType.ElementId, value);

        private bool SetValue(StorageType type, object value)
        {
            if (type != StorageType) return false;
            object old = m_value;
            m_owner.Document.Changed(() => m_value = old);
            m_value = value;
            return true;
        }

        internal Parameter CopyFor(Element owner) => new Parameter(owner, Definition.Name, m_value, m_builtIn);
    }

    public class Element
    {
        private readonly BuiltInCategory m_category;
        internal List<Parameter> m_parameters = new List<Parameter>();
        internal ElementId m_typeId = ElementId.InvalidElementId;

        protected Element(BuiltInCategory category) { m_category = category; }

        public ElementId Id { get; internal set; }
        public string Name { get; set; } = "";
        public Document Document { get; internal set; }
        public Category Category => m_category == BuiltInCategory.INVALID ? null : Document.Settings.Categories.get_Item(m_category);
        public ElementId GetTypeId() => m_typeId;
        public Parameter get_Parameter(BuiltInParameter param) => m_parameters.FirstOrDefault(p => p.m_builtIn == param);

        // Stand-in only: how the host program gives a loaded element a parameter (double, int, string or
        // ElementId); it replaces a parameter of the same built-in id.
        public Parameter AddParameter(string name, object value, BuiltInParameter builtIn = BuiltInParameter.INVALID)
        {
            Parameter p = new Parameter(this, name, value, builtIn);
            m_parameters.RemoveAll(old => builtIn != BuiltInParameter.INVALID && old.m_builtIn == builtIn);
            m_parameters.Add(p);
            return p;
        }
    }

    public class ElementType : Element
    {
        public ElementType(string familyName) : base(BuiltInCategory.INVALID)
        {
            FamilyName = familyName;
            AddParameter("Manufacturer", "", BuiltInParameter.TYPE_MANUFACTURER);
            AddParameter("Article Number", "", BuiltInParameter.TYPE_ARTICLE_NUMBER);
        }

        public string FamilyName { get; }

        /// <summary>
        /// This stub does not check whether another type already uses the name. Revit throws for a
        /// duplicate type name.
        /// </summary>
        public ElementType Duplicate(string name)
        {
            ElementType copy = (ElementType)MemberwiseClone();
            copy.Name = name;
            copy.m_parameters = m_parameters.Select(p => p.CopyFor(copy)).ToList();
            return Document.Add(copy, m_typeId);
        }
    }

    public class FamilyInstance : Element
    {
        public FamilyInstance(BuiltInCategory category) : base(category) { }
        public IList<Parameter> GetOrderedParameters() => m_parameters.ToList();
    }

    public abstract class InsulationLiningBase : Element
    {
        protected InsulationLiningBase(BuiltInCategory category) : base(category) { }
        public ElementId HostElementId { get; set; }
        public double Thickness { get; set; }

        protected static T Create<T, TType>(Document doc, ElementId hostId, ElementId typeId, double thickness) where T : InsulationLiningBase, new()
        {
            // This stub only checks that the host exists and that the type is the matching
            // insulation type. Revit also rejects a host that cannot carry this insulation, such
            // as a duct given to PipeInsulation.Create.
            if (doc.GetElement(hostId) == null) throw new ArgumentException("The host element id is not valid.");
            if (!(doc.GetElement(typeId) is TType)) throw new ArgumentException("The insulation type id is not valid.");
            return doc.Add(new T { HostElementId = hostId, Thickness = thickness }, typeId);
        }
    }

    public class Reference
    {
        public Reference(Element element) { ElementId = element.Id; }
        public ElementId ElementId { get; }
    }

    /// <summary>
    /// ElementSet and XYZ have empty bodies here, without the members Revit gives them.
    /// </summary>
    public class ElementSet { }

    public class XYZ { }

    public enum ConnectorType { Invalid, End, Curve }

    public enum ConnectorProfileType { Invalid, Round, Rectangular, Oval }

    public class Connector
    {
        public ConnectorType ConnectorType { get; set; }
        public ConnectorProfileType Shape { get; set; }
    }

    public class ConnectorSet : IEnumerable
    {
        private readonly List<Connector> m_connectors = new List<Connector>();
        public int Size => m_connectors.Count;
        /// <summary>
        /// This set always stays empty because nothing adds connectors to it. In Revit, a duct's
        /// connector manager holds the duct's connectors.
        /// </summary>
        public IEnumerator GetEnumerator() => m_connectors.GetEnumerator();
    }

    public class ConnectorManager
    {
        public ConnectorSet Connectors { get; } = new ConnectorSet();
    }

    public class Document
    {
        private readonly Dictionary<int, Element> m_elements = new Dictionary<int, Element>();
        private int m_nextId = 1;
        internal List<Action> m_undo; // null while no transaction is started

        public Settings Settings { get; } = new Settings();
        internal IEnumerable<Element> Elements => m_elements.Values;

        public Element GetElement(ElementId id) => id != null && m_elements.TryGetValue(id.IntegerValue, out Element e) ? e : null;
        public Element GetElement(Reference reference) => GetElement(reference.ElementId);

        /// <summary>
        /// Only the given element is removed and returned. Revit also deletes and returns the
        /// elements that depend on it, such as insulation hosted on a deleted pipe.
        /// </summary>
        public ICollection<ElementId> Delete(ElementId id)
        {
            Element e = GetElement(id) ?? throw new ArgumentException("The element id is not in the document.");
            Changed(() => m_elements[id.IntegerValue] = e);
            m_elements.Remove(id.IntegerValue);
            return new List<ElementId> { id };
        }

        // Stand-in only: puts an element into the document as read from a model file (id 0: the next free id).
        public T Load<T>(T element, int id = 0, ElementId typeId = null) where T : Element
        {
            if (id == 0) id = m_nextId;
            m_nextId = Math.Max(m_nextId, id + 1);
            element.Id = new ElementId(id);
            element.Document = this;
            element.m_typeId = typeId ?? ElementId.InvalidElementId;
            m_elements[id] = element;
            return element;
        }

        internal T Add<T>(T element, ElementId typeId) where T : Element
        {
            Changed(() => m_elements.Remove(element.Id.IntegerValue));
            return Load(element, 0, typeId);
        }

        internal void Changed(Action undo)
        {
            if (m_undo == null) throw new InvalidOperationException("The document cannot be modified outside of a started transaction.");
            m_undo.Add(undo);
        }
    }

    public class Transaction : IDisposable
    {
        private readonly Document m_doc;
        private bool m_started;

        public Transaction(Document doc) { m_doc = doc; }

        /// <summary>
        /// The name is ignored and nothing is returned. In Revit, Start returns a
        /// TransactionStatus.
        /// </summary>
        public void Start(string name)
        {
            if (m_doc.m_undo != null) throw new InvalidOperationException("A transaction is already started.");
            m_doc.m_undo = new List<Action>();
            m_started = true;
        }

        public void Commit() => End(false);
        public void RollBack() => End(true);
        public void Dispose() { if (m_started) End(true); }

        private void End(bool undo)
        {
            if (!m_started) throw new InvalidOperationException("The transaction is not started.");
            if (undo) for (int i = m_doc.m_undo.Count - 1; i >= 0; i--) m_doc.m_undo[i]();
            m_doc.m_undo = null;
            m_started = false;
        }
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> m_elements;
        public FilteredElementCollector(Document doc) { m_elements = doc.Elements; }

        public FilteredElementCollector OfClass(Type type)
        {
            m_elements = m_elements.Where(type.IsInstanceOfType).ToList();
            return this;
        }

        /// <summary>
        /// Iteration works here without any filter. Revit throws when a collector that has no
        /// filter applied is iterated.
        /// </summary>
        public IEnumerator<Element> GetEnumerator() => m_elements.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Autodesk.Revit.DB.Plumbing
{
    public class Pipe : Element { public Pipe() : base(BuiltInCategory.OST_PipeCurves) { } }

    public class PipeInsulationType : ElementType { public PipeInsulationType() : base("Pipe Insulation") { } }

    public class PipeInsulation : InsulationLiningBase
    {
        public PipeInsulation() : base(BuiltInCategory.OST_PipeInsulations) { }
        public static PipeInsulation Create(Document document, ElementId hostId, ElementId typeId, double thickness)
            => Create<PipeInsulation, PipeInsulationType>(document, hostId, typeId, thickness);
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public class Duct : Element
    {
        public Duct() : base(BuiltInCategory.OST_DuctCurves) { }
        public ConnectorManager ConnectorManager { get; } = new ConnectorManager();
    }

    public class DuctInsulationType : ElementType { public DuctInsulationType() : base("Duct Insulation") { } }

    public class DuctInsulation : InsulationLiningBase
    {
        public DuctInsulation() : base(BuiltInCategory.OST_DuctInsulations) { }
        public static DuctInsulation Create(Document document, ElementId hostId, ElementId typeId, double thickness)
            => Create<DuctInsulation, DuctInsulationType>(document, hostId, typeId, thickness);
    }
}

namespace Autodesk.Revit.DB.Electrical
{
    public class Conduit : Element { public Conduit() : base(BuiltInCategory.OST_Conduit) { } }
}
