namespace MyGarage.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("MyGarage.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap alarmclock
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("alarmclock", resourceCulture); }
        }

        internal static System.Drawing.Bitmap alarmclock_stop
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("alarmclock_stop", resourceCulture); }
        }

        internal static System.Drawing.Bitmap convertible_green
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("convertible_green", resourceCulture); }
        }

        internal static System.Drawing.Bitmap copy
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("copy", resourceCulture); }
        }

        internal static System.Drawing.Bitmap gauge
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("gauge", resourceCulture); }
        }

        internal static System.Drawing.Bitmap gear
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("gear", resourceCulture); }
        }

        internal static System.Drawing.Bitmap gear_add
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("gear_add", resourceCulture); }
        }

        internal static System.Drawing.Bitmap gears
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("gears", resourceCulture); }
        }

        internal static System.Drawing.Bitmap id_card
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("id_card", resourceCulture); }
        }

        internal static System.Drawing.Bitmap id_cards
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("id_cards", resourceCulture); }
        }

        internal static System.Drawing.Bitmap line_chart1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("line_chart1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap media_beginning
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("media_beginning", resourceCulture); }
        }

        internal static System.Drawing.Bitmap media_end
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("media_end", resourceCulture); }
        }

        internal static System.Drawing.Bitmap media_fast_forward
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("media_fast_forward", resourceCulture); }
        }

        internal static System.Drawing.Bitmap media_rewind
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("media_rewind", resourceCulture); }
        }

        internal static System.Drawing.Bitmap money2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("money2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap trafficlight_green
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("trafficlight_green", resourceCulture); }
        }

        internal static System.Drawing.Bitmap trafficlight_off
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("trafficlight_off", resourceCulture); }
        }

        internal static System.Drawing.Bitmap trafficlight_red
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("trafficlight_red", resourceCulture); }
        }

        internal static System.Drawing.Bitmap trafficlight_yellow
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("trafficlight_yellow", resourceCulture); }
        }

        internal static System.Drawing.Bitmap note
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("note", resourceCulture); }
        }

        internal static System.Drawing.Bitmap photo_scenery
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("photo_scenery", resourceCulture); }
        }

        internal static System.Drawing.Bitmap SOLD1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SOLD1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap view
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("view", resourceCulture); }
        }

        internal static System.Drawing.Bitmap window_information
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("window_information", resourceCulture); }
        }

        internal static System.Drawing.Bitmap wrench1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("wrench1", resourceCulture); }
        }
    }
}
