using System.ComponentModel;
using System.Configuration;

namespace LanleTro.Properties {
    /// <summary>
    /// Mono writes a setting that still holds its default value as empty when saving, so every
    /// value is set again just before it is saved.
    /// </summary>
    internal sealed partial class Settings {
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }

        private void SettingsSavingEventHandler(object sender, CancelEventArgs e) {
            foreach (SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
        }
    }
}
