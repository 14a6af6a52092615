/*
 * Holds two user-scoped caption strings reached through the single Default instance, each giving
 * its default text until the user saves another.
 */
namespace MyGarage.Properties
{
    /// <summary>
    /// Captions the user may rename in System Options.
    /// </summary>
    internal sealed partial class LabelText : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one instance so access from several threads is serialised.
        /// </summary>
        private static LabelText defaultInstance = ((LabelText)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new LabelText())));

        public static LabelText Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User scope keeps a value per Windows user; the attribute's string is used until one is
        /// saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Odometer")]
        public string Odometer
        {
            get { return ((string)(this["Odometer"])); }
            set { this["Odometer"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Efficiency")]
        public string FuelEfficiency
        {
            get { return ((string)(this["FuelEfficiency"])); }
            set { this["FuelEfficiency"] = value; }
        }
    }
}
