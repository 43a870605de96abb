namespace ObroBex.Properties
{
    using System.Configuration;

    /// <summary>The program's user settings (Properties/Settings.settings).</summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Overdue
        {
            get { return (bool)this["Overdue"]; }
            set { this["Overdue"] = value; }
        }
    }
}
