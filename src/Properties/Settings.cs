using System.Configuration;

namespace Raltanex.WebScamin.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono saves a setting that was not assigned since it was read as an empty value, which
            // reads back as an empty colour or text: assigning each value before saving writes it.
            SettingsSaving += (sender, e) =>
            {
                foreach (SettingsPropertyValue value in PropertyValues)
                    value.PropertyValue = value.PropertyValue;
            };
        }
    }
}
