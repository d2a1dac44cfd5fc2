namespace GARROLIA_LENEL.Properties
{
    /// <summary>The program's settings (app.config); the connection string comes from connectionStrings
    /// "GARROLIA_LENEL.Properties.Settings.AKCSDBV10ConnectionString2" (read here directly: Mono's settings
    /// provider does not look there and would give the default value).</summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=127.0.0.1,1433;Initial Catalog=AKCSDBV10;User ID=sa;Password=keycab")]
        public string AKCSDBV10ConnectionString2
        {
            get
            {
                var cs = global::System.Configuration.ConfigurationManager.ConnectionStrings["GARROLIA_LENEL.Properties.Settings.AKCSDBV10ConnectionString2"];
                return cs != null ? cs.ConnectionString : ((string)(this["AKCSDBV10ConnectionString2"]));
            }
        }
    }
}
