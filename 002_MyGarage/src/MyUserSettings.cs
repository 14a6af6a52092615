/*
 * User-scoped application setting for the background colour, read and written through the settings
 * indexer under the key "BackgroundColor", defaulting to white.
 */
using System.Drawing;
using System.Configuration;

namespace MyGarage
{
    public class MyUserSettings : ApplicationSettingsBase
    {
        // Background colour
        [UserScopedSetting]
        [DefaultSettingValue("white")]
        public Color BackgroundColor
        {
            get { return ((Color)(this["BackgroundColor"])); }
            set { this["BackgroundColor"] = (Color)value; }
        }
    }
}
