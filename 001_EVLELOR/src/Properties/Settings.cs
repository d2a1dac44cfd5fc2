namespace EVLELOR.Properties
{
    /// <summary>
    /// The library's settings: the connection string the data contexts' parameterless constructors
    /// use, read from the program's config file (connectionStrings entry
    /// "EVLELOR.Properties.Settings.AKCSDBV10ConnectionString").
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=127.0.0.1,1433;Initial Catalog=AKCSDBV10;User ID=sa;Password=keycab")]
        public string AKCSDBV10ConnectionString
        {
            get { return (string)this["AKCSDBV10ConnectionString"]; }
        }
    }
}
