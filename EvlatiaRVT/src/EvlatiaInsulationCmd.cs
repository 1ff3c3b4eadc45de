/*
 * Revit external command that passes its command data and element set to
 * InsulationHandlerRvt.InsulateElements, with a log entry before and after. Any exception is
 * caught, the result becomes Failed, the message is shown in a box and an Error entry is logged,
 * so the exception never reaches Revit.
 */
using Evlatia.RVT.Insulation;
using LanleTro.Log;
using Autodesk.Revit.Attributes;

namespace Evlatia.RVT
{
    /// <summary>
    /// Main command for insulation
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class EvlatiaInsulationCmd : Autodesk.Revit.UI.IExternalCommand
    {
        public Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // Only the catch block changes this, so any run that does not throw reports Succeeded.
            Autodesk.Revit.UI.Result result = Autodesk.Revit.UI.Result.Succeeded;

            try
            {
                ManagerLog.Current.WriteLogMessage("Insulation command started");

                InsulationHandlerRvt.InsulateElements(commandData, elements);

                ManagerLog.Current.WriteLogMessage("Insulation command ended");
            }
            catch (System.Exception err)
            {
                result = Autodesk.Revit.UI.Result.Failed;

                System.Windows.Forms.MessageBox.Show(err.Message);
                ManagerLog.Current.WriteLogMessage("Insulation command failed", LanleTro.Log.LogState.Error);
            }

            return result;
        }
    }
}
