/*
 * Holds the program's stored preferences as typed properties over the settings store, reached
 * through one shared Default instance. Each property reads and writes the store using its own name
 * as the key and casts the stored object back to its type, so each key string and its attributes
 * must match the property. User-scoped values start from their attribute defaults and can be
 * changed per user. The connection string is application-scoped and has only a getter.
 */
namespace MyGarage.Properties
{
    /// <summary>
    /// The program's stored state: connection, saved filter choices, sort orders, splitter positions, export choices.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one instance so that reads and writes from several threads are
        /// serialised. Every caller shares it through Default, so a change made in one form is seen
        /// by all others.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Changes made through this instance stay in memory until Save, inherited from
        /// ApplicationSettingsBase, is called on it.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User-scoped: once a user's settings have been saved with a value, that value overrides
        /// the attribute default of "False".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoRandomPicture
        {
            // The indexer returns object, so each getter casts. The key string must equal a
            // declared setting name, or the indexer throws for an unknown setting.
            get { return ((bool)(this["AutoRandomPicture"])); }
            // Setting through the indexer raises SettingChanging, which can cancel the change, and
            // then PropertyChanged.
            set { this["AutoRandomPicture"] = value; }
        }

        /// <summary>
        /// Stored as free text with the default "Description"; nothing here checks it against the
        /// table's columns.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Description")]
        public string CarTableSort
        {
            get { return ((string)(this["CarTableSort"])); }
            set { this["CarTableSort"] = value; }
        }

        /// <summary>
        /// Read back as a bool by unboxing. When no user value exists, the text default "True" is
        /// converted to a bool.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CarTableSortOrder
        {
            get { return ((bool)(this["CarTableSortOrder"])); }
            set { this["CarTableSortOrder"] = value; }
        }

        /// <summary>
        /// Application-scoped settings are read-only at run time, so there is no setter.
        /// SpecialSetting.ConnectionString lists the value among the configuration's connection
        /// strings, where a deployment can replace the built-in default.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=localhost,14330;Initial Catalog=Cars;User ID=mygarage;Password=mygarage")]
        public string CarsConnectionString
        {
            // Returns the configured value if one is present, otherwise the attribute default.
            get { return ((string)(this["CarsConnectionString"])); }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CurrentInsPolicies
        {
            get { return ((bool)(this["CurrentInsPolicies"])); }
            set { this["CurrentInsPolicies"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultImportImages
        {
            get { return ((string)(this["DefaultImportImages"])); }
            set { this["DefaultImportImages"] = value; }
        }

        /// <summary>
        /// Every Export_ flag defaults to True, so each one reads true until a user changes it and
        /// saves.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Export_IncludeContacts
        {
            get { return ((bool)(this["Export_IncludeContacts"])); }
            set { this["Export_IncludeContacts"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Export_IncludeFuel
        {
            get { return ((bool)(this["Export_IncludeFuel"])); }
            set { this["Export_IncludeFuel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Export_IncludeGalleries
        {
            get { return ((bool)(this["Export_IncludeGalleries"])); }
            set { this["Export_IncludeGalleries"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Export_IncludeOwners
        {
            get { return ((bool)(this["Export_IncludeOwners"])); }
            set { this["Export_IncludeOwners"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Export_IncludeVED
        {
            get { return ((bool)(this["Export_IncludeVED"])); }
            set { this["Export_IncludeVED"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Export_IncludeReminders
        {
            get { return ((bool)(this["Export_IncludeReminders"])); }
            set { this["Export_IncludeReminders"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Export_IncludeTCosts
        {
            get { return ((bool)(this["Export_IncludeTCosts"])); }
            set { this["Export_IncludeTCosts"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Export_IncludeTGalleries
        {
            get { return ((bool)(this["Export_IncludeTGalleries"])); }
            set { this["Export_IncludeTGalleries"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Export_IncludeTSteps
        {
            get { return ((bool)(this["Export_IncludeTSteps"])); }
            set { this["Export_IncludeTSteps"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Export_IncludeTasks
        {
            get { return ((bool)(this["Export_IncludeTasks"])); }
            set { this["Export_IncludeTasks"] = value; }
        }

        /// <summary>
        /// All the Filter_ integers default to 0 and are returned exactly as stored; this class
        /// puts no range on them.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Filter_Cars
        {
            get { return ((int)(this["Filter_Cars"])); }
            set { this["Filter_Cars"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Filter_Contacts
        {
            get { return ((int)(this["Filter_Contacts"])); }
            set { this["Filter_Contacts"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Filter_Fuels
        {
            get { return ((int)(this["Filter_Fuels"])); }
            set { this["Filter_Fuels"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Filter_Galleries
        {
            get { return ((int)(this["Filter_Galleries"])); }
            set { this["Filter_Galleries"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Filter_Home
        {
            get { return ((int)(this["Filter_Home"])); }
            set { this["Filter_Home"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Filter_Insurance
        {
            get { return ((int)(this["Filter_Insurance"])); }
            set { this["Filter_Insurance"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Filter_Tasks
        {
            get { return ((int)(this["Filter_Tasks"])); }
            set { this["Filter_Tasks"] = value; }
        }

        /// <summary>
        /// Unlike the other settings, this one has no default attribute. Until a value is set and
        /// saved, the getter returns null, so callers must check before reading it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection Filter_VehicleTasks
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["Filter_VehicleTasks"])); }
            set { this["Filter_VehicleTasks"] = value; }
        }

        /// <summary>
        /// The default text "Horizontal" is converted to the Orientations enum when read, so it
        /// must stay a member name of that enum.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Horizontal")]
        public global::MyGarage.Orientations GalOr_UC_RHSGallery
        {
            get { return ((global::MyGarage.Orientations)(this["GalOr_UC_RHSGallery"])); }
            set { this["GalOr_UC_RHSGallery"] = value; }
        }

        /// <summary>
        /// Defaults to 5. Any int can be stored, including zero or a negative number.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int MPGTrendOver
        {
            get { return ((int)(this["MPGTrendOver"])); }
            set { this["MPGTrendOver"] = value; }
        }

        /// <summary>
        /// Split_Home2, SplitterDistance_Tasks and Values_Split default to 300, 250 and 250. They
        /// are plain ints, and no bounds are checked here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public int Split_Home2
        {
            get { return ((int)(this["Split_Home2"])); }
            set { this["Split_Home2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("250")]
        public int SplitterDistance_Tasks
        {
            get { return ((int)(this["SplitterDistance_Tasks"])); }
            set { this["SplitterDistance_Tasks"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("250")]
        public int Values_Split
        {
            get { return ((int)(this["Values_Split"])); }
            set { this["Values_Split"] = value; }
        }
    }
}
