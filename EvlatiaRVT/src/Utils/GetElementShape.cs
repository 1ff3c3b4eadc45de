/*
 * Reads shape information from Revit elements. For any element it gives the family name of the
 * element's type. For ducts it gives the profile shapes (such as round, rectangular or oval)
 * reported by the duct's connectors.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

namespace Evlatia.RVT.Utils
{
    public static class GetElementShape
    {
        public static string GetElementShape4(this Element e)
        {
            // This is returned unchanged when the element has no type or the type id does not
            // resolve to an ElementType.
            string shapeString = "unknown";

            ElementId typeId = e.GetTypeId();

            if (ElementId.InvalidElementId != typeId)
            {
                ElementType type = e.Document.GetElement(typeId)
                  as ElementType;

                if (null != type)
                {
                    shapeString = type.FamilyName;
                }
            }

            return shapeString;
        }

        private static ConnectorProfileType GetShape(Duct duct)
        {
            ConnectorProfileType shape = ConnectorProfileType.Invalid;

            foreach (Connector connector
              in duct.ConnectorManager.Connectors)
            {
                if (connector.ConnectorType
                  == ConnectorType.End)
                {
                    // The first End connector in iteration order decides the shape. If no
                    // connector is End, Invalid is returned.
                    shape = connector.Shape;
                    break;
                }
            }

            return shape;
        }

        private static ConnectorProfileType[] GetProfileTypes(Duct duct)
        {
            ConnectorSet connectors
              = duct.ConnectorManager.Connectors;

            ConnectorProfileType[] profileTypes
              = new ConnectorProfileType[connectors.Size];

            int i = 0;
            foreach (Connector c in connectors)
            {
                // The array has one entry per connector, whatever its connector type, in the set's
                // iteration order. A duct with no connectors gives an empty array.
                profileTypes[i++] = c.Shape;
            }
            return profileTypes;
        }
    }
}
