using System;
using System.Diagnostics;
using Autodesk.Revit.DB;
using LanleTro.Log;

namespace Evlatia.RVT.Utils
{
    public static class ElementParameterExtensions
    {
        /// <summary>
        /// Gives the element's built-in parameter, or null when the element has no such parameter.
        /// </summary>
        public static Parameter GetBuiltinParameter(this Element elem, BuiltInParameter param)
        {
            return elem.get_Parameter(param);
        }

        /// <summary>
        /// Gives the parameter's value by its storage type (double, string, int or ElementId), or
        /// null when the parameter is missing or has no storage type.
        /// </summary>
        public static object GetBuiltinParameterValue(this Element elem, BuiltInParameter param)
        {
            object result = null;
            try
            {
                Parameter p = elem.GetBuiltinParameter(param);
                if (p != null)
                {
                    switch (p.StorageType)
                    {
                        case StorageType.Double: result = p.AsDouble(); break;
                        case StorageType.String: result = p.AsString(); break;
                        case StorageType.Integer: result = p.AsInteger(); break;
                        case StorageType.ElementId: result = p.AsElementId(); break;
                    }
                }
            }
            catch (Exception ex)
            {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
            return result;
        }
    }
}
