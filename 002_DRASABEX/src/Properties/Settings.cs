namespace DRASABEX.Properties
{
    /// <summary>Application settings (DRASABEX.exe.config): the database connection string.</summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=(local)\\SQLEXPRESS;Initial Catalog=AKCSDBV10;Integrated Security=True")]
        public string AKCSDBV10ConnectionString2
        {
            get
            {
                // the connectionStrings entry, read directly: Mono's settings provider does not read it
                var cs = global::System.Configuration.ConfigurationManager.ConnectionStrings["DRASABEX.Properties.Settings.AKCSDBV10ConnectionString2"];
                return cs != null ? cs.ConnectionString : ((string)(this["AKCSDBV10ConnectionString2"]));
            }
        }
    }
}
