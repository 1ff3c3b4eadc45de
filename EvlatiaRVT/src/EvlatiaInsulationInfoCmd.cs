/*
 * Revit command that passes its command data and element set to
 * InsulationHandlerRvt.ShowInsulationInfos, with log entries before and after. It handles
 * exceptions the same way as the insulation command: it returns Failed, shows the exception
 * message and logs an Error.
 */
using Evlatia.RVT.Insulation;
using LanleTro.Log;
using Autodesk.Revit.Attributes;

namespace Evlatia.RVT
{
    /// <summary>
    /// In Manual mode Revit opens no transaction for the command, so any model change must run
    /// inside a transaction that the called code opens itself.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class EvlatiaInsulationInfoCmd : Autodesk.Revit.UI.IExternalCommand
    {
        public Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            Autodesk.Revit.UI.Result result = Autodesk.Revit.UI.Result.Succeeded;

            try
            {
                ManagerLog.Current.WriteLogMessage("Insulation info command started");
           
                InsulationHandlerRvt.ShowInsulationInfos(commandData, elements);

                ManagerLog.Current.WriteLogMessage("Insulation info command ended");
            }
            catch (System.Exception err)
            {
                result = Autodesk.Revit.UI.Result.Failed;
                System.Windows.Forms.MessageBox.Show(err.Message);
                ManagerLog.Current.WriteLogMessage("Insulation info command failed", LanleTro.Log.LogState.Error);

            }

            return result;
        }
    }
}
