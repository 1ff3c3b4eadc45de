/*
 * Revit application entry point. On startup it stores the assembly file path and loads that path's
 * language pack into LanguageUtils.Pool. It then sets the pack's country code from Revit's UI
 * language and creates a ribbon panel with a translated title. The stored path is the pool key, so
 * it must be assigned before the language and ribbon steps run. Shutdown does nothing.
 */
using LanleTro.Language;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Reflection;
using ApplicationServices = Autodesk.Revit.ApplicationServices;

namespace Evlatia.RVT
{
    [Regeneration(RegenerationOption.Manual)]
    public partial class ExternalApplicationImp : BaseCommand, IExternalApplication
    {
        /// <summary>
        /// Key into LanguageUtils.Pool. It stays empty until OnStartup assigns it.
        /// </summary>
        private string m_path = "";

        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }

        public Result OnStartup(UIControlledApplication application)
        {
            m_path = GetType().Assembly.Location;

            LanguageUtils.LanguagePackLoadToPool(m_path);
            SetLanguageForTranslation(application);

            CreateRibbonPanel(application);

            return Result.Succeeded;
        }

        private void SetLanguageForTranslation(UIControlledApplication application)
        {
            ApplicationServices.LanguageType language = application.ControlledApplication.Language;
            // Only German maps to de-DE. Every other Revit language, for example French, gets
            // en-WW.
            if (language == ApplicationServices.LanguageType.German)
            {
                LanguageUtils.Pool[m_path].OverrideCountryCode = "de-DE";
            }
            else
            {
                LanguageUtils.Pool[m_path].OverrideCountryCode = "en-WW";
            }
        }

        private RibbonPanel CreateRibbonPanel(UIControlledApplication application)
        {
            RibbonPanel ribbonPanel = application.CreateRibbonPanel(LanguageUtils.GetTranslationForKEY(m_path, "groupName", "Assembly", false));

            AddRibbonButtonsAndTexts(ribbonPanel);

            return ribbonPanel;
        }

        public void CallbackOfTextBox(object sender, Autodesk.Revit.UI.Events.TextBoxEnterPressedEventArgs args)
        {
        }
    }
}
