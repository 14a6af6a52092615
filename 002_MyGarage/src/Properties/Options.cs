/*
 * Holds the user's option choices as user-scoped settings reached through the single Default
 * instance. Most are integer codes defaulting to 0, alongside a flag defaulting to true, a VAT
 * figure, two warning thresholds, an interval and a file name. Each property reads and writes the
 * settings indexer under its own name, and the default text is converted to the property's type
 * when no user value is stored.
 */
namespace MyGarage.Properties
{
    /// <summary>
    /// The choices made in System Options.
    /// </summary>
    internal sealed partial class Options : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one instance so access from several threads is serialised;
        /// Default always returns it.
        /// </summary>
        private static Options defaultInstance = ((Options)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Options())));

        public static Options Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Costs_DefaultCostDate
        {
            // The indexer returns object, so this cast unboxes and needs the stored value to be an
            // int; the same holds for each typed property below.
            get { return ((int)(this["Costs_DefaultCostDate"])); }
            set { this["Costs_DefaultCostDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Tasks_DefaultCompleteDate
        {
            get { return ((int)(this["Tasks_DefaultCompleteDate"])); }
            set { this["Tasks_DefaultCompleteDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultDistanceType
        {
            get { return ((int)(this["DefaultDistanceType"])); }
            set { this["DefaultDistanceType"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultFuelEffUnits
        {
            get { return ((int)(this["DefaultFuelEffUnits"])); }
            set { this["DefaultFuelEffUnits"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultWeightUnits
        {
            get { return ((int)(this["DefaultWeightUnits"])); }
            set { this["DefaultWeightUnits"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FuelDefaultUnits
        {
            get { return ((int)(this["FuelDefaultUnits"])); }
            set { this["FuelDefaultUnits"] = value; }
        }

        /// <summary>
        /// The default text True is parsed to the bool true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FuelDefaultIsFull
        {
            get { return ((bool)(this["FuelDefaultIsFull"])); }
            set { this["FuelDefaultIsFull"] = value; }
        }

        /// <summary>
        /// The default text 20 becomes the float 20 when nothing is saved; the cast unboxes, so the
        /// value must be stored as a float, not a double.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public float DefaultVAT
        {
            get { return ((float)(this["DefaultVAT"])); }
            set { this["DefaultVAT"] = value; }
        }

        /// <summary>
        /// WarningDays and WarningMiles default to 30 and 100; nothing here bounds them, so zero or
        /// negative values are stored as given.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int WarningDays
        {
            get { return ((int)(this["WarningDays"])); }
            set { this["WarningDays"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int WarningMiles
        {
            get { return ((int)(this["WarningMiles"])); }
            set { this["WarningMiles"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int Pictures_RandomInterval
        {
            get { return ((int)(this["Pictures_RandomInterval"])); }
            set { this["Pictures_RandomInterval"] = value; }
        }

        /// <summary>
        /// A string setting whose default is a file name; once the user saves another value, that
        /// value is read back instead.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MyGRegionUK.xml")]
        public string RegionalFileName
        {
            get { return ((string)(this["RegionalFileName"])); }
            set { this["RegionalFileName"] = value; }
        }
    }
}
