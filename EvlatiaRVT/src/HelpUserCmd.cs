/*
 * Revit command that calls Global.SupportEmail, with log entries before and after. As in the other
 * commands, any exception gives a Failed result and the message is shown in a box.
 */
using Evlatia.RVT.Insulation;
using LanleTro;
using LanleTro.Log;
using Autodesk.Revit.Attributes;

namespace Evlatia.RVT
{
    [Transaction(TransactionMode.Manual)]
    public class HelpUserCmd : Autodesk.Revit.UI.IExternalCommand
    {
        public Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            Autodesk.Revit.UI.Result result = Autodesk.Revit.UI.Result.Succeeded;

            try
            {
                ManagerLog.Current.WriteLogMessage("Opening User E-mail CLient Started");

                Global.SupportEmail();

                ManagerLog.Current.WriteLogMessage("Insulation info command ended");
            }
            catch (System.Exception err)
            {
                result = Autodesk.Revit.UI.Result.Failed;
                System.Windows.Forms.MessageBox.Show(err.Message);
                // Unlike the other commands, a failure here is logged with the ValidationError
                // state, not Error.
                ManagerLog.Current.WriteLogMessage("Opening User E-mail CLient failed", LanleTro.Log.LogState.ValidationError);

            }

            return result;
        }
    }
}
