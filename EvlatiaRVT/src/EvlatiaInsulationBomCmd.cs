/*
 * Wraps one call to InsulationHandlerRvt.ShowInsulationBom as a Revit external command and logs
 * start and end around it. Any exception is shown in a dialog, logged, and turned into a Failed
 * result instead of reaching Revit.
 */
using Evlatia.RVT.Insulation;
using LanleTro.Log;
using Autodesk.Revit.Attributes;

namespace Evlatia.RVT
{
    /// <summary>
    /// Manual mode opens no transaction, so the handler must wrap any model changes itself.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class EvlatiaInsulationBomCmd : Autodesk.Revit.UI.IExternalCommand
    {
        public Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // The result stays Succeeded unless the handler throws.
            Autodesk.Revit.UI.Result result = Autodesk.Revit.UI.Result.Succeeded;

            try
            {
                ManagerLog.Current.WriteLogMessage("Insulation bom command started");
                
                InsulationHandlerRvt.ShowInsulationBom(commandData, elements);

                ManagerLog.Current.WriteLogMessage("Insulation bom command ended");
                
            }
            catch (System.Exception err)
            {
                result = Autodesk.Revit.UI.Result.Failed;
                // Only the exception text is shown, and the message parameter stays unset.
                System.Windows.Forms.MessageBox.Show(err.Message);
                // Unlike the other insulation commands, this failure is logged as ValidationError.
                ManagerLog.Current.WriteLogMessage("Insulation bom command failed", LanleTro.Log.LogState.ValidationError);

            }

            return result;
        }
    }
}
