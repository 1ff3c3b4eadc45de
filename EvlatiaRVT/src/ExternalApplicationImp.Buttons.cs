using System;
using System.Diagnostics;
using Autodesk.Revit.UI;
using LanleTro.Language;
using LanleTro.Log;

namespace Evlatia.RVT
{
    public partial class ExternalApplicationImp
    {
        /// <summary>
        /// One push button per command; the captions come from the "Assembly" context of
        /// EvlatiaRVT.lang, so the language must be set before this runs. No images are set.
        /// </summary>
        private void AddRibbonButtonsAndTexts(RibbonPanel ribbonPanel)
        {
            try
            {
                AddPushButton(ribbonPanel, typeof(EvlatiaInsulationCmd), "buttonInsulate");
                AddPushButton(ribbonPanel, typeof(EvlatiaInsulationInfoCmd), "buttonInsulationInfo");
                AddPushButton(ribbonPanel, typeof(EvlatiaInsulationBomCmd), "buttonInsulationBom");
                AddPushButton(ribbonPanel, typeof(HelpUserCmd), "buttonHelp");
            }
            catch (Exception ex)
            {
                ManagerLog.Current.WriteLogMessage(ex.Message, LogState.Error, new StackFrame(0, true).GetMethod().Name, new StackFrame(0, true).GetFileLineNumber());
            }
        }

        private void AddPushButton(RibbonPanel ribbonPanel, Type command, string captionKey)
        {
            string caption = LanguageUtils.GetTranslationForKEY(m_path, captionKey, "Assembly", false);
            ribbonPanel.AddItem(new PushButtonData(command.Name, caption, AssemblyFullName, command.FullName));
        }
    }
}
